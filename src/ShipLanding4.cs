using UnityEngine;

public class ShipLanding4 : MonoBehaviour 
{
	public int rewardMoney;
	public int rewardXP;
	public int rewardRep;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag ("Ship")) 
		{
			Debug.Log ("A ship has hit this box!");
			// Removes any Ship-tagged object without granting the reward fields above.
			Destroy (other.gameObject);
		}
	}
}
