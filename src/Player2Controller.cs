/*
 * Drives player two. Input axes move the rigidbody, the Disparar button spawns a Cuchillo, and
 * congelado holds the player still. When salud reaches zero, it plays the death animation once and
 * loads scene victoriaB1 after 5.5 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player2Controller : MonoBehaviour {
    public int magia;
    public int salud;
    public float movSpeed;
    public Vector2 mov_vector;
    private Rigidbody2D rbody;
    private Animator anim;
    public GameObject Cuchillo;
    public GameObject Congelar;
    public bool congelado;
    public bool muerto;
    public bool enSub;
    public float tiempoMuerte;

    // Use this for initialization
    void Start () {
        rbody = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        congelado = false;
        muerto = false;
        enSub = false;
    }
	
	// Update is called once per frame
	void Update () {
        // muerto guards this block, so the death trigger and timer start only once.
        if (salud <= 0 && !muerto)
        {
            anim.SetTrigger("muerte");
            GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
            tiempoMuerte = 5.5f;
            muerto = true;
        }

        // tiempoMuerte counts down from 5.5 and the scene loads on the first frame it drops below
        // zero; at exactly 0, neither branch runs.
        if (tiempoMuerte < 0)
        {
            SceneManager.LoadScene("victoriaB1");
        }
        else if (tiempoMuerte > 0)
        {
            tiempoMuerte -= Time.deltaTime;
        }


        if (!muerto) {
            //Movimiento
            if (!congelado)
            {
                mov_vector = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"));

                if (mov_vector != Vector2.zero)
                {
                    anim.SetBool("moviendose", true);
                    anim.SetFloat("movX", mov_vector.x);
                    anim.SetFloat("movY", mov_vector.y);
                }
                else
                {
                    anim.SetBool("moviendose", false);
                }

                // Moves by position rather than by velocity, and raw axis input is not normalized,
                // so a diagonal input of (1, 1) covers about 1.41 times the straight distance.
                rbody.MovePosition(rbody.position + mov_vector * Time.deltaTime * movSpeed);

                //Acciones
                if (Input.GetButtonDown("Disparar"))
                {
                    Instantiate(Cuchillo, transform.position, Quaternion.identity);
                }

            }
            else
            {
                // A frozen player's velocity is zeroed so it cannot drift.
                GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
            }
        }
        
    }
}
