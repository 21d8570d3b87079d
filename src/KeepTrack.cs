/*
 * Holds game-wide values in static fields. It keeps its first instance alive across scene loads
 * and destroys any later copy in Awake. Each frame Update writes Money into its text. addAttack
 * trades 100 money for one attack point.
 */
using UnityEngine;
using UnityEngine.UI;

public class KeepTrack : MonoBehaviour {
    static public int Health = 100;
    static public int attackValues = 1;
    static public int Money = 50;
    static public int Exp;
    static public int Level = 1;
    static public int Rep;
    public static bool activeQuest;
    public static bool tutorial;

    string edit;

    public static KeepTrack Control;
    public Text moneyses;
	// Use this for initialization
	void Awake () {

         if (Control == null)
            {
            DontDestroyOnLoad(gameObject);
            Control = this;
                
            }
            else if(Control != this)
            {
                Destroy(gameObject);
            }
        
    }
	void Start () {
        activeQuest = false;
    }
	
	void Update () {
        Debug.Log("is quest active?" + activeQuest);
	moneyses.text = " " + Money;
    }
    public void addAttack()
    {
        // With less than 100 money nothing changes. For example, 150 becomes 50 and the attack
        // value goes up by one.
        if (Money >= 100)
        {
            attackValues++;
            Money -= 100;
        }
    }
}
