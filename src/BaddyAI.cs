using UnityEngine;
using UnityEngine.UI;

public class BaddyAI : MonoBehaviour {
	public AudioSource Rawr;

	CharacterController Ctlr;
	public float CurHealth;
	public float PercentCalc;
	public int Level = 1;
	public int speed = 5;
	public float TotalHealth = 100;
	public int Distance = 5;
	public bool attacking = true;
	bool randoStuff = true;
	public bool hitSome = false;

	public Slider healthBar;
	public Text LevelLbl;
	// Use this for initialization
	void Start () {
		Ctlr = GetComponent<CharacterController>();
		// Health scales by level: level 3 gives 300 when the base is 100.
		TotalHealth = TotalHealth * Level;
		CurHealth = TotalHealth;
		LevelLbl.text = "" + Level;
	}
	
	// Update is called once per frame
	void Update () {

		// Reset every frame so only this frame's sphere cast counts.
		hitSome = false;
		//This moves the thing!
		Ctlr.Move(transform.forward * speed * Time.deltaTime);

		if(attacking)
		{
			RaycastHit hit;
			// A 4-unit radius sphere swept Distance units ahead; any hit makes the bird turn at
			// random.
			if(Physics.SphereCast(transform.position, 4f, transform.forward, out hit, Distance))
			{
				hitSome = true;
			}
			if(hitSome && randoStuff)
			{
				// The integer Range gives -20 to 19 degrees.
				transform.Rotate(new Vector3(Random.Range(-20,20), Random.Range(-20,20),0));
				//The idea is to make it go in a cricle if it's messed up.
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		//this is just for the road
		if (other.CompareTag ("Area1")) 
		{
			transform.LookAt (transform.parent);
			randoStuff = true;

		}
		//This is for if the flew/bird has gone back for more
		if(other.gameObject.CompareTag("ReAttack"))
		{
			attacking = true;
			Rawr.Play();
		}
	}
	void OnTriggerStay(Collider other)
	{
		if (attacking) {
			if (other.CompareTag ("Good")) {
				randoStuff = false;
				transform.LookAt (other.transform);
			}
			if (other.CompareTag ("Bullet")) {
					// Damage grows with the player level: 35 at level 1, 70 at level 2.
					CurHealth -= 35 * KeepTrack.Level;
					PercentCalc = CurHealth / TotalHealth;
					healthBar.value = PercentCalc;
					// Destroys the bullet's collider component, not its object.
					Destroy (other);
					if (CurHealth <= 0) {
						// The kill reward is 30 times KeepTrack.attackValues.
						KeepTrack.Exp += (30 * KeepTrack.attackValues);
						Grapple.Kills++;
						Destroy (gameObject);
					}
			}
		}
		//This is kinda hacky, but it just prevents it from always being on the attack when it hits the ground
		if(other.gameObject.CompareTag("Hit"))
		{	
			// Tilts 60 degrees each frame it stays in a "Hit" zone and stops attacking until a
			// "ReAttack" exit.
			attacking = false;
			transform.Rotate(new Vector3(60,0,0));
		}
	}

	void OnTriggerEnter(Collider other)
	{
	}
}
