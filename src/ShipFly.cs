/*
 * Moves the same way as ShipFlew: forward at speed units per second, turning toward a target once
 * setTarget has supplied one. It copies KeepTrackShip health and money every frame but has no
 * zero-health removal.
 */
using UnityEngine;

public class ShipFly : MonoBehaviour {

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
