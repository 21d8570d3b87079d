// Stand-in for the Standard Assets third-person character script that moves the player: the game's
// Health script only fetches it and disables it on death, so it holds no behaviour of its own.
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
	public class MyThirdPersonCharacter : MonoBehaviour { }
}
