/*
 * Fires cannonballs on a fixed interval while the lookAT on myParent reports a target. A countdown
 * from timer sets reloaded at zero and restarts, and each shot clears reloaded. With timer at 1,
 * at most one ball fires per second.
 */
using UnityEngine;

public class SpawnCannonBall : MonoBehaviour {
    [SerializeField]
    GameObject cannonballPrefab;
    GameObject _cannonball;
    Rigidbody rigidbody1;

    Transform turretElevation;
    public bool isShooting;

    public float timeLeft;
    public bool reloaded = true;
    public float timer = 1;

    public int cannonForce = 5;

    public GameObject myParent;
    // Use this for initialization
    void Start () {
        timeLeft = timer;
	}
	
	// Update is called once per frame
	void Update () {

        timeLeft -= Time.deltaTime;

        // Reloading happens whether or not a target is present, so the first shot after acquiring
        // a target can come at once.
        if (timeLeft <= 0)
        {
            reloaded = true;
            timeLeft = timer;
        }
        
        lookAT turret = myParent.GetComponent<lookAT>();
        isShooting = turret.getShooting();

        Debug.Log("update" + isShooting);

        if (isShooting == true && reloaded == true)
        {

            reloaded = false;
            _cannonball = Instantiate(cannonballPrefab) as GameObject;
            // The ball spawns 1.5 units along this object's local up axis, so it starts clear of
            // the barrel origin.
            _cannonball.transform.position = transform.TransformPoint(Vector3.up * 1.5f);
            _cannonball.transform.rotation = transform.rotation;

            rigidbody1 = _cannonball.GetComponent<Rigidbody> ();
            // The speed is 45 × cannonForce along local up; with the default of 5 that is 225
            // units per second.
            rigidbody1.velocity = transform.TransformVector(Vector3.up  * 45 * cannonForce);
        }
    }
}
