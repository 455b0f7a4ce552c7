/*
 * Starts the scenario scene once any key is pressed.
 */
using UnityEngine;

public class tutorialController : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		if(Input.anyKeyDown){
			Application.LoadLevel("scenario");
		}
	}
}
