/*
 * Opens the tutorial scene when any key is pressed.
 */
using UnityEngine;

public class pressStart : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		if(Input.anyKeyDown){
			Application.LoadLevel("tutorial");
		}
	}
}
