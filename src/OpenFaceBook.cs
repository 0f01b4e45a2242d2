/*
 * LaunchWebPage opens a fixed social page in the system browser when called.
 */
using UnityEngine;

public class OpenFaceBook : MonoBehaviour {

	void LaunchWebPage () {
		Application.OpenURL ("https://facebook.com/examplestudio");
	}
}
