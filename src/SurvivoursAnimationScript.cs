/*
 * Each frame, reads the PlayMaker global Int_SurvivoursMove and cross-fades this object's legacy
 * Animation to "RunningIdle" when it is 1 or to "StandingIdle" when it is 0; any other value
 * leaves the current animation unchanged.
 */
using UnityEngine;

public class SurvivoursAnimationScript : MonoBehaviour 
{

    int Int_SurvivoursMove;
   
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
           
       

            Int_SurvivoursMove = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SurvivoursMove").Value;
    
        if (Int_SurvivoursMove == 1)
        {
            animation.CrossFade("RunningIdle");
        }
        else if (Int_SurvivoursMove == 0)
        {
            animation.CrossFade("StandingIdle");
        }
      
      
	}
}
