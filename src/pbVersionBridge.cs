/*
 * Returns fixed answers: major version 0, not Pro, and static batching on for any object;
 * SetActive is passed on to the GameObject.
 */
using UnityEngine;

public class pbVersionBridge
{
	public static int GetMajorVersion() { return 0; }
	public static bool IsPro() { return false; }

	public static bool StaticBatchingEnabled(GameObject go)
	{
		return true;
	}
	
	public static void SetActive(GameObject go, bool isActive)
	{
		go.SetActive(isActive);
	}
}
