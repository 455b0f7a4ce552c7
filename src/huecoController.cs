/*
 * A pair of holes that teleports a player to its partner, sets the player's enSub flag and puts
 * both holes on a three-second cooldown, so arriving at the partner doesn't bounce the player
 * straight back.
 */
using UnityEngine;

public class huecoController : MonoBehaviour {
	public float enfriado;
	
	void Start () {
	
	}

	void Update () {
		if(this.enfriado > 0){
			this.enfriado -= Time.deltaTime;
		}
	}

	void OnTriggerEnter2D(Collider2D objeto){
			if(this.enfriado <= 0){
			if(objeto.gameObject.tag == "Player1" || objeto.gameObject.tag == "Player2"){
				if(objeto.gameObject.tag == "Player1" ){
					objeto.gameObject.GetComponent<Player1Controller>().enSub = true;
				}
				if(objeto.gameObject.tag == "Player2" ){
					objeto.gameObject.GetComponent<Player2Controller>().enSub = true;
				}
				// Pairs are chosen by GameObject name: H1A with H1B, H2A with H2B; any other name
				// only flags the player and starts this hole's cooldown.
				switch(this.name){
										
					case "H1A":
						objeto.transform.position = GameObject.Find("H1B").transform.position;
						GameObject.Find("H1B").GetComponent<huecoController>().enfriado = 3;
					break;
					
					case "H1B":
						objeto.transform.position = GameObject.Find("H1A").transform.position;
						GameObject.Find("H1A").GetComponent<huecoController>().enfriado = 3;
					break;
					
					case "H2A":
						objeto.transform.position = GameObject.Find("H2B").transform.position;
						GameObject.Find("H2B").GetComponent<huecoController>().enfriado = 3;
					break;
									
					case "H2B":
						objeto.transform.position = GameObject.Find("H2A").transform.position;
						GameObject.Find("H2A").GetComponent<huecoController>().enfriado = 3;
					break;
				}
				enfriado = 3;
			}
		}
	}
}
