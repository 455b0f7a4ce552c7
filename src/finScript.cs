/*
 * Moves on to the credits scene on any key press, or by itself once ten seconds have passed.
 */
using UnityEngine;

public class finScript : MonoBehaviour {
	private float tiempoEnfria;
	void Start () {
		this.tiempoEnfria = 10;
	}

	void Update () {
		if(Input.anyKeyDown){
			Application.LoadLevel("credits");
		}
		if(this.tiempoEnfria <= 0){
			Application.LoadLevel("credits");
		}else{
			this.tiempoEnfria -= Time.deltaTime;
		}
	}
}
