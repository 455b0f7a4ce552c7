using UnityEngine;

public class PortalRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        // Only spins objects with these exact names; renaming a prefab instance stops its
        // rotation.
        if (transform.name == "Portal_espiral")
        {
            transform.Rotate(0, 0, 3);
        }
        else if (transform.name == "Portal_espiral2")
        {
            transform.Rotate(0, 0, -2);
        }
    }
}
