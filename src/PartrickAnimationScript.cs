using UnityEngine;

public class PartrickAnimationScript : MonoBehaviour {

private int Int_PatrickMove;

	// Use this for initialization
	void Start () {



 		
	}
	
	// Update is called once per frame
	void Update () {

  // Only the values 0 and 1 change the clip. Any other value leaves the current animation playing.
  Int_PatrickMove = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PatrickMove").Value; 	

if(Int_PatrickMove==1){
			gameObject.animation.CrossFade("rifle_run_1");

}
else if (Int_PatrickMove==0){
			gameObject.animation.CrossFade("RifleAimingIdle");

}
	}

	}
