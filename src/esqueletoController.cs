/*
 * A skeleton enemy that chases the player on its half of the board and harms players on contact,
 * like the broccoli enemy but with no blood and no moviendose flag. Below zero health it sets
 * muerte, and muereEsqueleto destroys it.
 */
using UnityEngine;

public class esqueletoController : MonoBehaviour {
	public int ptosVida;
	public float veloX;
	public float veloY;
    public float velocidad;
	
	private Vector2 direccion;
	private bool listo;
	
	void Awake(){
		this.listo = false;
	}
	
	void Start () {
	
	}
	
	void Update () {
		// Death needs health below zero, so the trigger is set again every frame until the object
		// is gone.
		if (this.ptosVida < 0) {
			this.GetComponent<Animator> ().SetTrigger ("muerte");
		} else {			
			this.GetComponent<Animator> ().SetFloat ("movX", veloX);
			this.GetComponent<Animator> ().SetFloat ("movY", veloY);
			this.buscarPJ(velocidad);
            // Removes this skeleton as soon as either player's muerto flag is set.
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
	}
	
	public void buscarPJ(float veloc){
		// Example: tilesX 16 gives (8 - 1) * 0.32 = 2.24; a skeleton left of x 2.24 targets
		// Player1, anything else Player2.
		if(this.transform.position.x < (GameObject.FindWithTag("Tablero").GetComponent<GeneraTablero>().tilesX/2 - 1) * .32f){
			Vector2 position = this.transform.position;
			// Steps along the previous frame's direction, then re-aims with Moverse, so the
			// heading trails the target by one frame.
			position += this.direccion * veloc * Time.deltaTime;
			this.transform.position = position;
			this.GetComponent<esqueletoController>().Moverse(GameObject.FindWithTag("Player1").transform.position - this.transform.position);
			this.veloX = GameObject.FindWithTag("Player1").transform.position.x - this.transform.position.x;
			this.veloY = GameObject.FindWithTag("Player1").transform.position.y - this.transform.position.y;
		}else{
			Vector2 position = this.transform.position;
			position += this.direccion * veloc * Time.deltaTime;
			this.transform.position = position;
			this.GetComponent<esqueletoController>().Moverse(GameObject.FindWithTag("Player2").transform.position - this.transform.position);
			this.veloX = GameObject.FindWithTag("Player2").transform.position.x - this.transform.position.x;
			this.veloY = GameObject.FindWithTag("Player2").transform.position.y - this.transform.position.y;
		}
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "bolaFuego"){
			// Each fireball costs 3 health and is consumed; ptosVida 3 drops to 0 and survives, a
			// second hit makes -3.
			this.ptosVida = this.ptosVida - 3;
			Destroy(other.gameObject);
		}else if(other.tag == "Player1"){
			other.gameObject.GetComponent<Player1Controller>().salud -= 1;
		}else if(other.tag == "Player2"){
			other.gameObject.GetComponent<Player2Controller>().salud -= 1;
		}
	}
	/// <summary>
	/// Drains 1 salud per physics step while a player stays in contact.
	/// </summary>
	void OnCollisionStay2D(Collision2D other){
		if(other.gameObject.tag == "Player1"){
			other.gameObject.GetComponent<Player1Controller>().salud -= 1;
		}else if(other.gameObject.tag == "Player2"){
			other.gameObject.GetComponent<Player2Controller>().salud -= 1;
		}
	}
	void muereEsqueleto(){
		Destroy(this.gameObject);
	}
}
