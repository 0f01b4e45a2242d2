using UnityEngine;

public class MuteAudio : MonoBehaviour {

	public GameObject emptyPauseScript;
	private PauseScript pauseScript;

	// Use this for initialization
	void Start () {

		// emptyPauseScript must carry a PauseScript. Volume follows its paused flag every frame.
		pauseScript = emptyPauseScript.GetComponent<PauseScript>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(pauseScript.paused){
			AudioListener.volume = 0.0f;
		}
		else if(!pauseScript.paused){
			AudioListener.volume=1.0f;
		}
	}
}
