/*
 * Mirror of the Player1 rune: Player2 pays 20 magia to flip the Camera1 view 180 degrees for
 * tiempoJodido seconds, and Update flips it back when inviertePantalla1 runs out.
 */
using UnityEngine;

public class RunaSController2 : MonoBehaviour
{
    public float tiempoJodido;

    private void Start()
    {
        encendida1 = false;
        invertida1 = false;
    }

    private void Update()
    {
        if (inviertePantalla1 > 0)
        {
            inviertePantalla1 -= Time.deltaTime;
        } else if (encendida1)
        {
            GameObject.FindWithTag("Camera1").transform.Rotate(0f, 0f, 180f);
            encendida1 = false;
        } else
        {
            GetComponent<Animator>().SetTrigger("apagar");
        }
    }

    private void OnTriggerEnter2D(Collider2D objeto)
    {
        // The check is strictly greater than 20, so a player holding exactly 20 magia cannot use
        // the rune.
        if (objeto.tag == "Player2" && objeto.gameObject.GetComponent<Player2Controller>().magia > 20)
        {
            GameObject.FindWithTag("Camera1").GetComponent<CameraShake>().Shake(1);
            // A repeat trigger while active leaves the camera turned and restarts the timer.
            if (!encendida1)
                GameObject.FindWithTag("Camera1").transform.Rotate(0f, 0f, 180f);
            GetComponent<Animator>().SetTrigger("encender");
            
            objeto.gameObject.GetComponent<Player2Controller>().magia -= 20;
            // With tiempoJodido set to 4, the view stays turned for about four seconds after the
            // last trigger.
            inviertePantalla1 = tiempoJodido;
            encendida1 = true;
        }
    }
    
    public bool invertida1;
    public bool encendida1;    
    public float inviertePantalla1;
}
