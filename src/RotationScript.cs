/*
 * Each frame, reads the horizontal axis of the virtual joystick registered under "rotate" and
 * spins the assigned cube about its vertical axis, scaled by frame time and turnSpeed; nothing
 * happens without a cube or while the axis is exactly 0.
 */
using UnityEngine;

public class RotationScript : MonoBehaviour 
{
    public GameObject cube;
    public int turnSpeed = 65;
    
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (cube)
        {
            VCAnalogJoystickBase vcajb = VCAnalogJoystickBase.GetInstance("rotate"); // the name of the handleobject
            if (vcajb.AxisX != 0) 
            {
                cube.transform.Rotate(0, Time.deltaTime * vcajb.AxisX * turnSpeed, 0);
            
               // turnSpeed is chosen after the rotation, so it applies from the next frame: AxisX
               // 0.5 turns by 0.5 × 65 × deltaTime now, then by 0.5 × 100 × deltaTime afterwards,
               // while a magnitude of 0.4 or less gives 65.
               if (vcajb.AxisX >= -0.4 && vcajb.AxisX <= 0.4)
               {
                   turnSpeed = 65;
                   Debug.Log(turnSpeed);
               }
               else if (vcajb.AxisX < -0.4 || vcajb.AxisX > 0.4)
               {
                   turnSpeed = 100;
                   Debug.Log(turnSpeed);
               }
            }
        }
	}
   
}
