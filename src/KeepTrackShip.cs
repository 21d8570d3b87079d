using UnityEngine;

public class KeepTrackShip : MonoBehaviour {
	
	/// <summary>
	/// Static, so the values are shared by every ship and scene.
	/// </summary>
	public static int Money;
	public static int Exp;
	public static int Rep;
	public static int Health = 5000;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
