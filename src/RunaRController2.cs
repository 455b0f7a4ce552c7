/*
 * Mirror of the camera rune for Player2: it shrinks Camera1's orthographic size to 0.1 for
 * tiempoJodido seconds at a cost of 20 magia. While the timer is not positive, Update holds the
 * size at 2.5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RunaRController2 : MonoBehaviour
{
    public float tiempoJodido;
    public bool encendida1;
    public float apagaLuz1;
    // Use this for initialization
    void Start()
    {

        encendida1 = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (apagaLuz1 > 0)
        {
            encendida1 = false;
            apagaLuz1 -= Time.deltaTime;
        }
        // Runs after the decrement in the same frame, so the size resets on the frame the timer
        // crosses zero, and a tiempoJodido of 0 or less resets it at the next Update.
        if (apagaLuz1 <= 0)
        {
            encendida1 = true;
            GameObject.FindWithTag("Camera1").GetComponent<Camera>().orthographicSize = 2.5f;
        }
    }

    void OnTriggerEnter2D(Collider2D objeto)
    {

        if (objeto.tag == "Player2" && objeto.gameObject.GetComponent<Player2Controller>().magia > 20)
        {
            GameObject.FindWithTag("Camera1").GetComponent<CameraShake>().Shake(1);
            GameObject.FindWithTag("Camera1").GetComponent<Camera>().orthographicSize = 0.1f;
            GetComponent<Animator>().SetTrigger("encender");
            objeto.gameObject.GetComponent<Player2Controller>().magia -= 20;
            apagaLuz1 = tiempoJodido;
        }
    }
}
