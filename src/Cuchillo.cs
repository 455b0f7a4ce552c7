/*
 * Knife that takes Player1's animator movX and movY as its direction at spawn, grows from 0.01 to
 * full size, and then travels along that vector.
 */
using UnityEngine;

public class Cuchillo : MonoBehaviour
{
	private Vector2 lanzamiento;
	float angulo;
    // Use this for initialization
    void Start()
    {
        lanzamiento = new Vector2(GameObject.FindWithTag("Player1").GetComponent<Animator>().GetFloat("movX"), GameObject.FindWithTag("Player1").GetComponent<Animator>().GetFloat("movY"));

        transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.localScale.x<1f){
            // 0.01 + 20 × 0.05 = 1.01, so growth stops after 20 frames whatever the frame rate.
            transform.localScale += new Vector3(0.05f, 0.05f, 0.05f);
        }
       
            // Translate moves along local axes, at three times the launch vector per second.
            transform.Translate(Time.deltaTime*3*lanzamiento);
        
       
    }
}
