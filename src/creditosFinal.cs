/*
 * Sends the player back to the pressStart scene on any key press.
 */
using UnityEngine;

public class creditosFinal : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		if(Input.anyKeyDown){
			Application.LoadLevel("pressStart");
		}
	}
}
