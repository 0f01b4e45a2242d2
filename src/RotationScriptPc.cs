/*
 * Each frame, reads the PlayMaker global Int_GameLoadingStopMovement and, only while it equals 1,
 * yaws this object by horizontal mouse movement at 350 degrees per unit of axis per second; any
 * other value blocks turning and logs instead.
 */
using UnityEngine;

public class RotationScriptPc : MonoBehaviour 
{

    int Int_GameLoadingStopMovement;
    float RotationSpeed = 350;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        Int_GameLoadingStopMovement = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_GameLoadingStopMovement").Value;


        if (Int_GameLoadingStopMovement == 1)
        {
            transform.Rotate(0, Input.GetAxis("Mouse X") * RotationSpeed * Time.deltaTime, 0,Space.Self);

 
            Debug.Log("pc turning at 65");
        }
        else
        {
            Debug.Log("game loading and cant move yet");
        
        }
     
	}
    
}
