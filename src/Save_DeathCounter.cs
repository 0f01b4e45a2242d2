/*
 * Persists one death count: SaveDeathCounter copies the PlayMaker global Int_TotalDeaths into
 * PlayerPrefs under the same key and flushes, and LoadDeathCounter reads it back through
 * Load.LoadInt into that global.
 */
using UnityEngine;

public class Save_DeathCounter : MonoBehaviour 
{
    int Int_TotalDeaths = 0;



    void SaveDeathCounter()
    {
         Int_TotalDeaths = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalDeaths").Value;

        

        PlayerPrefs.SetInt("Int_TotalDeaths", Int_TotalDeaths);

        PlayerPrefs.Save();

        Debug.Log("death saved " + Int_TotalDeaths);
       
    }

    void LoadDeathCounter()
    {
        Int_TotalDeaths = Load.LoadInt("Int_TotalDeaths");

        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalDeaths").Value = Int_TotalDeaths;

        Debug.Log("death loaded " + Int_TotalDeaths);
    }
}
