// Stand-in for Unity's UI (UnityEngine.UI), not Unity's code: a text and a slider that hold their values.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Slider : Behaviour
	{
		float current;
		// Kept within 0..1, as Unity's slider does with its default range.
		public float value { get { return current; } set { current = Math.Clamp(value, 0f, 1f); } }
	}
}
