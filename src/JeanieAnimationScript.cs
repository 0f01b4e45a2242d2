/*
 * Each frame, reads the PlayMaker global Int_JeanieMove and cross-fades the legacy Animation to
 * JeannieRunning for 1 or to JeannieIdle for 0; any other value leaves the current clip playing.
 */
using UnityEngine;

public class JeanieAnimationScript : MonoBehaviour
{
	private void Start()
	{
	}
	
	private void Update()
	{
		this.Int_JeanieMove = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_JeanieMove").Value;
		
		if (this.Int_JeanieMove == 1)
		{
			animation.CrossFade("JeannieRunning");
		}
		else if (this.Int_JeanieMove == 0)
		{
			animation.CrossFade("JeannieIdle");
		}
	}
	
	private int Int_JeanieMove;
}
