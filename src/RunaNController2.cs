/*
 * Mirror of the freeze rune for Player2: it freezes Player1 for tiempoJodido seconds, spawns
 * Congelar at Player1's position, shakes Camera1 and costs 20 magia. Update unfreezes Player1 once
 * when the countdown ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RunaNController2 : MonoBehaviour
{
    public float tiempoJodido;
    public bool encendida1;
    public float congelaPantalla1;
    public GameObject Congelar;

    // Use this for initialization
    void Start()
    {
        encendida1 = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Order matters: the first frame after the timer ends only unfreezes Player1, and every
        // later idle frame sets the apagar trigger.
        if (congelaPantalla1 > 0)
        {
            congelaPantalla1 -= Time.deltaTime;
        }
        else if (encendida1)
        {
            GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().congelado = false;
            encendida1 = false;
        }
        else
        {
            GetComponent<Animator>().SetTrigger("apagar");
        }

    }

    void OnTriggerEnter2D(Collider2D objeto)
    {

        if (objeto.tag == "Player2" && objeto.gameObject.GetComponent<Player2Controller>().magia > 20)
        {
            GameObject.FindWithTag("Camera1").GetComponent<CameraShake>().Shake(1);
            GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().congelado = true;
            Instantiate(Congelar, GameObject.FindWithTag("Player1").transform.position, Quaternion.identity);
            GetComponent<Animator>().SetTrigger("encender");
            objeto.gameObject.GetComponent<Player2Controller>().magia -= 20;
            encendida1 = true;
            // Touching the rune again while it is active restarts the full timer and spends
            // another 20 magia.
            congelaPantalla1 = tiempoJodido;
        }
    }
}
