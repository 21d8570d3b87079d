using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's scenes and plays them through the engine's frame loop and input.
/// </summary>
public abstract class Game
{
	static Game() { Scenes.Register(); }

	/// <summary>What the scripts printed since the scene was loaded.</summary>
	protected static StringWriter Log;

	/// <summary>Resets the engine and the scripts' shared static values, loads the scene and runs its first frame.</summary>
	protected static void Load(string scene)
	{
		Engine.Reset();
		KeepTrack.Health = 100; KeepTrack.attackValues = 1; KeepTrack.Money = 50; KeepTrack.Exp = 0;
		KeepTrack.Level = 1; KeepTrack.Rep = 0; KeepTrack.activeQuest = false; KeepTrack.Control = null;
		KeepTrackShip.Health = 5000; KeepTrackShip.Money = 0;
		Grapple.Kills = 0;
		Pause.isPaused = false;
		ItemsManager.items = new bool[2];
		UnityEngine.Random.InitState(1);
		Console.SetOut(Log = new StringWriter());
		Application.LoadLevel(scene);
		Engine.Step();
		Engine.Step();
	}

	protected static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(g => g.name == name); }
	protected static int Count(string name) { return Engine.Objects.Count(g => g.name == name); }
	protected static T Get<T>(string name) { return Find(name).GetComponent<T>(); }
	protected static string Shown(string name) { return Get<Text>(name).text; }
	protected static Vector3 At(string name) { return Find(name).transform.position; }
	protected static void Move(string name, float x, float y, float z) { Find(name).transform.position = new Vector3(x, y, z); }
	protected static void Aim(float x, float y, float z) { Find("MainCamera").transform.LookAt(new Vector3(x, y, z)); }
	protected static void Wait(float seconds) { Engine.Run(seconds); }
	protected static void Press(string name) { Input.Press(name); Engine.Step(); }

	/// <summary>The first bird, held still so that it can be put where a test needs it.</summary>
	protected static GameObject StillBird(float x, float y, float z)
	{
		Get<BaddyAI>("Bird(Clone)").speed = 0;
		Move("Bird(Clone)", x, y, z);
		return Find("Bird(Clone)");
	}

	protected static void Near(Vector3 expected, Vector3 actual, float within = 0.01f)
	{
		Assert.True(Vector3.Distance(expected, actual) < within, "expected " + expected + ", got " + actual);
	}
}
