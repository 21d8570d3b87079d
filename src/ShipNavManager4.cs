/*
 * Keeps a registry of spawned ships by integer ID and decides where each one flies. A caller bumps
 * the counter with IncCount, reads the new ID with getCount, registers it with
 * MakeAndAddShipToList, and stores the departure dock with setShipStartLocation. It then calls
 * determineToLocation, which looks the dock name up in a fixed table and resolves the destination
 * object by name. findShipPath answers from the same table as text without touching the registry.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShipNavManager4 : MonoBehaviour{

	/// <summary>
	/// Holds the last ID handed out. Start sets it to 0 and IncCount runs before getCount, so the
	/// first ship gets ID 1.
	/// </summary>
	private int count;

	/// <summary>
	/// Per-ship record of ID, departure dock name and resolved destination object. The setters only
	/// store values, except setNavTarget, which searches the scene.
	/// </summary>
	public class ShipNav{
		
		private int shipID;
		private GameObject navTarget;
		private string fromLocation;
		
		public void setShipID(int num){
			shipID = num;
		}

		/// <summary>
		/// The named object must exist in the active scene, because GameObject.Find returns null
		/// when nothing matches and the log line reads navTarget.name.
		/// </summary>
		public void setNavTarget(string name){
			GameObject target = GameObject.Find (name);
			navTarget = target;
			Debug.Log ("setting nav to object: " + navTarget.name);
		}

		public void setStartLocation(string name){
			fromLocation = name;
			Debug.Log ("Set start location of ship " + shipID + " to location " + name);
		}


		public int getShipID(){
			return shipID;
		}

		/// <summary>
		/// Returns whatever setNavTarget stored, so determineToLocation must already have matched a
		/// dock, since the log reads navTarget.name.
		/// </summary>
		public GameObject getNavTarget(){
			Debug.Log ("the ShipNav class returns the navTarget" + navTarget.name);
			return navTarget;
		}
		public string getStartLocation(){
			return fromLocation;
		}
	}


	/// <summary>
	/// Ships are appended in call order and never removed, so every lookup scans the whole list.
	/// </summary>
	private List<ShipNav> shipList = new List<ShipNav>();
	private ShipNav tempShip = new ShipNav();




	// Use this for initialization
	void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Creates a record that holds only the ID. The start dock and destination stay unset until
	/// setShipStartLocation and determineToLocation run.
	/// </summary>
	public void MakeAndAddShipToList(int ID)
	{
		ShipNav newShip = new ShipNav();
		newShip.setShipID(ID);
		addShip (newShip);
	}

	public void IncCount()
	{
		count += 1;
	}
	public int getCount()
	{
		return count;
	}


	//SHIP MANIPULATION

	public void addShip(ShipNav ship)
	{
		shipList.Add(ship);
	}
	public ShipNav getShip(int id)
	{
		ShipNav returnship = null;
		// The loop has no break, so every entry is checked and a duplicate ID returns the entry
		// added later.
		for(int i = 0; i < shipList.Count; i++)
		{
			if(shipList [i].getShipID() == id)
			{
				returnship = shipList[i];
			}
		}
		// An unknown ID gives null, and the callers below use the result at once, so the ID must
		// already be registered.
		if (returnship == null) {
			Debug.Log ("Ship is NULL!!");
		}
		return returnship;
	}
	public string getShipStartLocation(int id)
	{
		string sl;
		ShipNav ship = getShip(id);
		sl = ship.getStartLocation();
		return sl;
	}
	public void setShipStartLocation(int id, string location)
	{
		ShipNav ship = null;
		ship = getShip(id);
		ship.setStartLocation(location);

	}


	//This is the most important, deciding where the ship goes

	public void determineToLocation(int id)
	{
		// Reads the stored departure dock and sets the destination by name. The table pairs docks
		// both ways: Aptinsper_Dock_4 leads to Gundinar_Dock_4, and Gundinar_Dock_4 leads back to
		// Aptinsper_Dock_4. A name not in the table leaves navTarget unchanged, which is null on a
		// new record.
		string start_location;
		ShipNav ship = getShip(id);
		start_location = ship.getStartLocation();

		// There are twenty-four cases, docks 4, 5 and 6 for each of eight place names. Each
		// destination is itself a case whose target is the original dock.
		switch (start_location)
		{
		case "Aptinsper_Dock_4":
			Debug.Log("going to Gundinar_Dock_4");
			ship.setNavTarget("Gundinar_Dock_4");
			break;
		case "Aptinsper_Dock_5":
			Debug.Log("Going to Bowick_Dock_6");
			ship.setNavTarget("Bowick_Dock_6");
			break;
		case "Aptinsper_Dock_6":
			Debug.Log("Going to Entfurnun_Dock_5");
			ship.setNavTarget("Entfurnun_Dock_5");
			break;
		case "Elsewhere_Dock_4":
			Debug.Log("Going to Gundinar_Dock_5");
			ship.setNavTarget("Gundinar_Dock_5");
			break;
		case "Elsewhere_Dock_5":
			Debug.Log("Going to Nuluk_Dock_6");
			ship.setNavTarget("Nuluk_Dock_6");
			break;
		case "Elsewhere_Dock_6":
			Debug.Log("Going to Entfurnun_Dock_4");
			ship.setNavTarget("Entfurnun_Dock_4");
			break;
		case "Gundinar_Dock_4":
			Debug.Log("Going to Aptinsper_Dock_4");
			ship.setNavTarget("Aptinsper_Dock_4");
			break;
		case "Gundinar_Dock_5":
			Debug.Log("Going to Elsewhere_Dock_4");
			ship.setNavTarget("Elsewhere_Dock_4");
			break;
		case "Gundinar_Dock_6":
			Debug.Log("Going to Nuluk_Dock_5");
			ship.setNavTarget("Nuluk_Dock_5");
			break;
		case "Nuluk_Dock_4":
			Debug.Log("Going to Mohill_Dock_4");
			ship.setNavTarget("Mohill_Dock_4");
			break;
		case "Nuluk_Dock_5":
			Debug.Log("Going to Gundinar_Dock_6");
			ship.setNavTarget("Gundinar_Dock_6");
			break;
		case "Nuluk_Dock_6":
			Debug.Log("Going to Elsewhere_Dock_5");
			ship.setNavTarget("Elsewhere_Dock_5");
			break;
		case "Entfurnun_Dock_4":
			Debug.Log("Going to Elsewhere_Dock_6");
			ship.setNavTarget("Elsewhere_Dock_6");
			break;
		case "Entfurnun_Dock_5":
			Debug.Log("Going to Aptinsper_Dock_6");
			ship.setNavTarget("Aptinsper_Dock_6");
			break;
		case "Entfurnun_Dock_6":
			Debug.Log("Going to Epos_Dock_5");
			ship.setNavTarget("Epos_Dock_5");
			break;
		case "Mohill_Dock_4":
			Debug.Log("Going to Nuluk_Dock_4");
			ship.setNavTarget("Nuluk_Dock_4");
			break;
		case "Mohill_Dock_5":
			Debug.Log("Going to Bowick_Dock_5");
			ship.setNavTarget("Bowick_Dock_5");
			break;
		case "Mohill_Dock_6":
			Debug.Log("Going to Epos_Dock_4");
			ship.setNavTarget("Epos_Dock_4");
			break;
		case "Epos_Dock_4":
			Debug.Log("Going to Mohill_Dock_6");
			ship.setNavTarget("Mohill_Dock_6");
			break;
		case "Epos_Dock_5":
			Debug.Log("Going to Entfurnun_Dock_6");
			ship.setNavTarget("Entfurnun_Dock_6");
			break;
		case "Epos_Dock_6":
			Debug.Log("Going to Bowick_Dock_4");
			ship.setNavTarget("Bowick_Dock_4");
			break;
		case "Bowick_Dock_4":
			Debug.Log("Going to Epos_Dock_6");
			ship.setNavTarget("Epos_Dock_6");
			break;
		case "Bowick_Dock_5":
			Debug.Log("Going to Mohill_Dock_5");
			ship.setNavTarget("Mohill_Dock_5");
			break;
		case "Bowick_Dock_6":
			Debug.Log("Going to Aptinsper_Dock_5");
			ship.setNavTarget("Aptinsper_Dock_5");
			break;
		}
	}

	/// <summary>
	/// Mirrors determineToLocation's table for any dock name, with no registered ship needed,
	/// returning "Going to " plus the destination. For example, Bowick_Dock_6 gives "Going to
	/// Aptinsper_Dock_5", and an unlisted name returns an empty string. The two switches must be
	/// edited together to stay consistent.
	/// </summary>
	public string findShipPath(string startLocation)
	{
		string temp_return = string.Empty;
		switch (startLocation)
		{
		case "Aptinsper_Dock_4":
			temp_return = "Going to Gundinar_Dock_4";
			break;
		case "Aptinsper_Dock_5":
			temp_return = "Going to Bowick_Dock_6";
			break;
		case "Aptinsper_Dock_6":
			temp_return = "Going to Entfurnun_Dock_5";
			break;
		case "Elsewhere_Dock_4":
			temp_return = "Going to Gundinar_Dock_5";
			break;
		case "Elsewhere_Dock_5":
			temp_return = "Going to Nuluk_Dock_6";
			break;
		case "Elsewhere_Dock_6":
			temp_return = "Going to Entfurnun_Dock_4";
			break;
		case "Gundinar_Dock_4":
			temp_return = "Going to Aptinsper_Dock_4";
			break;
		case "Gundinar_Dock_5":
			temp_return = "Going to Elsewhere_Dock_4";
			break;
		case "Gundinar_Dock_6":
			temp_return = "Going to Nuluk_Dock_5";
			break;
		case "Nuluk_Dock_4":
			temp_return = "Going to Mohill_Dock_4";
			break;
		case "Nuluk_Dock_5":
			temp_return = "Going to Gundinar_Dock_6";
			break;
		case "Nuluk_Dock_6":
			temp_return = "Going to Elsewhere_Dock_5";
			break;
		case "Entfurnun_Dock_4":
			temp_return = "Going to Elsewhere_Dock_6";
			break;
		case "Entfurnun_Dock_5":
			temp_return = "Going to Aptinsper_Dock_6";
			break;
		case "Entfurnun_Dock_6":
			temp_return = "Going to Epos_Dock_5";
			break;
		case "Mohill_Dock_4":
			temp_return = "Going to Nuluk_Dock_4";
			break;
		case "Mohill_Dock_5":
			temp_return = "Going to Bowick_Dock_5";
			break;
		case "Mohill_Dock_6":
			temp_return = "Going to Epos_Dock_4";
			break;
		case "Epos_Dock_4":
			temp_return = "Going to Mohill_Dock_6";
			break;
		case "Epos_Dock_5":
			temp_return = "Going to Entfurnun_Dock_6";
			break;
		case "Epos_Dock_6":
			temp_return = "Going to Bowick_Dock_4";
			break;
		case "Bowick_Dock_4":
			temp_return = "Going to Epos_Dock_6";
			break;
		case "Bowick_Dock_5":
			temp_return = "Going to Mohill_Dock_5";
			break;
		case "Bowick_Dock_6":
			temp_return = "Going to Aptinsper_Dock_5";
			break;
		}
		return temp_return;
	}
}
