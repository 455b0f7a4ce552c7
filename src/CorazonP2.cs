using UnityEngine;

public class CorazonP2 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Integer division: salud 10 gives 10/4 = 2 before rounding, so the heart state steps
        // every 4 health.
        GetComponent<Animator>().SetInteger("vida", Mathf.RoundToInt(GameObject.FindWithTag("Player2").GetComponent<Player2Controller>().salud/4));
    }
}
