/*
 * Adds a SetActive extension on GameObject that passes the flag on to the object's own SetActive.
 */
using UnityEngine;

public static class GameObjectExtensions
{
		public static void SetActive(this GameObject go, bool isActive)
		{
			go.SetActive(isActive);
		}
}
