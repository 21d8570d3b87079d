/*
 * Tracks the player's health, starting from KeepTrack.Health. Trigger contacts lower it, and a
 * slider shows the remaining fraction. Once health reaches zero, LateUpdate moves the player to
 * the spawn point, stores 20 as the new health and loads LevelToLoad. BloodUI is shown while the
 * player stays inside a "Bad" trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
public class Health : MonoBehaviour {
    float HealthPoints;
    /// <summary>
    /// The full-bar value: for example, with 100 at start, one hit gives 95 / 100 = 0.95 on the
    /// slider.
    /// </summary>
    float TotalPoints;
    public float PercentCalc;
    public Slider healthUI;
    public GameObject BloodUI;
    public GameObject spawnpoint;
    public GameObject PlayerWithRB;
    public Rigidbody RGB;
    public SpringJoint Spjnt; 
    public MyThirdPersonCharacter SCript; 
    public string LevelToLoad;
    public GameObject CurentPlayer;
  
    bool revived;

	// Use this for initialization
	void Awake() {
        CurentPlayer.transform.position = spawnpoint.transform.position;
       
        
    }

    void Start ()
    {
        HealthPoints = KeepTrack.Health;
        // The starting health becomes the full bar. After a death, the next Start reads 20, so 20
        // is then a full bar.
        TotalPoints = HealthPoints;
        RGB = PlayerWithRB.GetComponent<Rigidbody>();
        SCript = PlayerWithRB.GetComponent<MyThirdPersonCharacter>();
        Spjnt = PlayerWithRB.GetComponent<SpringJoint>();
    }

    void LateUpdate()
    {
        if(HealthPoints <= 0)
        {
            RGB.isKinematic = true;
            SCript.enabled = false;
            Destroy(Spjnt);
            Destroy(RGB);
            CurentPlayer.transform.position = spawnpoint.transform.position;
            RGB.isKinematic = false;
            revived = true;
            KeepTrack.Health = 20;
            HealthPoints = KeepTrack.Health;
            Application.LoadLevel(LevelToLoad);

        }
        

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Bad"))
        {
            HealthPoints -= 5;
            PercentCalc = HealthPoints / TotalPoints;
            healthUI.value = PercentCalc;
        }
        if (other.CompareTag("Floor"))
        {
            // The subtraction is large enough to empty any health stored here in one touch.
            HealthPoints -= 50000;
            PercentCalc = HealthPoints / TotalPoints;
            healthUI.value = PercentCalc;

        }
    }
    /// <summary>
    /// Any non-"Bad" trigger the player stays in hides the overlay, even while the player is also
    /// inside a "Bad" one.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Bad"))
        {
            BloodUI.SetActive(true);
        }
        else
        {
            BloodUI.SetActive(false);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Bad"))
        {
            BloodUI.SetActive(false);
        }
    }

}
