using UnityEngine;
using UnityEngine.UI;

public class ShipHealth : MonoBehaviour {

	public float totalHealth;
	public float PerCalc;
	public int HealthPoints;

	public Slider healthSldr;

	// Use this for initialization
	void Start () {
		HealthPoints = KeepTrackShip.Health;
		totalHealth = HealthPoints;
	}
	
	// Update is called once per frame
	void Update () {

		// Money is derived from health: 5000 health gives 50, and integer division drops the rest,
		// so 4950 gives 49.
		KeepTrackShip.Health = HealthPoints;
		KeepTrackShip.Money = HealthPoints / 100;
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Bad"))
		{	
			// Each hit by a "Bad" object removes 100, so 5000 health lasts 50 hits.
			HealthPoints -= 100;
			// Float division keeps the fraction for the slider, 4900 / 5000 giving 0.98.
			PerCalc = HealthPoints / totalHealth;
			healthSldr.value = PerCalc;
		}

		//This is if the ship has landed
		if (other.gameObject.CompareTag ("Dock")) 
		{
			Debug.Log ("Hit the Dock");
		}

	}
}
