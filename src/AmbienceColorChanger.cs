/*
 * Saves the scene's ambient light in Start so that Blackout can set it to black and PowerOn can
 * put the saved color back.
 */
using UnityEngine;

public class AmbienceColorChanger : MonoBehaviour
{
	
	private void Start()
	{
		this.lastColor = RenderSettings.ambientLight;
	}
	
	private void Update()
	{
	}
	
	private void Blackout()
	{
		RenderSettings.ambientLight = Color.black;
	}
	
	private void PowerOn()
	{
		// This restores the color captured in Start, so it relies on Start having run first.
		RenderSettings.ambientLight = this.lastColor;
	}
	
	private Color lastColor;
}
