/*
 * Builds the game board at scene start. It lays a tilesX by tilesY grid of random floor tiles,
 * then a wall border with torch decorations and a central dividing wall, then scattered obstacles,
 * and finally one portal and one rune hole in each half. Cells are 0.32 world units apart, and
 * celdas records what occupies each cell: generaSuelo clears it and generaObstaculos fills it.
 * Start runs the generators in a fixed order. Each spawned tile is parented under a scene object
 * found by tag, so objects tagged Suelo, Paredes, Decoracion and Obstaculo must exist. Other
 * scripts read tilesX and tilesY from this component to split the board into halves.
 */
using UnityEngine;

public class GeneraTablero : MonoBehaviour
{
    /// <summary>
    /// Index into the current prefab array, shared by generaSuelo and generaObstaculos.
    /// </summary>
    int indiceTile;
    /// <summary>
    /// Column counter for torch placement that cycles 0 to 4 along the top wall.
    /// </summary>
    int pobj;
    /// <summary>
    /// Wall prefab index for the torch placed when pobj is 4: 10 on the left half, 9 on the right.
    /// </summary>
    int pant;
    public int tilesX;
    public int tilesY;
    /// <summary>
    /// Loop counters shared by every generator, so after Start they hold whatever the last loop
    /// left in them.
    /// </summary>
    public int i;
    public int j;
    public int i2;
    public int j2;
    public GameObject[] tileSuelo;
    public GameObject[] tileObstaculo;
    public GameObject[] tileParedes;
    public GameObject tileGrid;
    public GameObject enemiGO;
    public GameObject pjGO;
    public GameObject nuevoEnemigo;
    public GameObject portalGO;
    public GameObject huecoGO;
    GameObject tileTemp;
    GameObject paredTemp;
    GameObject decoTemp;
    public int nunEnemigos;
    public int maxEnemigos;
    public int enemigosX;
    public int enemigosY;
    /// <summary>
    /// Cell contents indexed [column, row]: an empty string for a free cell and "obstaculo" where
    /// an obstacle was placed.
    /// </summary>
    public string[,] celdas;

	// Use this for initialization
	void Start () {
        // Allocated before the generators because each of them writes into it; generaSuelo then
        // sets every cell to empty.
        celdas = new string[tilesX, tilesY];
        generaSuelo();
        generaParedes();
        generaObstaculos();


        //Spawn Portales
        // Left-half columns stop before tilesX / 2 - 1, where the enemies switch to chasing player two.
        Instantiate(portalGO, new Vector3(Mathf.RoundToInt(Random.Range(0, tilesX / 2 - 1)), Mathf.RoundToInt(Random.Range(0, tilesY)), 0) * 0.32f, Quaternion.identity);
        // Integer Random.Range excludes its max, so with tilesX = 20 this picks columns 10 to 19.
        Instantiate(portalGO, new Vector3(Mathf.RoundToInt(Random.Range(tilesX / 2,tilesX)), Mathf.RoundToInt(Random.Range(0, tilesY)), 0) * 0.32f, Quaternion.identity);

        //Creacion huecos de runas
        GameObject instaHueco = Instantiate(huecoGO, new Vector3(Mathf.RoundToInt(Random.Range(0, tilesX / 2 - 1)), Mathf.RoundToInt(Random.Range(0, tilesY)), 0) * 0.32f, Quaternion.identity) as GameObject;
        // The fixed names tell the left-half hole (H1A) from the right-half one (H2A).
        instaHueco.name = "H1A";
        GameObject instaHueco2 = Instantiate(huecoGO, new Vector3(Mathf.RoundToInt(Random.Range(tilesX / 2, tilesX)), Mathf.RoundToInt(Random.Range(0, tilesY)), 0) * 0.32f, Quaternion.identity) as GameObject;
        instaHueco2.name = "H2A";

    }
    // Update is called once per frame
    void Update () {
    
    }
    /// <summary>
    /// Lays one grid overlay tile per cell under the object tagged Tablero and clears that cell's
    /// record.
    /// </summary>
    void generaGrid() {
        for (i = 0; i < tilesX; i++) { //Columna i
            for (j = 0; j < tilesY; j++) { //Fila j
                GameObject gridTemp = Instantiate(tileGrid, new Vector2(i * .32f, j * .32f), Quaternion.identity) as GameObject;
                gridTemp.transform.SetParent(GameObject.FindWithTag("Tablero").transform);
                celdas[i, j] = string.Empty;
            }
        }
    }
    void generaSuelo() {
        for (i = 0; i < tilesX; i++) { //Columna i
            for (j = 0; j < tilesY; j++) { //Fila j
                // Integer Random.Range excludes its max, so any floor tile can be picked.
                indiceTile = Mathf.RoundToInt(Random.Range(0, tileSuelo.Length));
                GameObject sueloTemp = Instantiate(tileSuelo[indiceTile], new Vector2(i * 0.32f, j * 0.32f), Quaternion.identity) as GameObject;
                sueloTemp.transform.SetParent(GameObject.FindWithTag("Suelo").transform);
                celdas[i, j] = string.Empty;
            }
        }
    }
    void generaParedes() { //Crea paredes a los 4 lados
        // Reset so the torch pattern starts at column 0 each time the walls are built.
        pobj = 0;
        //Parte de arriba
        for (i = 0; i < tilesX; i++) { //Columna i
            // The top wall sits one row above the board, at row tilesY + 1, and uses prefab 0, 1
            // or 2 because integer Random.Range excludes 3; tileParedes needs at least 12 entries
            // for the fixed indices used here.
            paredTemp = Instantiate(tileParedes[Mathf.RoundToInt(Random.Range(0,3))], new Vector2(i * 0.32f, tilesY * 0.32f + 0.32f), Quaternion.identity) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("Paredes").transform);
            // Cap row at tilesY + 3, nudged down by 0.02 units.
            paredTemp = Instantiate(tileParedes[11], new Vector2(i * 0.32f, (tilesY+3) * 0.32f - 0.02f), Quaternion.identity) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("Paredes").transform);
            
