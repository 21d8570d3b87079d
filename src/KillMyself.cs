using UnityEngine;
using System.Collections;

/// <summary>
/// Destroys its own GameObject 8 seconds after it starts.
/// </summary>
public class KillMyself : MonoBehaviour {
	// Use this for initialization
	void Start () {
        StartCoroutine(Die());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator Die()
    {
        yield return new WaitForSeconds(8.0f);
        Destroy(this.gameObject);
    }
}
