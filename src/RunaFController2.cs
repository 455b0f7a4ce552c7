/*
 * Mirror of the Player1 portal rune for Player2: with more than 20 magia it shakes Camera1, spawns
 * a portal at a random cell in the left half and spends 20 magia.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RunaFController2 : MonoBehaviour {

    float randomX;
    float randomY;
    float tilesX;
    float tilesY;
    public GameObject portalSpawner;


    // Use this for initialization
    void Start () {
        tilesX = GameObject.FindWithTag("Tablero").GetComponent<GeneraTablero>().tilesX;
        tilesY = GameObject.FindWithTag("Tablero").GetComponent<GeneraTablero>().tilesY;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D objeto) {
        if (objeto.tag == "Player2" && objeto.gameObject.GetComponent<Player2Controller>().magia > 20)
        {
            GameObject.FindWithTag("Camera1").GetComponent<CameraShake>().Shake(1);
            // Float Random.Range is inclusive, so with tilesX = 20 this rounds a value between 0
            // and 9.
            randomX = Mathf.RoundToInt(Random.Range(0, (tilesX / 2) - 1));
            randomY = Mathf.RoundToInt(Random.Range(0, tilesY - 1));

            Instantiate(portalSpawner, new Vector3(randomX, randomY, 0) * 0.32f, Quaternion.identity);
            GetComponent<Animator>().SetTrigger("encender");
            objeto.gameObject.GetComponent<Player2Controller>().magia -= 20;
        }
    }
}
