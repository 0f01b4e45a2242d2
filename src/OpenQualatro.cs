/*
 * LaunchWebPage opens a fixed website in the system browser when called.
 */
using UnityEngine;

public class OpenQualatro : MonoBehaviour {

	void LaunchWebPage () {
		Application.OpenURL ("https://www.studio.example");
	}
}
