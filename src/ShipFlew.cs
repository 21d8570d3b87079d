/*
 * Drives a ship forward at speed units per second through its CharacterController and turns it
 * each frame toward any target given by setTarget. It copies the shared KeepTrackShip health and
 * money every frame.
 */
using UnityEngine;

public class ShipFlew : MonoBehaviour {

	CharacterController Ctlr;
	public int speed = 10;
	public int money;

	public int HealthPoints;

	GameObject targetz;

	int ID_Num;



	// Use this for initialization
	void Start () {
		Ctlr = GetComponent<CharacterController>();
	
		HealthPoints = KeepTrackShip.Health;
		money = KeepTrackShip.Money;
	}
	
	// Update is called once per frame
	void Update () {

		HealthPoints = KeepTrackShip.Health;
		money = KeepTrackShip.Money;
		Ctlr.Move(transform.forward * speed * Time.deltaTime);
		if(targetz != null)
		{
		transform.LookAt (targetz.transform);
		}

		// ShipHealth lowers KeepTrackShip.Health. Once it reaches zero, the ship is removed, the
		// quest flag is cleared, and 25 Exp and 50 Rep are taken away.
		if(HealthPoints <= 0)
		{
			Destroy(gameObject);
			KeepTrack.activeQuest = false;
			KeepTrack.Exp -= 25;
			KeepTrack.Rep -= 50;
		}
	}
	public void SetID(int num)
	{
		ID_Num = num;
	}
	public int GetID()
	{	
		return ID_Num;
	}
	public void setTarget(GameObject other)
	{
		Debug.Log ("This ships target is " + other.name);
		targetz = other;
	}
	public GameObject getTarget()
	{
		return targetz;
	}
}
