/*
 * Each frame turns this object to face the last object tagged "Bad" that entered its trigger.
 * getShooting reports whether it has such a target, and SpawnCannonBall reads that flag to decide
 * when to fire.
 */
using UnityEngine;

public class lookAT : MonoBehaviour {
    [SerializeField]
    GameObject cannonballPrefab;
    GameObject _cannonball;
    Rigidbody rigidbody;
    public int cannonForce = 10;
    // Use this for initialization

    public GameObject targetz;
	
    bool isShooting;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
        
        if(targetz != null)
        {
            transform.LookAt(targetz.transform);
            if(isShooting == true)
            {
            }
            

        }
    }
    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.CompareTag("Bad"))
        {
            isShooting = true;
            targetz = other.gameObject;
        }
    }
    /// <summary>
    /// When any "Bad" object leaves, the target is cleared and shooting stops, even if another
    /// "Bad" object is still inside.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Bad"))
        {
            targetz = null;
            isShooting = false; 
        }
    }

    public bool getShooting()
    {
        return isShooting;
    }
}
