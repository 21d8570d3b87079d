/*
 * Keeps a list of ship records, each holding an ID, a start location name and a navigation target
 * object. It maps a start dock name to a destination dock through a fixed table. Callers such as
 * SpawnShip call IncCount, create a record with the new count as its ID and set its start. They
 * then call determineToLocation and read the target back. Lookups by ID scan the whole list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShipNavManager : MonoBehaviour {
    /// <summary>
    /// The last ID handed out. Start sets it to 0 and IncCount runs before each new ship, so the
    /// first ship gets ID 1.
    /// </summary>
    int count;

    

    public class ShipNav
    {
       private int shipID;
       private GameObject navTarget;
       private string fromLocation;
       
       public void setShipID(int num)
        {
            shipID = num;
        }

        public void setNavTarget(string name)
        {
            // The object must exist and be active under this exact name, because the log line
            // below reads its name.
            GameObject target = GameObject.Find(name);
            navTarget = target;
            Debug.Log("setting nav to object: " + navTarget.name);
        }

        public void setStartLocation (string name)
        {
            fromLocation = name; 
            Debug.Log("Set start location of ship " + shipID + " to location " + name);
        }


        public int getShipID()
        {
            return shipID;
        }

        public GameObject getNavTarget()
        {
            Debug.Log("the ShipNav class returns the navTarget" + navTarget.name);
            return navTarget;
        }

        public string getStartLocation()
        {
            return fromLocation;
        }


    }

    // Use this for initialization
    void Start () {
        count = 0;
	}

   

    // Update is called once per frame
    void Update () {
	
	}

    List <ShipNav> shipList = new List <ShipNav> ();
    ShipNav tempShip = new ShipNav();

    public void MakeAndAddShipToList(int ID)
    {
        // This local hides the field of the same name, so each call adds a new record.
        ShipNav tempShip = new ShipNav();
        tempShip.setShipID(ID);

        addShip(tempShip);
    }

    static Dictionary<string, int> ab;
    
     

    public void IncCount()
    {
        count++;
    }

    public int getCount()
    {
        return count;
    }

    public void addShip(ShipNav ship) 
    {
        shipList.Add(ship);
    }

    /// <summary>
    /// Checks every entry and keeps the last match, so with duplicate IDs the most recently added
    /// record wins. It returns null and logs if no record matches.
    /// </summary>
    public ShipNav getShip (int id)
    {
        ShipNav answer = null;

        for( int i = 0; i < shipList.Count; i++)
        {
            if( shipList[i].getShipID() == id)
            {
                answer = shipList[i];
               
            }



        }

        if (answer==null){
            Debug.Log("Ship is NULL!!");
           
        }

        return answer;
    }

    public void setShipStartLocation(int id, string location)
    {
        ShipNav ship = null;
        ship = getShip(id);
        // The ID must already be in the list, because getShip returns null otherwise.
        ship.setStartLocation(location);

    }
    



    /// <summary>
    /// Looks up the ship's start name in the table and sets its navigation target. For example,
    /// "E_Dock_3" leads to "N_Dock_3".
    /// </summary>
    public void determineToLocation (int id)
    {

        string fromLocation;

        ShipNav shipToSetNavTarget = getShip(id); 

        fromLocation = shipToSetNavTarget.getStartLocation();

        // Routes pair up both ways for E_Dock_1 and S_Dock_1, E_Dock_2 and W_Dock_2, and S_Dock_3
        // and W_Dock_3; the others are one-way.
        switch (fromLocation) {
            case "Aptinsper_Dock_4":
                Debug.Log("going to Gundinar_Dock_4");
                shipToSetNavTarget.setNavTarget("Gundinar_Dock_4");
                break;
            case "Aptinsper_Dock_5":
                Debug.Log("Going to Bowick_Dock_6");
                shipToSetNavTarget.setNavTarget("Bowick_Dock_6");
                break;
            case "Aptinsper_Dock_6":
                Debug.Log("Going to Entfurnun_Dock_5");
                shipToSetNavTarget.setNavTarget("Entfurnun_Dock_5");
                break;
            case "E_Dock_1":
                Debug.Log("Going to S_Dock_1");
                shipToSetNavTarget.setNavTarget("S_Dock_1");
                break;
            case "E_Dock_2":
                Debug.Log("Going to W_Dock_2");
                shipToSetNavTarget.setNavTarget("W_Dock_2");
                break;
            case "E_Dock_3":
                Debug.Log("Going to N_Dock_3");
                shipToSetNavTarget.setNavTarget("N_Dock_3");
                break;
            case "S_Dock_1":
                Debug.Log("Going to E_Dock_1");
                shipToSetNavTarget.setNavTarget("E_Dock_1");
                break;
            case "S_Dock_2":
                Debug.Log("Going to N_Dock_2");
                shipToSetNavTarget.setNavTarget("N_Dock_2");
                break;
            case "S_Dock_3":
                Debug.Log("Going to W_Dock_3");
                shipToSetNavTarget.setNavTarget("W_Dock_3");
                break;
            case "W_Dock_1":
                Debug.Log("Going to N_Dock_1");
                shipToSetNavTarget.setNavTarget("N_Dock_1");
                break;
            case "W_Dock_2":
                Debug.Log("Going to E_Dock_2");
                shipToSetNavTarget.setNavTarget("E_Dock_2");
                break;
            case "W_Dock_3":
                Debug.Log("Going to S_Dock_3");
                shipToSetNavTarget.setNavTarget("S_Dock_3");
                break;
            // Start names without a case, including every N_ dock, leave the target unset.
            default:
                
                break;
        }

    }

}
