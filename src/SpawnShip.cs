/*
 * Spawns a ship prefab at the dock matched to its parent's name and registers it with the
 * ShipNavManager on "PersonManager". SpawnShipHere works out the dock name and instantiates the
 * ship there. It assigns the next ID, records the dock as the start and asks the manager for a
 * destination. It then passes the ID and target to the ship's ShipFlew.
 */
using UnityEngine;
using UnityStandardAssets.Water;

public class SpawnShip : MonoBehaviour
    
{
    [SerializeField]
    GameObject ship;
    GameObject spawnLocation;
    Vector3 spawnVector;
    GameObject _ship;

    string NPC;
    string switchName;
    GameObject Dock;

    GameObject gameManager;

    int count;
    GameObject target;

    ShipNavManager _snm;

    // Use this for initialization
    void Start()
    {
        switchName = "Dock";
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
        }
    }

    public void SpawnShipHere()
    {
        
        gameManager = GameObject.Find("PersonManager");
        _snm = gameManager.GetComponent<ShipNavManager>();
        NPC = transform.parent.name;
        Debug.Log("Player's Parent: " + NPC);
        

        // Every "NPC" in the name becomes "Dock". For example, a parent named "SW_NPC_N" gives
        // "SW_Dock_N".
        NPC = NPC.Replace("NPC", "Dock");

        Debug.Log("Replaced parents name: " + NPC);

       
        Dock = GameObject.Find(NPC);

        Debug.Log("It found the game object: " + Dock.name);

        spawnLocation = Dock;

        Debug.Log("it is spawning from this object: " + spawnLocation.name);

        spawnVector = spawnLocation.transform.position;

        _ship = Instantiate(ship) as GameObject;

        _ship.transform.position = spawnVector;

        ShipFlew shipFly = _ship.GetComponent<ShipFlew>();

        // The order matters. Incrementing first makes the ID new, the record must exist before its
        // start is set, and the route must be chosen before the target is read.
        _snm.IncCount();
       
        count = _snm.getCount();

        _snm.MakeAndAddShipToList(count);

        _snm.setShipStartLocation(count, Dock.name);

        

        _snm.determineToLocation(count);

        // The target is set only when determineToLocation has a route for this dock name.
        target = _snm.getShip(count).getNavTarget();

        shipFly.SetID(count);

        


        shipFly.setTarget(target);

        Debug.Log("Ship number: " + shipFly.GetID());


    }
    
}
