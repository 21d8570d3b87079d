/*
 * Runs a quest offer on the shared "DialogBox" text. A player who enters is offered a quest unless
 * one is active, pressing Y inside the trigger sets KeepTrack.activeQuest and calls SpawnShipHere
 * on this object's SpawnShip, and pressing N declines. Update copies the flag into playerBusy once
 * per frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class Open_NPC_UI : MonoBehaviour {

	Text NPC_Dialog;
	GameObject dBox;
	SpawnShip npcBox;
	bool spawnShip;
	bool shipSpawned;
	bool playerBusy;
	// Use this for initialization
	void Start () {
		npcBox = gameObject.GetComponent<SpawnShip> ();
		dBox = GameObject.Find ("DialogBox");
		NPC_Dialog = dBox.GetComponent<Text> ();
		NPC_Dialog.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		playerBusy = KeepTrack.activeQuest;
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player") && !playerBusy)
		{
			NPC_Dialog.text = "Hey! You want a quest?? \n 'Y' or 'N'";
		}
	}

	void OnTriggerStay(Collider other)
	{
		if(!spawnShip)
		{
			if(other.gameObject.CompareTag("Player"))
			{
				if(Input.GetKeyDown("y") && !KeepTrack.activeQuest)
				{
					Debug.Log ("y was pressed");
					spawnShip = true;
					KeepTrack.activeQuest = true;
					NPC_Dialog.text = ("Thank you so much! I am extremmely grateful! :D");
					npcBox.SpawnShipHere();
				}
				if(Input.GetKeyDown("n"))
				{
					Debug.Log ("n was pressed");
					spawnShip = false;
					NPC_Dialog.text = ("Fine, I guess I didn't want your help anyways. :(");

				}
			}

	}
		if(shipSpawned)
		{
			NPC_Dialog.text = "What are you still doing here?? I gave you a quest already!";
		}
		// This check runs last, so it overrides the lines above. The thank-you text lasts only
		// until the next Update copies the new flag, and the still-here text shows only once the
		// quest has ended.
		if(playerBusy)
		{
			NPC_Dialog.text = "Looks like you already have a job. -_-";
		}
}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			NPC_Dialog.text = string.Empty;

		}
		if(spawnShip)
		{
			shipSpawned = true;
		}
	}
}
