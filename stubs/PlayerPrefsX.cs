// A small replacement for the PlayerPrefsX helper library: bools saved through PlayerPrefs as 1 or 0.
using UnityEngine;

public class PlayerPrefsX
{
	/// <summary>False where nothing is saved.</summary>
	public static bool GetBool(string name)
	{
		return PlayerPrefs.GetInt(name) == 1;
	}

	public static void SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
	}
}
