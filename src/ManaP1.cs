using UnityEngine;

public class ManaP1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Mirrors player one's mana into the HUD animator on every frame.
        GetComponent<Animator>().SetInteger("mana", GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().magia);
    }
}
