/*
 * Attached to a ship, it completes the quest when the ship hits a Dock-tagged trigger while
 * landing: it destroys the ship and adds 50 experience and 250 money.
 */
using UnityEngine;

public class PortMyself4 : MonoBehaviour 
{
	private ShipFlew4 _shipFly;



	// Use this for initialization
	void Start () 
	{
		_shipFly = GetComponent<ShipFlew4> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}


	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag ("Dock")) 
		{
			Debug.Log ("A ship has hit this box!");
			if(_shipFly.landing)
			{
				Destroy (gameObject);
				KeepTrack.activeQuest = false;
				KeepTrack.Exp = KeepTrack.Exp + 50;
				KeepTrack.Money = KeepTrack.Money + 250;
			}
		}
	}

}
