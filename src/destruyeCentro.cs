/*
 * Destroys any object tagged bolaFuego the moment it meets this object, whether through a trigger
 * or a solid collider and on entering, staying or leaving, so no contact phase lets a fireball
 * survive.
 */
using UnityEngine;

public class destruyeCentro : MonoBehaviour {
	void Start () {
	
	}

	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other){
		if(other.tag == "bolaFuego"){
			Destroy(other.gameObject);
		}
	}
	
	void OnCollisionStay2D(Collision2D other){
		if(other.gameObject.tag == "bolaFuego"){
			Destroy(other.gameObject);
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "bolaFuego"){
			Destroy(other.gameObject);
		}
	}
	void OnCollisionEnter2D(Collision2D other){
		if(other.gameObject.tag == "bolaFuego"){
			Destroy(other.gameObject);
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if(other.tag == "bolaFuego"){
			Destroy(other.gameObject);
		}
	}
	void OnCollisionExit2D(Collision2D other){
		if(other.gameObject.tag == "bolaFuego"){
			Destroy(other.gameObject);
		}
	}
}
