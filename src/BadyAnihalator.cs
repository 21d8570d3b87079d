using UnityEngine;

public class BadyAnihalator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		// Any "Bad" object entering is removed and counted as a kill.
		if(other.gameObject.CompareTag("Bad"))
		{
			Destroy(other.gameObject);
			Grapple.Kills++;
		}
	}
}