            //Parte de abajo
            paredTemp = Instantiate(tileParedes[4], new Vector2(i * 0.32f, -0.32f), Quaternion.identity) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("Paredes").transform);

            //generación antorchas

            if (i < Mathf.RoundToInt(tilesX / 2))
            {
                // tilesX / 2 is already integer division, so with tilesX = 20 columns 0 to 9 get
                // prefab 10 and columns 10 to 19 get prefab 9.
                pant = 10;
            }
            else {
                pant = 9;
            }

            // Because pobj cycles 0 to 4, torches go on columns 1, 6, 11 and so on (prefab 8) and
            // on columns 4, 9, 14 and so on (prefab pant), all on the top wall row.
            if(pobj == 1) {
                decoTemp = Instantiate(tileParedes[8], new Vector2(i * 0.32f, tilesY * 0.32f + 0.32f), Quaternion.identity) as GameObject;
                decoTemp.transform.SetParent(GameObject.FindWithTag("Decoracion").transform);
            }
            else if (pobj == 4)
            {
                decoTemp = Instantiate(tileParedes[pant], new Vector2(i * 0.32f, tilesY * 0.32f + 0.32f), Quaternion.identity) as GameObject;
                decoTemp.transform.SetParent(GameObject.FindWithTag("Decoracion").transform);
            }
           
            pobj++;
            if (pobj == 5) {
                pobj = 0;
            }
        }
        //Parte izquierda y derecha
        for (j = 0; j < tilesY + 4; j++) { //Fila j
            // Rows 0 to tilesY + 3 cover the board and the top wall rows, with the left wall at
            // column -1 and the right wall at column tilesX.
            paredTemp = Instantiate(tileParedes[5], new Vector2(-0.32f, j * 0.32f), Quaternion.identity) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("Paredes").transform);
            paredTemp = Instantiate(tileParedes[6], new Vector2(tilesX * 0.32f, j * 0.32f), new Quaternion(0, 0, 180, 0)) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("Paredes").transform);
        }
        //Separar mitades
        for (j = 0; j < tilesY + 4; j++)
        {
            // (tilesX - 1) * 0.16 is the midpoint between column 0 and column tilesX - 1; with
            // tilesX = 20 that is x = 3.04, between columns 9 and 10.
            paredTemp = Instantiate(tileParedes[7], new Vector2((tilesX - 1) * .16f, j * .32f), Quaternion.identity) as GameObject;
            paredTemp.transform.SetParent(GameObject.FindWithTag("Paredes").transform);
        }
    }
    void generaObstaculos() {
        for (i = 0; i < tilesX; i++) { //Columna i
            for (j = 0; j < tilesY; j++) { //Fila j
                // Integer Random.Range(0, 20) yields 0 to 19, so only 19 passes, a 1 in 20 chance
                // per cell. Columns tilesX/2 - 1 and tilesX/2 (9 and 10 when tilesX = 20) sit
                // beside the dividing wall and never get obstacles.
                if (Random.Range(0, 20) > 18.995f && i != Mathf.RoundToInt(tilesX/2) && i != Mathf.RoundToInt(tilesX / 2) -1 && celdas[i, j] != "runa")
                {
                    indiceTile = Mathf.RoundToInt(Random.Range(0, tileObstaculo.Length));
                    tileTemp = Instantiate(tileObstaculo[indiceTile], new Vector2(i * .32f, j * .32f), Quaternion.identity) as GameObject;
                    tileTemp.transform.SetParent(GameObject.FindWithTag("Obstaculo").transform);
                    celdas[i, j] = "obstaculo";
                }
            }
        }
    }
}
