/*
 * Stationary enemy that loses 3 points per fireball and starts its death animation once its points
 * drop below zero. Touching a player takes 10 salud from that player and also starts its death,
 * and muereCalabasa destroys the object.
 */
using UnityEngine;

public class CalabasaController : MonoBehaviour
{
    public int ptosVida;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (ptosVida < 0){
            GetComponent<Animator>().SetTrigger("muerte");
        }
        // This check is not in an else, so it runs even while the death animation plays.
        if (GameObject.FindWithTag("Player1").GetComponent<Player1Controller>().muerto || GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().muerto){
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D other){
        if (other.tag == "bolaFuego"){
            ptosVida = ptosVida-3;
            Destroy(other.gameObject);
        }
        else if (other.tag == "Player1" ){
            other.gameObject.GetComponent<Player1Controller>().salud -= 10;
            GetComponent<Animator>().SetTrigger("muerte");
        }
        else if (other.tag == "Player2" ){
            other.gameObject.GetComponent<Player2Controller>().salud -= 10;
            GetComponent<Animator>().SetTrigger("muerte");
        }
    }

    void muereCalabasa(){
        Destroy(gameObject);
    }
}
