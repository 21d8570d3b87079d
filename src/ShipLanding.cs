using UnityEngine;

public class ShipLanding : MonoBehaviour {

	public int rewardMoney, rewardXP, rewardRep;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Ship"))
		{
			Debug.Log ("A ship has hit this box!");
		}
	}
}
