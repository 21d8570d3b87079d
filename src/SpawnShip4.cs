/*
 * Spawns a quest ship for the island named by this object's parent and registers it with the
 * ShipNavManager4 on the "ShipNavManager" object. SpawnShipHere derives the dock, start and
 * intersection names from the parent's name and places a copy of the ship prefab at the start
 * object. It then gets a new ID and destination from the manager and aims the copy at the
 * intersection.
 */
using UnityEngine;

public class SpawnShip4 : MonoBehaviour {

	[SerializeField]
	GameObject ship;

	GameObject spawnLocation;
	Vector3 spawnVector;

	GameObject _ship;

	string NPC, portName, islandName, switchName;
	GameObject dock, port, intersection;

	GameObject gameManager;
	ShipNavManager4 _snm;
	int count;
	GameObject target;




	// Use this for initialization
	void Start () {
		switchName = "Dock";
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
		}
	}
		
	public void SpawnShipHere()
	{
		gameManager = GameObject.Find("ShipNavManager");
		_snm = gameManager.GetComponent<ShipNavManager4>();
		// Name rewrite example: a parent named Aptinsper_NPC_4 gives dock Aptinsper_Dock_4.
		// Removing the last 5 characters leaves Aptinsper_, so the start object is Aptinsper_Start
		// and the intersection is Aptinsper_Intersection. All three Find calls must succeed,
		// because the logs read .name.
		NPC = gameObject.transform.parent.name;
		portName = gameObject.transform.parent.name;
		Debug.Log ("(SpawnShip) NPC Parent: " + NPC);
		Debug.Log ("(SpawnShip) portname" + portName);
		NPC = NPC.Replace ("NPC", "Dock");
		portName = portName.Remove (portName.Length - 5);
		islandName = portName;
		portName = islandName + "Start";
		Debug.Log ("(SpawnShip) Replaced parents name: " + NPC);
		Debug.Log ("(SpawnShip) the PortName now is " + portName);
		dock = GameObject.Find(NPC);
		port = GameObject.Find (portName);
		intersection = GameObject.Find (islandName + "Intersection");
		Debug.Log ("It should go to this intersection: " + intersection.name);
		Debug.Log("(SpawnShip) It found the game object: " + dock.name);
		Debug.Log("(SpawnShip) It found the game object: " + port.name);
		spawnLocation = port;
		Debug.Log("(SpawnShip) it is spawning from this object: " +  spawnLocation.name);
		spawnVector = spawnLocation.transform.position;
		_ship = Instantiate(ship) as GameObject;
		_ship.transform.position = spawnVector;
		ShipFlew4 shipFly = _ship.GetComponent<ShipFlew4>(); 

		// Order matters: the ID must be registered before a start location can be stored, and the
		// start location must be stored before determineToLocation reads it. IDs run 1, 2, 3
		// across every spawner that shares the manager.
		_snm.IncCount();
		count = _snm.getCount();
		_snm.MakeAndAddShipToList(count);
		//then set ship this id to the location of the port right now
		_snm.setShipStartLocation(count, dock.name);
		//set the target of this ship
		_snm.determineToLocation(count);
		target = _snm.getShip(count).getNavTarget ();

		//Send the ID num and Ship Target to the ShipFly
		shipFly.SetID (count);
		// The ship steers to the intersection, not to the dock resolved above, which stays in
		// target.
		shipFly.setTarget(intersection);

		Debug.Log ("(SpawnShip) Ship number: " + shipFly.GetID());
	}

	//This one is just for the quest, to see where the ship is going
	public string WhereIsTheShipGoing()
	{
		string temp_return = string.Empty;
		

		gameManager = GameObject.Find("ShipNavManager");
		_snm = gameManager.GetComponent<ShipNavManager4>();


		NPC = gameObject.transform.parent.name;
		Debug.Log ("(SpawnShip) Player's Parent: " + NPC);
		NPC = NPC.Replace ("NPC", "Dock");
		Debug.Log ("(SpawnShip) Replaced parents name: " + NPC);
		dock = GameObject.Find(NPC);
		Debug.Log("(SpawnShip) It found the game object: " + dock.name);

		temp_return = _snm.findShipPath(dock.name);
		Debug.Log ("(SpawnShip) This ship is going to : " + temp_return);
		return temp_return;
	}
}
