using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: does Unity's part as host. Builds the scenes, loads the first, then reads commands
/// from standard input, one a line, and runs frames.
/// </summary>
public static class Program
{
	static void Main ()
	{
		Scenes.Register ();
		Host.Load (0);
		Host.Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Do (line);
	}

	static float Number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	static GameController Controller () { return GameObject.Find ("GameController").GetComponent<GameController> (); }

	/// <summary>Runs one command; an unknown command or object prints one line.</summary>
	public static void Do (string line)
	{
		string[] w = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w.Length == 0 ? "" : w [0]) {
			case "": break;
			case "wait": Host.Run (Number (w [1])); break;
			case "touch": Host.Touch (Number (w [1]), Number (w [2])); Host.Frame (); break;
			case "key": Host.Key ((KeyCode)Enum.Parse (typeof(KeyCode), w [1]), true); break;
			case "release": Host.Key ((KeyCode)Enum.Parse (typeof(KeyCode), w [1]), false); break;
			case "pause": Controller ().pause = true; Host.Frame (); break;
			case "resume": Controller ().pause = false; Host.Frame (); break;
			case "reset": Controller ().reset = true; Host.Frame (); Host.Frame (); break;
			case "call": Call (w [1], w [2], w.Skip (3).ToArray ()); break;
			case "scene": Host.Load (w [1]); Host.Frame (); break;
			case "show": Show (); break;
			default: Console.WriteLine ("unknown command: " + line); break;
			}
		} catch (Exception e) {
			Console.WriteLine ("cannot do \"" + line + "\": " + (e.InnerException ?? e).Message);
		}
	}

	/// <summary>What an NGUI button's OnClick does: a public method of a component on the object.</summary>
	static void Call (string objectName, string method, string[] args)
	{
		GameObject g = GameObject.Find (objectName);
		if (g == null) {
			Console.WriteLine ("no object " + objectName);
			return;
		}
		foreach (Component c in g.GetComponents<Component> ())
			foreach (MethodInfo m in c.GetType ().GetMethods ())
				if (m.Name == method && m.GetParameters ().Length == args.Length) {
					m.Invoke (c, m.GetParameters ().Select ((p, i) => Argument (p.ParameterType, args [i])).ToArray ());
					return;
				}
		Console.WriteLine ("no method " + method + " on " + objectName);
	}

	static object Argument (Type type, string s)
	{
		if (type == typeof(string[]))
			return s.Split (',');
		if (type == typeof(Dictionary<string, object>))
			return s.Split (',').Select (pair => pair.Split ('=')).ToDictionary (pair => pair [0], pair => (object)pair [1]);
		if (type == typeof(Transform))
			return GameObject.Find (s).transform;
		return Convert.ChangeType (s, type, CultureInfo.InvariantCulture);
	}

	/// <summary>Prints what the screen shows.</summary>
	static void Show ()
	{
		Console.WriteLine ("scene " + Host.loadedLevelName + ", time scale " + Time.timeScale);
		GameObject game = GameObject.Find ("GameController");
		if (game == null)
			return;
		var level = game.GetComponent<LevelController> ();
		var score = game.GetComponent<ScoreController> ();
		Console.WriteLine ("state " + game.GetComponent<GameController> ().currentStates + ", metres \"" + level.showMet.text
			+ "\", health " + level.Heath.fillAmount.ToString ("0.000", CultureInfo.InvariantCulture)
			+ ", score \"" + score.Score.text + "\", best \"" + score.Best.text + "\", new best " + (score.newScore.enabled ? "shown" : "hidden"));
		Console.WriteLine ("pause dialog " + (GameObject.Find ("Dialog_Pause").transform.position.y == 0 ? "in" : "out")
			+ ", game over dialog " + (GameObject.Find ("Dialog_GameOver").transform.position.y == 0 ? "in" : "out"));
		GameObject player = GameObject.Find ("Player");
		var anim = player.GetComponent<Animator> ();
		Console.WriteLine ("runner at " + player.transform.position + ", run " + anim.GetBool ("run") + ", jump " + anim.GetBool ("jump") + ", speed " + anim.speed);
	}
}
