using UnityEngine;

public class Float : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Moves a random 0.1 units up or down each frame, so how fast it jitters depends on the
		// frame rate.
		gameObject.transform.Translate(new Vector3(0,Random.Range(-0.1f,0.1f),0));
	}
}
