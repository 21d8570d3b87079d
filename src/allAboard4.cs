/*
 * Parents mainPlayer to the parent of any "Deck"-tagged trigger it enters, so the player moves
 * with that object, and unparents on exit. The deck collider must have a parent, since both
 * handlers read other.transform.parent.
 */
using UnityEngine;

public class allAboard4 : MonoBehaviour {

	public GameObject mainPlayer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Deck"))
		{
			Debug.Log ("The Player has entered the thing!!!!");
			GameObject parent = other.transform.parent.gameObject;
			mainPlayer.transform.parent = parent.transform;
			Debug.Log ("(AllAboard) Player's Parent: " + other.transform.parent.name);
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.CompareTag("Deck"))
		{
			Debug.Log ("The Player has left the thing!!!!");
			mainPlayer.transform.parent = null;
			Debug.Log ("(AllAboard) Player's Parent: " + other.transform.parent.name);
		}
	}

}
