/*
 * Shows a quest dialog while the player is inside this NPC's trigger and reads the Y and N keys.
 * Pressing Y sets the shared KeepTrack.activeQuest flag and spawns a ship through the SpawnShip4
 * on the same object. Update mirrors that flag each frame, and once the quest ends, clears the
 * local flags so the NPC can offer a quest again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Open_NPC_UI4 : MonoBehaviour 
{

	private Text NPC_Dialog;
	public GameObject dBox;
	private SpawnShip4 npcBox;
	private bool spawnShip;
	private bool shipSpawned;
	private bool playerBusy;
	private string whereAmIGoing;
	
	// Use this for initialization
	void Start () 
	{
		npcBox = this.gameObject.GetComponent<SpawnShip4> ();
		dBox.SetActive (false);
		NPC_Dialog = GameObject.Find ("DialogBox").GetComponent<Text>();
		NPC_Dialog.text = string.Empty;
		whereAmIGoing = npcBox.WhereIsTheShipGoing ();
		Debug.Log ("(Open_NPC_UI) this npc is set to go to : " + whereAmIGoing);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// PortMyself4 and ShipFlew4 set this back to false when the ship docks or is destroyed.
		playerBusy = KeepTrack.activeQuest;
		if (playerBusy == false) 
		{
			shipSpawned = false;
			spawnShip = false;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag ("Player") && (playerBusy == false)) 
		{
			dBox.SetActive (true);
			NPC_Dialog.text = "Hey! You want a quest?? \n we are " + whereAmIGoing + "\n'Y' or 'N'";
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag ("Player")) 
		{
			dBox.SetActive (true);

			// Y is accepted only once per offer and only if no other NPC's quest is active.
			if (spawnShip == false) 
			{
				//code for y
				if (Input.GetKeyDown ("y") && KeepTrack.activeQuest == false) 
				{
					Debug.Log ("y was pressed");
					spawnShip = true;
					KeepTrack.activeQuest = true;
					NPC_Dialog.text = "Thank you so much! I am extremmely grateful! :D";
					npcBox.SpawnShipHere ();
				}

				//code for n
				if (Input.GetKeyDown ("n")) 
				{
					Debug.Log ("n was pressed");
					spawnShip = false;
					NPC_Dialog.text = "Fine, I guess I didn't want your help anyways.";
				}
			}

			// The text set last in this method wins, so the busy message overrides both this one
			// and the thank-you shown after Y.
			if (shipSpawned == true) 
			{
				NPC_Dialog.text = "What are you still doing here?? I gave you a quest already!";
			}

			if (playerBusy == true) 
			{
				NPC_Dialog.text = "Looks like you already have a job. -_-";
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.CompareTag ("Player")) 
		{
			NPC_Dialog.text = string.Empty;
			dBox.SetActive (false);
		}

		// This check is not limited to the player's collider, so any collider leaving the trigger
		// after Y marks the ship as spawned.
		if (spawnShip == true) 
		{
			shipSpawned = true;
		}
	}
}
