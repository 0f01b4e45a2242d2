/*
 * LaunchWebPage opens a fixed social page in the system browser when called.
 */
using UnityEngine;

public class OpenTwitter : MonoBehaviour {

	void LaunchWebPage () {
		Application.OpenURL ("https://twitter.com/examplestudio");
	}
}
