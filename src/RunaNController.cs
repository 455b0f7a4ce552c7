/*
 * Rune that lets Player1 freeze Player2 for tiempoJodido seconds at a cost of 20 magia. It spawns
 * the Congelar effect at Player2's position and shakes Camera2. Update counts the timer down and
 * unfreezes Player2 once when it runs out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RunaNController : MonoBehaviour {
    public float tiempoJodido;
    public bool encendida2;
    public float congelaPantalla2;
    public GameObject Congelar;

    // Use this for initialization
    void Start () {
        encendida2 = false;
    }

    // Update is called once per frame
    void Update () {

        // Order matters: the first frame after the timer ends only unfreezes, and every later idle
        // frame sets the apagar trigger.
        if (congelaPantalla2 > 0) {
            congelaPantalla2 -= Time.deltaTime;
        }
        else if (encendida2)
        {
            GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().congelado = false;
            encendida2 = false;
        }
        else
        {
            GetComponent<Animator>().SetTrigger("apagar");
        }

    }

    void OnTriggerEnter2D(Collider2D objeto)
    {

        if (objeto.tag == "Player1" && objeto.gameObject.GetComponent<Player1Controller>().magia > 20)
        {
            GameObject.FindWithTag("Camera2").GetComponent<CameraShake>().Shake(1);
            GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().congelado = true;
            Instantiate(Congelar, GameObject.FindWithTag("Player2").transform.position, Quaternion.identity);
            GetComponent<Animator>().SetTrigger("encender");
            objeto.gameObject.GetComponent<Player1Controller>().magia -= 20;
            encendida2 = true;
            // Touching the rune again while it is active restarts the full timer and spends
            // another 20 magia.
            congelaPantalla2 = tiempoJodido;
        }
    }
}
