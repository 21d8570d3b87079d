using UnityEngine;

public class IntersectionScript4 : MonoBehaviour 
{
	private ShipNavManager4 _snm;
	GameObject gameManager;
	GameObject target;
	private int shipID;
	private string startLocation;

	// Use this for initialization
	void Start () 
	{
		gameManager = GameObject.Find ("ShipNavManager");
		_snm = gameManager.GetComponent<ShipNavManager4> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag ("Ship")) 
		{
			Debug.Log ("The ship has entered the intersection");
			ShipFlew4 shipFly = other.GetComponent<ShipFlew4> ();

			//if the ship has just docked...
			if (shipFly.leaving) 
			{
				shipID = shipFly.GetID ();
				startLocation = _snm.getShipStartLocation (shipID);
				// The start location string is used as a scene object name, so a departing ship is
				// sent toward its origin.
				target = GameObject.Find (startLocation);
				shipFly.setTarget (target);
			}

			//if the ship is preparing to dock...
			if (shipFly.landing) 
			{
				// A landing ship is steered to this intersection's parent instead.
				GameObject myDad = transform.parent.gameObject;
				target = myDad;
				shipFly.setTarget (target);
			}
		}
	}
}
