using UnityEngine;

/// <summary>
/// Sets the agent's destination to the target again every frame so it follows a moving target.
/// </summary>
public class WalkAround : MonoBehaviour {

    public GameObject target;
    public UnityEngine.NavMeshAgent nav;
	// Use this for initialization
	void Start () {
        nav = this.gameObject.GetComponent<UnityEngine.NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
        nav.SetDestination(target.transform.position);
    }
}
