/*
 * Rune that Player1 activates while holding more than 20 magia. It shakes Camera2, spawns a portal
 * at a random cell in the right half and spends 20 magia, so holding exactly 20 is not enough.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RunaFController : MonoBehaviour {

    float randomX;
    float randomY;
    float tilesX;
    float tilesY;
    public GameObject portalSpawner;


    // Use this for initialization
    void Start () {
        // Stored as floats, so the Random.Range calls below use the inclusive float form before
        // rounding.
        tilesX = GameObject.FindWithTag("Tablero").GetComponent<GeneraTablero>().tilesX;
        tilesY = GameObject.FindWithTag("Tablero").GetComponent<GeneraTablero>().tilesY;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D objeto) {
        if (objeto.tag == "Player1" && objeto.gameObject.GetComponent<Player1Controller>().magia > 20)
        {
            GameObject.FindWithTag("Camera2").GetComponent<CameraShake>().Shake(1);
            // With tilesX = 20, this rounds a value between 11 and 19; y rounds a value between 0
            // and tilesY - 1.
            randomX = Mathf.RoundToInt(Random.Range((tilesX / 2) + 1, tilesX - 1));
            randomY = Mathf.RoundToInt(Random.Range(0, tilesY - 1));

            Instantiate(portalSpawner, new Vector3(randomX, randomY, 0) * 0.32f, Quaternion.identity);

            GetComponent<Animator>().SetTrigger("encender");
            objeto.gameObject.GetComponent<Player1Controller>().magia -= 20;
        }
    }
}
