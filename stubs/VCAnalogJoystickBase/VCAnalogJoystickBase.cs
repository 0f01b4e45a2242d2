// Stand-in for the touch-controls plug-in's analog joystick, which no registry serves: the joystick on
// its handle object, whose sideways deflection the host sets in place of a finger.
using UnityEngine;

public class VCAnalogJoystickBase : MonoBehaviour
{
	/// <summary>
	/// The stick's sideways deflection, -1 to 1.
	/// </summary>
	public float AxisX;

	/// <summary>
	/// The joystick on the object of that name, null when there is none.
	/// </summary>
	public static VCAnalogJoystickBase GetInstance(string name)
	{
		GameObject handle = Host.scene.Find(go => go.name == name && go.activeSelf);
		return handle ? handle.GetComponent<VCAnalogJoystickBase>() : null;
	}
}
