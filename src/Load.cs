using UnityEngine;

/// <summary>
/// Reads back what the Save_* scripts and GamePurchasedScript wrote with PlayerPrefs.SetInt under the
/// same key; a key never saved reads 0.
/// </summary>
public class Load
{
	public static int LoadInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
}
