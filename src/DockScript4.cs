/*
 * Steers ships that enter this dock's trigger, using the ShipNavManager4 component fetched in
 * Start from the object named "ShipNavManager". A ship flagged as leaving is aimed at its
 * navigation target from the manager, sped up, and switched to landing five seconds later. A ship
 * flagged as landing is aimed at the dock's parent and slowed down.
 */
using UnityEngine;
using System.Collections;

public class DockScript4 : MonoBehaviour 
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
			Debug.Log ("The ship has entered the dock");
			ShipFlew4 shipFly = other.GetComponent<ShipFlew4> ();
			shipID = shipFly.GetID ();
			_snm.determineToLocation (shipID);
			startLocation = _snm.getShipStartLocation (shipID);
		
			//if the ship has just docked...
			if (shipFly.leaving) 
			{
				target = _snm.getShip (shipID).getNavTarget ();
				shipFly.setTarget (target);
				shipFly.increaseSpeed ();
				// Landing is set only after the five-second wait, so a leaving ship whose landing
				// flag starts false is not re-aimed by the landing branch below during this same
				// entry.
				StartCoroutine (changeShipStatusHasLeft (shipFly));
			}

			//if the ship is preparing to dock...
			if (shipFly.landing) 
			{
				// The landing target is the dock's parent object, not this trigger itself.
				GameObject myDad = transform.parent.gameObject;
				target = myDad;
				shipFly.setTarget (target);
				shipFly.decreaseSpeed ();
			}

		}
	}

	IEnumerator changeShipStatusHasLeft(ShipFlew4 _shipFly)
	{
		yield return new WaitForSeconds (5);
		_shipFly.leaving = false;
		_shipFly.landing = true;
	}
}
