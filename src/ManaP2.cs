using UnityEngine;

public class ManaP2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Mirrors player two's mana into the HUD animator on every frame.
        GetComponent<Animator>().SetInteger("mana", GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().magia);
    }
}
