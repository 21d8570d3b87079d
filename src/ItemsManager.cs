using UnityEngine;

/// <summary>
/// Static, so the items the player owns are shared by every script and scene.
/// </summary>
public class ItemsManager : MonoBehaviour {
	public static bool[] items = new bool[2];
}
