// Stand-in for the Standard Assets cross-platform input manager: reads the engine's input axes.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static float GetAxis(string name) { return Input.GetAxis(name); }
	}
}
