/*
 * Drives a chasing enemy. Each frame it either starts its death animation or moves toward one of
 * the two players, and it removes itself as soon as either player is flagged muerto. Which player
 * it chases depends on which side of the board's split line it stands on, and it moves only while
 * that player's enSub flag is set. Fireballs lower its points and touching a player lowers that
 * player's salud.
 */
using UnityEngine;

public class BerenjenaController : MonoBehaviour
{
    /// <summary>
    /// Fireballs subtract 3 and death starts only below zero, so 6 points survive two hits (6, 3,
    /// 0) and die on the third (-3).
    /// </summary>
    public int ptosVida;
    public float veloX, veloY, velocidad;
    Vector2 direccion;
    bool listo;
    int n, num, pixelGen;
    [SerializeField] public GameObject[] pixelSangre = new GameObject[0];

    // Use this for initialization
    void Awake()
    {
        listo = false;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (ptosVida<0){
            GetComponent<Animator>().SetTrigger("muerte");
        }
        else
        {
            buscarPJ(velocidad);




            // Destroying here also runs OnDestroy, so the enemy leaves blood pixels when a player
            // dies.
            if (GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().muerto || GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().muerto){
                Destroy(gameObject);
            }
        }
    }


    public void Moverse(Vector2 direction)
    {
        direccion = direction.normalized;
        GetComponent<Animator>().SetBool("movimiento", true);

        // listo is set here but never read.
        listo = true;
    }

    public void buscarPJ(float veloc)
    {


        // With tilesX 100 the threshold is (50-1)*0.32 = 15.68: enemies left of it chase Player1
        // and the rest chase Player2.
        if (transform.position.x < (GameObject.FindWithTag("Tablero").GetComponent<GeneraTablero>().tilesX/2-1)*0.32f)
        {
            if (GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().enSub)
            {
                Vector2 position = transform.position;
                // The step uses the direction saved by the previous Moverse call, and Moverse
                // stores the new one afterwards. On the first call direccion is still zero, so the
                // enemy waits a frame before moving.
                position += direccion * veloc * Time.deltaTime;
                transform.position = position;

                GetComponent<BerenjenaController>().Moverse(GameObject.FindWithTag("Player1").transform.position - transform.position);

                veloX = GameObject.FindWithTag("Player1").transform.position.x - transform.position.x;
                veloY = GameObject.FindWithTag("Player1").transform.position.y - transform.position.y;
            }

        }
        else
        {
            if (GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().enSub)
            {
                Vector2 position = transform.position;
                position += direccion * veloc * Time.deltaTime;
                transform.position = position;

                GetComponent<BerenjenaController>().Moverse(GameObject.FindWithTag("Player2").transform.position - transform.position);
                veloX = GameObject.FindWithTag("Player2").transform.position.x - transform.position.x;
                veloY = GameObject.FindWithTag("Player2").transform.position.y - transform.position.y;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other){
        if (other.tag == "bolaFuego"){
            ptosVida = ptosVida-3;
            Destroy(other.gameObject);
        }
        else if (other.tag == "Player1" ){
            other.gameObject.GetComponent<Player1Controller>().salud--;
        }
        else if (other.tag == "Player2" ){
            other.gameObject.GetComponent<Player2Controller>().salud--;
        }
    }

    /// <summary>
    /// Runs on every physics step while touching, so contact keeps draining salud, unlike the
    /// single hit per trigger entry above.
    /// </summary>
    void OnCollisionStay2D(Collision2D other){
        if (other.gameObject.tag == "Player1" ){
            other.gameObject.GetComponent<Player1Controller>().salud--;
        }
        else if (other.gameObject.tag == "Player2" ){
            other.gameObject.GetComponent<Player2Controller>().salud--;
        }
    }

    void OnDestroy(){
        // Unloading the scene or quitting destroys the enemy too; no pixels are spawned then.
        if (!gameObject.scene.isLoaded) return;
        // Spawns 1 to 5 pixels. Integer Random.Range excludes its maximum, so pixelGen is 0 to 4
        // and pixelSangre needs five entries. Even n steps down-right and odd n up-right: n=1
        // lands at (+0.02, +0.02) and n=2 at (+0.04, -0.04).
        num = Mathf.RoundToInt(Random.Range(1,6));
        for (n=0; n<num; n++){
            pixelGen = Mathf.RoundToInt(Random.Range(0,5));
            if (n%2==0){
                Instantiate(pixelSangre[pixelGen], transform.position + new Vector3(n*0.02f, -n*0.02f), Quaternion.identity);
            }
            else{
                Instantiate(pixelSangre[pixelGen], transform.position + new Vector3(n*0.02f, n*0.02f), Quaternion.identity);
            }
        }
    }

    /// <summary>
    /// Called by name from the animation event at the end of the death clip.
    /// </summary>
    void muereBerenjena(){
        Destroy(gameObject);
    }
}
