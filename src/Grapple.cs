/*
 * Drives the player's gun and grappling hook from this camera. Fire1 casts a ray through the
 * screen centre and spawns an effect where it hits. Fire2 casts a longer ray, replaces an existing
 * "Hook" object with a new hook at the hit point, and ties the player's SpringJoint to it. Holding
 * Fire3 pulls the player in and stiffens the spring, and Jump slackens it. Update runs the timers
 * and input and keeps the hook end of the rope current. LateUpdate aims the arm and head, colours
 * the crosshair and draws the rope to the hand. All of this relies on references fetched in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Grapple : MonoBehaviour
{
    private Camera _camera;

    public int shootdistance=200;
    public int AimDistance = 100;

    public GameObject Hook;
    public GameObject[] LastHook;
    public GameObject player;
    private Rigidbody PRB;
    private Rigidbody ARB;
    public int Speed;

    private SpringJoint PlayerHindge;
    private FixedJoint HookJoint;



    /// <summary>
    /// Counts down every frame; a shot is allowed only once it is below zero, and each shot sets it
    /// back to 2.
    /// </summary>
    public float ReloadTime = 2.0f;
    public float springyness;
    public CharacterController charCont;
    private Vector3 pointToLook;
    private GameObject hook;

    public LayerMask LayerMasky;

    public LineRenderer liney;
    public Vector3[] drawBetween;
    public bool isSwinging;

    public GameObject hand;
    public Material invisy;
    public Material MainM;

    public GameObject mainChar;
    public GameObject arm;
    public GameObject Headturn;
    /// <summary>
    /// Seconds left before the gun is stowed on the back; each shot resets it to 20.
    /// </summary>
    private float noShootTime =20.0f;
    public GameObject GunOnBack;
    public GameObject HeldGun;
    public Vector3 point;
    public Animator animstuff;
    

    public Text Aimer;
    public GameObject lookAimer;
    public bool CanAim;

    public GameObject boom;


    public Text timerUI;
    public Text Killz;
    public static int Kills;
    // Use this for initialization
    void Awake()
    {
        if(KeepTrack.tutorial == false)
        {
            
        }
    }
    void Start()
    {
        
        _camera = GetComponent<Camera>();
        //you need to manually grab the components from the player object first then he can refer back
        PRB = player.GetComponent<Rigidbody>();
        PlayerHindge = player.GetComponent<SpringJoint>();
        charCont = player.GetComponent<CharacterController>();
        liney = hand.GetComponent<LineRenderer>();
        animstuff = mainChar.GetComponent<Animator>();
    }

    void Update()
    {
       
        noShootTime-= Time.deltaTime;
        ReloadTime -= Time.deltaTime;
        // Once the countdown passes zero, this branch runs on every later frame until the next
        // shot resets the timer.
        if (noShootTime<0)
        {
            animstuff.SetBool("GetGun", false);
            HeldGun.SetActive(false);
            GunOnBack.SetActive(true);
        }

        if(ReloadTime<0)
        {
            timerUI.text = "Reload Time : 0";
        }
        else
        {
            timerUI.text = "Reload Time : " + (ReloadTime.ToString());
        }

        if (Input.GetButtonDown("Jump"))
        {
            // Zero spring and damper stop the joint from pulling, but connectedBody stays attached
            // to the old hook.
            PlayerHindge.spring=0;
            PlayerHindge.damper = 0;
            isSwinging = false;
            liney.enabled = false;
            Debug.Log("NoGrapple");
            CanAim = false;

        }
        // Screen centre, for example (960, 540, 0) on a 1920×1080 view. LateUpdate reuses this
        // value for its own ray.
        point = new Vector3(_camera.pixelWidth / 2, _camera.pixelHeight / 2, 0);

        if (Input.GetButtonDown("Fire1") && ReloadTime < 0)
        {
            noShootTime = 20;
            animstuff.SetTrigger("Shoot");
            CanAim = true;
            ReloadTime = 2;
            RaycastHit hit;
            Ray ray = _camera.ScreenPointToRay(point);
            animstuff.SetBool("GetGun", true);
            GunOnBack.SetActive(false);
            HeldGun.SetActive(true);
            Debug.Log("isFiring");
            if (Physics.Raycast(ray, out hit, AimDistance, LayerMasky))
            {
                Debug.Log("shotStuff");
                Instantiate(boom, hit.point, gameObject.transform.rotation);
            }
        }
        if (Input.GetButtonDown("Fire2"))//new press
        {
            CanAim = true;
            Ray ray = _camera.ScreenPointToRay(point);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, shootdistance, LayerMasky))
            {
                // Only the first object found with this tag is destroyed, so a single hook is
                // expected at a time.
                LastHook = GameObject.FindGameObjectsWithTag("Hook");
                if (LastHook.Length>0)
                {

                    Destroy(LastHook[0]);
                }
                hook = Instantiate(Hook, hit.point, gameObject.transform.rotation) as GameObject;
                pointToLook = new Vector3(hit.point.x, player.transform.position.y, hit.point.z);
                liney.enabled = true;
                isSwinging = true;
                // Parenting to the hit object makes the hook move along with it.
                hook.transform.parent = hit.transform; // part of object hit
                HookJoint = hook.GetComponent<FixedJoint>();
                ARB = hook.GetComponent<Rigidbody>();
                // The force is proportional to the hook offset, so a hook twice as far away gives
                // twice the pull.
                PRB.AddForce((hook.transform.position - transform.position) * 100 * Speed * Time.deltaTime);
                PlayerHindge.connectedBody = ARB;
                // A zero connected anchor ties the spring to the hook body's own origin.
                PlayerHindge.connectedAnchor = new Vector3(0, 0, 0);
                PlayerHindge.spring = springyness;
                // When the hook attaches, the damper is twice the spring; holding Fire3 raises it
                // to three times.
                PlayerHindge.damper = springyness * 2;

                drawBetween[0] = hook.transform.position;
            }
        }
        // Raises springyness by 0.5 each frame while the button is held and the value is below 35.
        // For example, going from 10 to 35 takes 50 frames.
        if (Input.GetButton("Fire3") && isSwinging == true && springyness < 35)
        {
            PRB.AddForce((hook.transform.position - transform.position) * 10 * Speed * Time.deltaTime);
            springyness = springyness + .5f;
            PlayerHindge.spring = springyness;
            PlayerHindge.damper = springyness * 3;
           
        }
        if (Input. GetButtonUp("Fire3"))
        {
           
            // Releasing Fire3 drops the player if the spring passed 30, then resets it to 10.
            if(springyness>30)
            {
                PRB.velocity = Vector3.down * 100 * Time.deltaTime;
            }
            springyness = 10;
        }
        
        if (hook != null)
        {
            // Refreshed every frame because the hook can move with the object it is parented to.
            drawBetween[0] = hook.transform.position;
        }

    }
    


    

    /// <summary>
    /// Runs after Update, so the ray here uses the centre point computed this frame.
    /// </summary>
    void LateUpdate()
    {
        RaycastHit hit;
        Ray ray = _camera.ScreenPointToRay(point);

        if (CanAim == true)
        {
            arm.transform.LookAt(lookAimer.transform.position);
            Headturn.transform.LookAt(lookAimer.transform.position);
        }

        // Uses AimDistance (100), not shootdistance (200). Green therefore marks targets within
        // gun range, while grapple hits up to 200 can still show red.
        if(Physics.Raycast(ray, out hit, AimDistance, LayerMasky))
        {
            Aimer.color = Color.green;
        }
        else
        {
            Aimer.color = Color.red;
        }

        Killz.text = " " + Kills;

        // drawBetween must hold at least two entries: index 0 is the hook end and index 1 is the
        // hand end.
        liney.SetPosition(0, drawBetween[0]);

        drawBetween[1] = hand.transform.position;

        liney.SetPosition(1, drawBetween[1]);
    }

}
