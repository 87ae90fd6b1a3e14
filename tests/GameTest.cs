using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a cleared engine with the start's scenes, and plays through the start's
/// commands or the engine's host API.
/// </summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		Restart ();
	}

	protected static void Restart ()
	{
		Host.Clear ();
		Scenes.Register ();
	}

	protected static void Do (params string[] commands)
	{
		foreach (string command in commands)
			Program.Do (command);
	}

	protected static T Find<T> (string name) where T : Component { return GameObject.Find (name).GetComponent<T> (); }

	protected static int Count (string line) { return Host.log.Count (l => l == line); }

	/// <summary>Right-half taps, one every 0.1 s (a frame, then 4 more).</summary>
	protected static void Tap (int times)
	{
		for (int i = 0; i < times; i++)
			Do ("touch 600 200", "wait 0.08");
	}

	/// <summary>Keeps tapping until the runner passes a PointHurdle and a hurdle is placed.</summary>
	protected static GameObject RunToHurdle ()
	{
		HurdleController pool = Find<HurdleController> ("HurdleController");
		for (int frame = 0; !pool.listHurdle.Any (h => h.activeSelf); frame++) {
			if (frame % 4 == 0)
				Host.Touch (600, 200);
			Host.Frame ();
		}
		return pool.listHurdle.First (h => h.activeSelf);
	}
}
