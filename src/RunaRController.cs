/*
 * Rune that lets Player1 shrink Camera2's orthographic size to 0.1 for tiempoJodido seconds at a
 * cost of 20 magia. Whenever the timer is not positive, Update forces the size back to 2.5 on
 * every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RunaRController : MonoBehaviour {
    public float tiempoJodido;
    public bool encendida2;
    public float apagaLuz2;
    // Use this for initialization
    void Start () {

        encendida2 = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (apagaLuz2 > 0) {
            encendida2 = false;
            apagaLuz2 -= Time.deltaTime;
        }
        // Runs after the decrement in the same frame, so the size resets on the frame the timer
        // crosses zero, and a tiempoJodido of 0 or less resets it at the next Update.
        if (apagaLuz2 <= 0)
        {
            encendida2 = true;
            GameObject.FindWithTag("Camera2").GetComponent<Camera>().orthographicSize = 2.5f;
            
        }
	}

    void OnTriggerEnter2D(Collider2D objeto) {

        if (objeto.tag == "Player1" && objeto.gameObject.GetComponent<Player1Controller>().magia > 20)
        {
            GameObject.FindWithTag("Camera2").GetComponent<CameraShake>().Shake(1);
            GameObject.FindWithTag("Camera2").GetComponent<Camera>().orthographicSize = 0.1f;
            GetComponent<Animator>().SetTrigger("encender");
            objeto.gameObject.GetComponent<Player1Controller>().magia -= 20;
            apagaLuz2 = tiempoJodido;
        }
    }
}
