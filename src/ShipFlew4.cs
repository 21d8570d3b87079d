/*
 * Moves the ship forward each frame with its CharacterController at speed units per second and
 * turns it toward the current target, which docks and intersections set. Health and money are
 * copied from KeepTrackShip every frame. When health reaches zero or below, the ship is destroyed
 * and the quest is ended with experience and reputation penalties.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShipFlew4 : MonoBehaviour 
{
	CharacterController Ctlr;
	public int speed = 5;
	public bool leaving = true;
	public int money;
	public int HealthPoints;

	GameObject targetz;

	private int ID_Num;
	public bool landing;

	// Use this for initialization
	void Start () 
	{
		Ctlr = GetComponent<CharacterController>();
		HealthPoints = KeepTrackShip.Health;
		money = KeepTrackShip.Money;
	}
	
	// Update is called once per frame
	void Update () 
	{
		HealthPoints = KeepTrackShip.Health;
		money = KeepTrackShip.Money;

		// Movement runs before LookAt, so a new heading takes effect on the next frame's move.
		Ctlr.Move (transform.forward* speed * Time.deltaTime);

		if (targetz != null) {
			transform.LookAt (targetz.transform);
		}

		if (HealthPoints <= 0) {
			Destroy (gameObject);
			KeepTrack.activeQuest = false;
			KeepTrack.Exp = KeepTrack.Exp - 25;
			KeepTrack.Rep = KeepTrack.Rep - 50;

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
		Debug.Log ("(ShipFlew4) This ships target is " + other.name);
		targetz = other;
	}

	public GameObject getTarget()
	{
		return  targetz;
	}

	public void increaseSpeed()
	{
		StartCoroutine (graduallyIncreaseSpeed (10));
	}

	public void decreaseSpeed()
	{
		StartCoroutine (graduallyDecreaseSpeed (10));
	}

	/// <summary>
	/// With length 10, speed rises by one every 0.2 seconds, for example from 5 to 15 over about 2
	/// seconds.
	/// </summary>
	IEnumerator graduallyIncreaseSpeed(int length)
	{
		for (int i = 0; i < length; i++) 
		{
			yield return new WaitForSeconds (.2f);
			speed = speed + 1;
		}

	}

	/// <summary>
	/// With length 10, speed falls by one every 0.33 seconds, for example from 15 back to 5 over
	/// about 3.3 seconds.
	/// </summary>
	IEnumerator graduallyDecreaseSpeed(int length)
	{
		for (int i = 0; i < length; i++) 
		{
			yield return new WaitForSeconds (.33f);
			speed = speed - 1;
		}

	}
}
