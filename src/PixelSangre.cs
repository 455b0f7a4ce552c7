/*
 * Blood pickup: a Player1 or Player2 trigger that touches it gains 5 magia and the pickup destroys
 * itself, while other colliders are ignored.
 */
using UnityEngine;

public class PixelSangre : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player1")
        {
            other.gameObject.GetComponent<Player1Controller>().magia += 5;
            Destroy(this.gameObject);
        }
        else if (other.tag == "Player2") {
            other.gameObject.GetComponent<Player2Controller>().magia += 5;
            Destroy(this.gameObject);
        }
    }
}
