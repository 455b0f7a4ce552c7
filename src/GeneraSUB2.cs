/*
 * Builds a walled rectangle of random floor tiles at start, places one hole object named H2B on a
 * random cell, and then spawns waves of random enemies over the same cells. Start must size
 * celdasSUB before generaSuelo writes into it. Tiles are parented under objects tagged SueloS2 and
 * ParedesS2, which must exist in the scene.
 */
using UnityEngine;

public class GeneraSUB2 : MonoBehaviour
{
    int indiceTile, pobj, pant;
    public int tilesSUBX, tilesSUBY, i, j;
    [SerializeField] public GameObject[] tileSUBSuelo = new GameObject[0];
    [SerializeField] public GameObject[] tileSUBObstaculo = new GameObject[0];
    [SerializeField] public GameObject[] tileSUBParedes = new GameObject[0];
    [SerializeField] public GameObject madrigueraGO;
    [SerializeField] public GameObject huecoGO;
    [SerializeField] public GameObject[] enemigosSPW = new GameObject[0];
    private GameObject tileTemp, paredTemp, decoTemp;

    public string[,] celdasSUB = new string[0, 0];
    public int numEnemigos, maxEnemigos;
    public int enemigosX, enemigosY;

    float tiempoGenerar;
    int m, numEn;

    // Use this for initialization
    void Start()
    {
        celdasSUB = new string[tilesSUBX, tilesSUBY];

        generaSuelo();
        generaParedes();
        // (r+95)*0.32 equals floor column r+5 of the (i+90)*0.32 grid. With tilesSUBX 100, r runs
        // 0 to 49, giving x from 30.4 to 46.08.
        float huecoX = (Mathf.RoundToInt(Random.Range(0, tilesSUBX/2 ))+95)*0.32f;
        float huecoY = Mathf.RoundToInt(Random.Range(0, tilesSUBY))*0.32f;
        var hueco = Instantiate(huecoGO, new Vector3(huecoX, huecoY), Quaternion.identity) as GameObject;
        hueco.name = "H2B";
    }

    void Update()
    {
        // tiempoGenerar starts at 0, so the first wave appears on the second frame, then one every
        // 20 seconds.
        if (tiempoGenerar<0){
            generarEnemigos();
            tiempoGenerar = 20;
        }
        else{
            tiempoGenerar -= Time.deltaTime;
        }
    }

    void generarEnemigos(){
        // Integer Random.Range excludes the maximum, giving 1 to 9 enemies and prefab index 0 to
        // 3; enemigosSPW therefore needs four entries.
        numEn = Random.Range(1, 10);
        for (m=0; m<numEn; m++){
            float enemigoX = (Mathf.RoundToInt(Random.Range(0, tilesSUBX/2 ))+95)*0.32f;
            float enemigoY = Mathf.RoundToInt(Random.Range(0, tilesSUBY))*0.32f;
            Instantiate(enemigosSPW[Random.Range(0,4)], new Vector3(enemigoX, enemigoY), Quaternion.identity);
        }
    }

    void generaSuelo(){
        for (i=0; i<tilesSUBX; i++){
            for (j=0; j<tilesSUBY; j++){
                indiceTile = Mathf.RoundToInt(Random.Range(0, tileSUBSuelo.Length));
                tileTemp = Instantiate(tileSUBSuelo[indiceTile], new Vector2((i+90)*0.32f, j*0.32f), Quaternion.identity) as GameObject;
                tileTemp.transform.SetParent(GameObject.FindWithTag("SueloS2").transform);
                celdasSUB[i, j] = string.Empty;
            }
        }
    }

    void generaParedes(){
        // The loop includes i = tilesSUBX, one column beyond the floor. The top wall fills rows
        // tilesSUBY and tilesSUBY+1, and the bottom row lies at -0.32. tileSUBParedes must hold at
        // least five prefabs.
        for (i=0; i<tilesSUBX+1; i++){
            paredTemp = Instantiate(tileSUBParedes[3], new Vector2((i+90)*0.32f, tilesSUBY*0.32f + 0.32f), Quaternion.identity) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("ParedesS2").transform);
            if (i>0 && i<tilesSUBX){
                paredTemp = Instantiate(tileSUBParedes[4], new Vector2((i+90)*0.32f, tilesSUBY*0.32f), Quaternion.identity) as GameObject;
                paredTemp.transform.SetParent(GameObject.FindWithTag("ParedesS2").transform);
            }
            paredTemp = Instantiate(tileSUBParedes[0], new Vector2((i+90)*0.32f, -0.32f), Quaternion.identity) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("ParedesS2").transform);
        }
        for (j=0; j<tilesSUBY+3; j++){
            // 28.8 equals (0+90)*0.32, the x of the first floor column. The right wall stands one
            // column past the last floor column.
            paredTemp = Instantiate(tileSUBParedes[1], new Vector2(28.8f, j*0.32f), Quaternion.identity) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("ParedesS2").transform);
            paredTemp = Instantiate(tileSUBParedes[2], new Vector2((tilesSUBX+90)*0.32f, j*0.32f), new Quaternion(0, 0, 180, 0)) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("ParedesS2").transform);
        }
    }

}
