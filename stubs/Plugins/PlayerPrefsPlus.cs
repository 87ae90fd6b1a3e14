// Replacement for PlayerPrefsPlus: the int calls, handed on to PlayerPrefs.
using UnityEngine;

public class PlayerPrefsPlus
{
	public static int GetInt (string key) { return PlayerPrefs.GetInt (key, 0); }
	public static void SetInt (string key, int value) { PlayerPrefs.SetInt (key, value); }
}
