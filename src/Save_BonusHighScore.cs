/*
 * Moves two bonus-mode high-score integers between PlayMaker global variables and PlayerPrefs,
 * using one name as both the global name and the PlayerPrefs key. SaveBonusHighScore reads the
 * globals, writes them and flushes to disk. LoadBonusHighScore reads the keys through Load.LoadInt
 * and assigns the results back to the globals. The fields only hold a value between those two
 * steps.
 */
using UnityEngine;

public class Save_BonusHighScore : MonoBehaviour 
{
    int Int_TotalZombieKillsBonusHighScore;
    int Int_TotalPointsBonusHighScore;


    void SaveBonusHighScore()
    {
        Int_TotalZombieKillsBonusHighScore = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalZombieKillsBonusHighScore").Value;
        Int_TotalPointsBonusHighScore = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalPointsBonusHighScore").Value;

        PlayerPrefs.SetInt("Int_TotalZombieKillsBonusHighScore", Int_TotalZombieKillsBonusHighScore);
        PlayerPrefs.SetInt("Int_TotalPointsBonusHighScore", Int_TotalPointsBonusHighScore);

        // Save writes to disk now; without it the values reach disk only when Unity writes
        // PlayerPrefs on quit, so a crash could lose them.
        PlayerPrefs.Save();

       Debug.Log("HighScore Zombie Kills " + Int_TotalZombieKillsBonusHighScore);
       
    }

    void LoadBonusHighScore()
    {
        // Keys that were never saved read 0 through Load.LoadInt.
        Int_TotalZombieKillsBonusHighScore = Load.LoadInt("Int_TotalZombieKillsBonusHighScore");
        Int_TotalPointsBonusHighScore = Load.LoadInt("Int_TotalPointsBonusHighScore");
        
        // Both reads finish before either global is assigned.
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalZombieKillsBonusHighScore").Value = Int_TotalZombieKillsBonusHighScore;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalPointsBonusHighScore").Value = Int_TotalPointsBonusHighScore; 

      
       Debug.Log("HighScore Zombie Kills " + Int_TotalZombieKillsBonusHighScore);
    }
}
