/*
 * Enemy that chases the player in its half of the board, hurts players on contact and loses 3
 * points per fireball. Each frame Update either starts the death animation or calls buscarPJ,
 * which steers toward Player1 or Player2 depending on which side of the divide the enemy stands.
 * The death of either player removes the enemy. Whenever it is destroyed while its scene is
 * loaded, it drops one to five blood pickups.
 */
using UnityEngine;

public class PlatanoController : MonoBehaviour {
    public int ptosVida;
    public float veloX;
    public float veloY;
    private Vector2 direccion;
    private bool listo;
    public float velocidad;
    public GameObject[] pixelSangre;
    int n;
    int num;
    int pixelGen;
    // Use this for initialization
    void Awake () {
        listo = false;       
    }

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

        

        // Only negative health starts the death animation, so at exactly 0 the enemy keeps
        // chasing.
        if (ptosVida < 0)
        {
            GetComponent<Animator>().SetTrigger("muerte");
        }
        else {
            buscarPJ(velocidad);

            // Both players are looked up by tag every frame, so both player objects must exist.
            if (GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().muerto || GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().muerto) {
                Destroy(this.gameObject);
            }
        }
    }

    /// <summary>
    /// Stores a unit direction for the next buscarPJ step; a zero offset normalizes to zero, which
    /// stops movement.
    /// </summary>
    public void Moverse(Vector2 direction)
    {
        direccion = direction.normalized;
        GetComponent<Animator>().SetBool("movimiento", true);
        listo = true;
    }


    public void buscarPJ(float veloc) { //Gestiona movimiento, animaciones y persecución al jugador
        // The divide lies at column tilesX/2 - 1: with tilesX = 20, an enemy left of x = 2.88
        // chases Player1 and any other enemy chases Player2.
        if (transform.position.x < (GameObject.FindWithTag("Tablero").GetComponent<GeneraTablero>().tilesX / 2 -1) * 0.32f)
        {
            //Si está en la misma parte de la pantalla puede seguirle
            if (GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().enSub)
            {
                Vector2 position = transform.position;
                // Moves along the direction saved on the previous frame and only then re-aims, so
                // on the first frame direccion is zero and the enemy does not move.
                position += direccion * veloc * Time.deltaTime;
                transform.position = position;
                GetComponent<PlatanoController>().Moverse(GameObject.FindWithTag("Player1").transform.position - transform.position);
                // veloX and veloY hold the raw, unnormalized offset to the player.
                veloX = GameObject.FindWithTag("Player1").transform.position.x - transform.position.x;
                veloY = GameObject.FindWithTag("Player1").transform.position.y - transform.position.y;
            }
        }
        else
        {
            //Si está en la misma parte de la pantalla puede seguirle
            if (GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().enSub)
            {
                Vector2 position = transform.position;
                position += direccion * veloc * Time.deltaTime;
                transform.position = position;
                GetComponent<PlatanoController>().Moverse(GameObject.FindWithTag("Player2").transform.position - transform.position);
                veloX = GameObject.FindWithTag("Player2").transform.position.x - transform.position.x;
                veloY = GameObject.FindWithTag("Player2").transform.position.y - transform.position.y;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "bolaFuego")
        { //Colisiona hechizo, 3pts de daño
            // Death needs negative health, so an enemy with 6 health drops to 3, then 0, and dies
            // only on the third fireball at -3.
            ptosVida-= 3;
            Destroy(other.gameObject);
        }
        else if (other.tag == "Player1")
        { //Daña al jugador
            other.gameObject.GetComponent<Player1Controller>().salud--;
        }else if (other.tag == "Player2") {
            other.gameObject.GetComponent<Player2Controller>().salud--;
        }
    }

    /// <summary>
    /// Unlike the trigger, this drains one health on every physics step that the bodies stay in
    /// contact.
    /// </summary>
    void OnCollisionStay2D(Collision2D other) {
        if (other.gameObject.tag == "Player1")
        { //Daña al jugador
            other.gameObject.GetComponent<Player1Controller>().salud--;
        }
        else if (other.gameObject.tag == "Player2") {
            other.gameObject.GetComponent<Player2Controller>().salud--;
        }
    }

    void OnDestroy() {
        // Unloading the scene or quitting destroys the enemy too; no pixels are spawned then.
        if (!this.gameObject.scene.isLoaded) return;
        // Integer Random.Range excludes 6, giving 1 to 5 pixels; pixelGen gives 0 to 4, so
        // pixelSangre needs at least five prefabs.
        num = Mathf.RoundToInt(Random.Range(1,6)); //cantidad aleatoria
        for (n = 0; n < num; n++)
        { //Instanciamiento de cubitos de sangre tras morir
            pixelGen = Mathf.RoundToInt(Random.Range(0, 5));

            // Pixels fan to the right in steps of 0.02, even ones below and odd ones above; for
            // example, n = 3 lands at +0.06, +0.06.
            if (n % 2 == 0)
            {
                Instantiate(pixelSangre[pixelGen], transform.position + new Vector3(n * 0.02f, -n * 0.02f, 0), Quaternion.identity);
            }
            else
            {
                Instantiate(pixelSangre[pixelGen], transform.position + new Vector3(n * 0.02f, n * 0.02f, 0), Quaternion.identity);
            }
        }
    }

    /// <summary>
    /// Destroying the enemy runs OnDestroy, which drops the blood pixels.
    /// </summary>
    void muerePlatano() {
        Destroy(this.gameObject);
    }
}
