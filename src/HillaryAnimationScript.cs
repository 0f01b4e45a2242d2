/*
 * Each frame, reads the PlayMaker global Int_HillaryMove and cross-fades the legacy Animation to
 * RunningIdle for 1 or to StandingIdle for 0; any other value leaves the current clip playing.
 */
using UnityEngine;

public class HillaryAnimationScript : MonoBehaviour
{
	private void Start()
	{
	}
	
	private void Update()
	{
		this.Int_HillaryMove = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HillaryMove").Value;

		if (this.Int_HillaryMove == 1)
		{
			animation.CrossFade("RunningIdle");
		}
		else if (this.Int_HillaryMove == 0)
		{
			animation.CrossFade("StandingIdle");
		}
	}
	
	private int Int_HillaryMove;
}
