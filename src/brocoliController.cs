/*
 * An enemy that walks toward whichever player owns its half of the board and hurts players it
 * touches. Fireballs take 3 health each; below zero it plays muerte, and its destruction scatters
 * blood pixels. It removes itself once either player is dead.
 */
using UnityEngine;

public class brocoliController : MonoBehaviour {
	public int ptosVida;
	public float veloX;
	public float veloY;
    public float velocidad;
    public GameObject[] pixelSangre = new GameObject[]{};
	
	private Vector2 direccion;
	private bool listo;
	
	private int n;
	private int num;
	
	private int pixelGen;
	
	
	void Awake(){
		this.listo = false;
	}
	
	void Start () {
	
	}
	
	void Update () {
		// Death starts only below zero health; muereBrocoli, the death clip's animation event,
		// destroys the object.
		if (this.ptosVida < 0) {
			this.GetComponent<Animator> ().SetTrigger ("muerte");
		} else {			
			this.GetComponent<Animator> ().SetFloat ("movX", veloX);
			this.GetComponent<Animator> ().SetFloat ("movY", veloY);
			this.buscarPJ(velocidad);
            if (GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().muerto ||
                        GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().muerto)
            {
                Destroy(this.gameObject);
            }
            else if(GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().muerto &&
                        GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().muerto)
                        {
                            Destroy(this.gameObject);
                        }
        }

	}
	
	public void Moverse(Vector2 direction){
		this.direccion = direction.normalized;
		this.listo = true;
		this.GetComponent<Animator>().SetBool("moviendose", true);
	}
	
	public void buscarPJ(float veloc){
		// The board's midline decides the target: with tilesX of 20 the split is (10 - 1) * 0.32 =
		// 2.88, so left of x 2.88 it chases Player1, otherwise Player2.
		if(this.transform.position.x < (GameObject.FindWithTag("Tablero").GetComponent<GeneraTablero>().tilesX/2 - 1) * .32f){
			Vector2 position = this.transform.position;
			// Moves along last frame's direction before re-aiming, so while direccion is still
			// zero the first frame moves nothing.
			position += this.direccion * veloc * Time.deltaTime;
			this.transform.position = position;
			this.GetComponent<brocoliController>().Moverse(GameObject.FindWithTag("Player1").transform.position - this.transform.position);
			// veloX and veloY are the raw, unnormalized offset to the target and drive movX and
			// movY on the next Update.
			this.veloX = GameObject.FindWithTag("Player1").transform.position.x - this.transform.position.x;
			this.veloY = GameObject.FindWithTag("Player1").transform.position.y - this.transform.position.y;
		}else{
			Vector2 position = this.transform.position;
			position += this.direccion * veloc * Time.deltaTime;
			this.transform.position = position;
			this.GetComponent<brocoliController>().Moverse(GameObject.FindWithTag("Player2").transform.position - this.transform.position);
			this.veloX = GameObject.FindWithTag("Player2").transform.position.x - this.transform.position.x;
			this.veloY = GameObject.FindWithTag("Player2").transform.position.y - this.transform.position.y;
		}
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "bolaFuego"){
			// ptosVida 5 dies after two hits (5, 2, -1); with 6, a third is needed since 0 is not
			// below zero.
			this.ptosVida = this.ptosVida - 3;
			Destroy(other.gameObject);
		}else if(other.tag == "Player1"){
			other.gameObject.GetComponent<Player1Controller>().salud -= 1;
		}else if(other.tag == "Player2"){
			other.gameObject.GetComponent<Player2Controller>().salud -= 1;
		}
	}
	/// <summary>
	/// Costs a touching player 1 salud on every physics step the contact lasts, not once.
	/// </summary>
	void OnCollisionStay2D(Collision2D other){
		if(other.gameObject.tag == "Player1"){
			other.gameObject.GetComponent<Player1Controller>().salud -= 1;
		}else if(other.gameObject.tag == "Player2"){
			other.gameObject.GetComponent<Player2Controller>().salud -= 1;
		}
	}
	
	void OnDestroy(){
		// Unloading the scene or quitting destroys the enemy too; no pixels are spawned then.
		if(!this.gameObject.scene.isLoaded) return;
		// Integer Random.Range excludes its maximum: 1 to 5 pixels, each from pixelSangre indices
		// 0 to 4, so the array needs five entries.
		this.num = Mathf.RoundToInt(Random.Range(1,6));
		this.n = 0;
		while(n < this.num){
			this.pixelGen = Mathf.RoundToInt(Random.Range(0,5));
			// Even steps go down-right, odd steps up-right: n = 1 lands 0.02 up and right, n = 2
			// lands 0.04 down and right.
			if(this.n % 2 == 0){
				Instantiate(this.pixelSangre[this.pixelGen],this.transform.position + new Vector3(this.n*.02f,-this.n*.02f,0),Quaternion.identity);
				
			}else{
                Instantiate(this.pixelSangre[this.pixelGen], this.transform.position + new Vector3(this.n * .02f, this.n * .02f, 0), Quaternion.identity);
			}
			n++;
		}
	}
	
	void muereBrocoli(){
		Destroy(this.gameObject);
	}
}
