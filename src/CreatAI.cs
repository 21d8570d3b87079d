using UnityEngine;

public class CreatAI : MonoBehaviour {

	public GameObject Bird;
	public GameObject target;

	public int AICount;
	public int MaxBirds = 5;

	public float timer = 10;

	// Use this for initialization
	void Start () {

		// Spreads each bird up to 2000 units across and 200 up or down from the spawner.
		Instantiate(Bird, gameObject.transform.position
		           + new Vector3 ( Random.Range(-2000,2000), Random.Range(-200,200), Random.Range(-2000,2000)),
		           gameObject.transform.rotation);
		// The first bird counts toward MaxBirds but is neither parented nor aimed at the target.
		AICount++;

	}
	
	// Update is called once per frame
	void Update () {
		//Basically the same as baddyAi, but this one creates the AI to hit the said target
		timer -= Time.deltaTime;
		// After the first 10 seconds, one bird is made every 5 seconds until MaxBirds exist;
		// AICount never goes down, so dead birds are not replaced.
		if(timer < 0 && AICount < MaxBirds){
			GameObject newBird = (GameObject)Instantiate(Bird, gameObject.transform.position
		         + new Vector3 ( Random.Range(-2000,2000), Random.Range(-200,200), Random.Range(-2000,2000)),
			    gameObject.transform.rotation);
			//Parents the Bird that is created to the mother
			newBird.transform.SetParent(gameObject.transform);
			newBird.transform.LookAt(target.transform);
			timer = 5;
			AICount++;
	
		}
	}
}
