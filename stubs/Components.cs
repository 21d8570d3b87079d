// Stand-in for the Unity engine (UnityEngine), not Unity's code: the camera, sound, animation and
// line components, holding what the scripts set so the host can show it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public int pixelWidth = 1920, pixelHeight = 1080;
		public float fieldOfView = 60;

		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
			Vector3 local = new Vector3((2 * position.x / pixelWidth - 1) * tan * pixelWidth / pixelHeight, (2 * position.y / pixelHeight - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class AudioClip : Object
	{
		public readonly float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		double startedAt = -1;
		public void Play() { startedAt = Engine.realTime; }
		public bool isPlaying { get { return clip != null && startedAt >= 0 && Engine.realTime - startedAt < clip.length; } }
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public readonly List<string> triggers = new List<string>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class LineRenderer : Behaviour
	{
		public Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class Material : Object { }
}
