/*
 * Start resets tiempoCong to 5 seconds; once it runs out, destruye is set every frame until
 * meDestruye destroys the object.
 */
using UnityEngine;

public class hieloController : MonoBehaviour {
	public float tiempoCong;
	void Start () {
		this.tiempoCong = 5f;
	}

	void Update () {
		if(this.tiempoCong <= 0){
			this.GetComponent<Animator>().SetTrigger("destruye");
		}else{
			this.tiempoCong = this.tiempoCong - Time.deltaTime;
		}
	}
	void meDestruye(){
		Destroy(this.gameObject);
	}
}
