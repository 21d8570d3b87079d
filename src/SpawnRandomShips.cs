/*
 * Every howOften seconds, starting immediately, picks one of eight named spawner objects at
 * random. It then tells the SpawnShip on that spawner's first child to spawn a ship, which in turn
 * registers the ship with the navigation manager.
 */
using UnityEngine;

public class SpawnRandomShips : MonoBehaviour {

    int randNum;
    GameObject spawner;
    GameObject convoBox;
    SpawnShip _spawnShip;

    public float howOften = 120;

	// Use this for initialization
	void Start () {
        // InvokeRepeating reads howOften once here, so changing the field later does not change
        // the interval.
        InvokeRepeating("SpawnShips", 0, howOften);
    }
	
	// Update is called once per frame
	void Update () {
	
	}

   void SpawnShips()
    {
        // The integer range is 0 to 7 inclusive, so each of the eight cases is equally likely.
        randNum = Random.Range(0, 8);

        Debug.Log("number Generated" + randNum);

        switch (randNum)
        {
            case 0:
                spawner = GameObject.Find("SW_NPC_N");
                UseThisSpawner(spawner);
                break;
            case 1:
                spawner = GameObject.Find("SW_NPC_E");
                UseThisSpawner(spawner);
                break;
            case 2:
                spawner = GameObject.Find("NW_NPC_S");
                UseThisSpawner(spawner);
                break;
            case 3:
                spawner = GameObject.Find("NW_NPC_E");
                UseThisSpawner(spawner);
                break;
            case 4:
                spawner = GameObject.Find("SE_NPC_N");
                UseThisSpawner(spawner);
                break;
            case 5:
                spawner = GameObject.Find("SE_NPC_W");
                UseThisSpawner(spawner);
                break;
            case 6:
                spawner = GameObject.Find("NE_NPC_S");
                UseThisSpawner(spawner);
                break;
            case 7:
                spawner = GameObject.Find("NE_NPC_W");
                UseThisSpawner(spawner);
                break;
        }


        
    }

    /// <summary>
    /// The spawner must have at least one child with a SpawnShip component. GameObject.Find returns
    /// null for missing or inactive names, and the log line reads the spawner's name.
    /// </summary>
    void UseThisSpawner(GameObject spawner)
    {
        Debug.Log("spawner set to " + spawner.name);

        convoBox = spawner.transform.GetChild(0).gameObject;
        _spawnShip = convoBox.GetComponent<SpawnShip>();
        _spawnShip.SpawnShipHere();
    }
}
