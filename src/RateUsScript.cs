using UnityEngine;

public class RateUsScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Private and with no caller in this class, so it only runs when invoked by name, such as
	/// through a message.
	/// </summary>
	void LaunchWebPage()
	{
			// The app id in the query string is left as written, so the page it opens depends on
			// that text.
			Application.OpenURL("http://www.windowsphone.com/s?appid=YOUR_APP_ID");
	}
}
