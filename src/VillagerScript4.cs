/*
 * Shows one random villager line on the "DialogBox" text when the player enters, blocks further
 * lines while it shows, and clears it after six seconds through a coroutine. Open_NPC_UI finds the
 * same text object by name, so either script can overwrite or clear the other's line.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class VillagerScript4 : MonoBehaviour {

	GameObject dBox;
	Text NPC_Dialog;
	bool entered;
	// Use this for initialization
	void Start () {
		dBox = GameObject.Find ("DialogBox");
		NPC_Dialog = dBox.GetComponent<Text> ();
		NPC_Dialog.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player") && !entered)
		{
			entered = true;
			// The int overload excludes the upper bound, giving 0 to 7. Case 0 shows nothing but
			// still waits, and cases 4 and 7 share a line, making that line twice as likely.
			int chanceNum = Random.Range (0,8);
			switch (chanceNum) {
			case 0:
				NPC_Dialog.text = string.Empty;
				StartCoroutine (OutOfEarshot (6));
				break;
			case 1:
				NPC_Dialog.text = "It's a good thing that the Cities have cleared all the paths for the ships.\nit would be awful if we still had to navigate\n around all those rocks!";
				StartCoroutine (OutOfEarshot (6));
				break;
			case 2:
				NPC_Dialog.text = "Careful with those Blue Short Basilisks! they blend in with the sky,\nand are by far the most dangerous";
				StartCoroutine (OutOfEarshot (6));
				break;
			case 3:
				NPC_Dialog.text = "Man, I need to blink";
				StartCoroutine (OutOfEarshot (6));
				break;
			case 4:
				NPC_Dialog.text = "I need this scarf since its so cold..... but not a shirt, shirts are over rated";
				StartCoroutine (OutOfEarshot (6));
				break;
			case 5:
				NPC_Dialog.text = "Wheres this music comming from?";
				StartCoroutine (OutOfEarshot (6));
				break;
			case 6:
				NPC_Dialog.text = "Where does al the water for the waterfalls come from?";
				StartCoroutine (OutOfEarshot (6));
				break;
			case 7:
				NPC_Dialog.text = "I need this scarf since its so cold..... but not a shirt, shirts are over rated";
				StartCoroutine (OutOfEarshot (6));
				break;
			}
		}
	}

	/// <summary>
	/// entered is reset only here, so a player who leaves and returns within six seconds gets no
	/// new line.
	/// </summary>
	IEnumerator OutOfEarshot(int waitFor)
	{
		yield return new WaitForSeconds (waitFor);
		entered = false;
		NPC_Dialog.text = string.Empty;
	}
}
