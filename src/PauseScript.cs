/*
 * Pause toggle. The 0 key flips paused, and OnGUI sets Time.timeScale to match, drawing a box with
 * a resume button while paused.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

	public Texture2D resume;
	public bool paused=true;
	private int buttonWidth=100;
	private int buttonHeight=60;


	void Awake(){
		
	}

	// Use this for initialization
	void Start () {
		// Starts paused, so the game stays frozen until the resume button or the key is used.
		paused=true;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyUp(KeyCode.Alpha0)){
		paused= !paused;
		}
	}
	void OnGUI(){
		if(!paused){
			Time.timeScale=1;
		}
	else if(paused){
			Time.timeScale=0;
			GUI.Box (new Rect (Screen.width / 2, Screen.height / 2, 300, 300), string.Empty);
			if (GUI.Button(new Rect(Screen.width / 2 + 50 , Screen.height / 2 + 50, buttonWidth, buttonHeight), resume)){
				paused =false;

				}
		}
	}
}
