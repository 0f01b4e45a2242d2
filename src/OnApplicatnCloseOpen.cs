/*
 * Mirrors window focus into the static Int_focus and the PlayMaker global of the same name: 0
 * while focused, 1 when focus is lost.
 */
using UnityEngine;

public class OnApplicatnCloseOpen : MonoBehaviour {

public bool focus;
public static int Int_focus;
public float timer;

	// Use this for initialization
	void Start () {
	
	}
	


void OnApplicationFocus (bool focusStatus) {
	
	if(focusStatus == true){
		Int_focus=0;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_focus").Value=Int_focus;
	
	}	else{
			Int_focus=1;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_focus").Value=Int_focus;
		
		}
}


}
