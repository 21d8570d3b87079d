using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: builds the scenes and plays the game from typed commands, one a line, until
/// quit, the end of input or Application.Quit.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.LoadScene(args.Length > 0 ? args[0] : "MainMenu");
		Engine.Step();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			try { Run(words); }
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine("? " + e.Message); }
		}
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "wait": Engine.Run(Number(w[1])); break;
			case "press": Input.Press(w[1]); Engine.Step(); break;
			case "hold": Input.Hold(w[1]); break;
			case "release": Input.Release(w[1]); break;
			case "axis": Input.SetAxis(w[1], Number(w[2])); break;
			case "move": Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
			case "aim": GameObject.FindGameObjectsWithTag("MainCamera")[0].transform.LookAt(new Vector3(Number(w[1]), Number(w[2]), Number(w[3]))); break;
			case "click": Click(Find(w[1]), w[2], w.Length > 3 ? w[3] : null); Engine.Step(); break;
			case "load": Application.LoadLevel(w[1]); Engine.Step(); break;
			case "screen": foreach (string s in Engine.Screen()) Console.WriteLine(s); break;
			case "show": Show(Find(w[1])); break;
			default: throw new ArgumentException("unknown command " + w[0]);
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		return Engine.Objects.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object named " + name);
	}

	// What a UI button does: calls a public method of a script on the object, with an int, string
	// or object argument.
	static void Click(GameObject target, string method, string arg)
	{
		foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
		{
			MethodInfo m = script.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (m == null) continue;
			Type type = arg == null ? null : m.GetParameters()[0].ParameterType;
			object value = type == typeof(int) ? int.Parse(arg) : type == typeof(GameObject) ? Find(arg) : (object)arg;
			try { m.Invoke(script, arg == null ? new object[0] : new[] { value }); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
			return;
		}
		throw new ArgumentException("no script on " + target.name + " has " + method);
	}

	static void Show(GameObject g)
	{
		Console.WriteLine(g.name + " at " + g.transform.position + " facing " + g.transform.forward + ", parent "
			+ (g.transform.parent == null ? "none" : g.transform.parent.name) + (g.activeInHierarchy ? ", active" : ", inactive"));
		foreach (Component c in g.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			IEnumerable<string> fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				.Select(f => f.Name + "=" + Format(f.GetValue(c)));
			IEnumerable<string> properties = c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
				.Select(p => p.Name + "=" + Format(p.GetValue(c)));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields.Concat(properties)));
		}
	}

	static string Format(object value)
	{
		if (value is UnityEngine.Object o) return o == null ? "null" : o.name;
		if (value is string s) return "\"" + s.Replace("\n", "\\n") + "\"";
		if (value is IEnumerable list) return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
		return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
