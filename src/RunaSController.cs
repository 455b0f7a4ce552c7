/*
 * Lets Player1, holding more than 20 magia, spend 20 to turn the Camera2 view upside down for
 * tiempoJodido seconds, with a shake and the encender animation. encendida2 marks the view as
 * turned, so it is rotated exactly once each way.
 */
using UnityEngine;

public class RunaSController : MonoBehaviour
{
    public float tiempoJodido;
    
    private void Start()
    {
        encendida2 = false;
        invertida2 = false;
    }

    private void Update()
    {
        // Counts the timer down first; at zero the view turns back once, and after that apagar is
        // set on every idle frame.
        if (inviertePantalla2 > 0)
        {
            inviertePantalla2 -= Time.deltaTime;
        } else if (encendida2)
        {
                GameObject.FindWithTag("Camera2").transform.Rotate(0f, 0f, 180f);
                encendida2 = false;
        } else
        {
            GetComponent<Animator>().SetTrigger("apagar");
        }
    }

    private void OnTriggerEnter2D(Collider2D objeto)
    {
        if (objeto.tag == "Player1" && objeto.gameObject.GetComponent<Player1Controller>().magia > 20)
            {
            GameObject.FindWithTag("Camera2").GetComponent<CameraShake>().Shake(1);
            // Stepping on it again while active leaves the camera turned and only resets the timer.
            if (!encendida2)
                GameObject.FindWithTag("Camera2").transform.Rotate(0f, 0f, 180f);
            GetComponent<Animator>().SetTrigger("encender");
            
            objeto.gameObject.GetComponent<Player1Controller>().magia -= 20;
                inviertePantalla2 = tiempoJodido;
                encendida2 = true;
            }
        }

    public bool invertida2;
    public bool encendida2;
    public float inviertePantalla2;
}
