using UnityEngine;

public class StopListening : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Time.timeScale== 0){
			// Pause keeps the playback position, so the sound resumes where it stopped once
			// timeScale is nonzero.
			audio.Pause();
		}
		else if(!audio.isPlaying){
			audio.Play();
		}
	}
}
