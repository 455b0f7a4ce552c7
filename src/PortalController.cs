using UnityEngine;

/// <summary>
/// A portal that spawns one enemy every time its wave timer runs out.
/// </summary>
public class PortalController : MonoBehaviour {
    public int ptosVida;
    public GameObject esqueletos;
    private float tiempoSpawn;
    private float tiempoOleada;

    // Use this for initialization
    void Start () {
        tiempoSpawn = 3.0f;
        tiempoOleada = tiempoSpawn;
    }
	
	// Update is called once per frame
	void Update () {
        if (ptosVida < 0)
        {
            // Only destroyed once health drops below zero, so a portal with 3 health survives the
            // first fireball.
            Destroy(this.gameObject);
        }

        //Spawn Oleada
        if (tiempoOleada < 0)
        { //Invocacion de esqueletos con el paso del tiempo
            Instantiate(esqueletos, transform.position, Quaternion.identity);
            // Each wave after the first restarts at 2.975 seconds; the first one waits 3.
            tiempoOleada = tiempoSpawn - 0.025f;
        }
        else
        {
            tiempoOleada -= Time.deltaTime;
        }


        // Portals disappear as soon as either player is dead.
        if (GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().muerto || GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().muerto)
        {
            Destroy(this.gameObject);
        }

    }

    /// <summary>
    /// Fireball damage is handled here and in OnCollisionEnter2D, whichever way the colliders
    /// touch.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "bolaFuego")
        { //Colisiona hechizo, 3pts de daño
            ptosVida -= 3;
            Destroy(other.gameObject);
        }
    }

    void OnCollisionEnter2D(Collision2D other) {
        if (other.gameObject.tag == "bolaFuego")
        { //Colisiona hechizo, 3pts de daño
            ptosVida -= 3;
            Destroy(other.gameObject);
        }
    }

}
