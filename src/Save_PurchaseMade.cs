/*
 * Persists one integer: SaveRecentPurchase copies the PlayMaker global
 * Int_PurchaseMadePointCounter into PlayerPrefs under the same key and flushes to disk, and
 * LoadRecentPurchase reads it back through Load.LoadInt into that global.
 */
using UnityEngine;

public class Save_PurchaseMade : MonoBehaviour 
{
    int Int_PurchaseMadePointCounter;
 
    
   
    void SaveRecentPurchase()
    {
        Int_PurchaseMadePointCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PurchaseMadePointCounter").Value;
        
        PlayerPrefs.SetInt("Int_PurchaseMadePointCounter", Int_PurchaseMadePointCounter);
        PlayerPrefs.Save();

        Debug.Log("PurchaseMade");
    }

    void LoadRecentPurchase()
    {
        Int_PurchaseMadePointCounter = Load.LoadInt("Int_PurchaseMadePointCounter");
        
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PurchaseMadePointCounter").Value = Int_PurchaseMadePointCounter;
        Debug.Log("purchase Loaded");
    }
	
}
