/*
 * Copies the PlayMaker global integer Int_GamePurchased into PlayerPrefs under the same key, and
 * loads it back, so the purchase flag is kept between sessions.
 */
using UnityEngine;

public class GamePurchasedScript : MonoBehaviour
{
	private void SaveGamePurchased()
	{
		this.Int_GamePurchased = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_GamePurchased").Value;
		PlayerPrefs.SetInt("Int_GamePurchased", this.Int_GamePurchased);
		// Writes PlayerPrefs to disk immediately instead of waiting for the application to quit.
		PlayerPrefs.Save();
		Debug.Log("PurchaseMade");
	}
	
	private void LoadGamePurchase()
	{
		this.Int_GamePurchased = Load.LoadInt("Int_GamePurchased");
		// The loaded value is pushed into the PlayMaker global so that the state machines can read
		// it.
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_GamePurchased").Value = this.Int_GamePurchased;
		Debug.Log("purchase Loaded");
	}
	
	private int Int_GamePurchased;
}
