/*
 * Saves and restores campaign progress as twenty integers: points, kills, health items, weapon
 * ownership, equipped flags, ammo counts and a level marker. Each value uses one name as both its
 * PlayMaker global and its PlayerPrefs key. The private fields only carry a value between the two
 * stores during a call. SaveGameProgress reads every global, writes every key and flushes once.
 * LoadGameProgress reads every key through Load.LoadInt and assigns each result back to its global
 * unchanged.
 */
using UnityEngine;

public class Save_GeneralCampaign : MonoBehaviour 
{
    /// <summary>
    /// Each field matches a key string that appears four times: the global read, SetInt, LoadInt
    /// and the global write. All four must match, spelling included, or a value is saved under one
    /// name and loaded from a different one that was never written.
    /// </summary>
    int Int_TotalPoints;
    int Int_TotalZombiesKilled;
    int Int_HealthProducerPurcahsed;
 
    int Int_PointCounter;
    int Int_HealthCounter;
    int Int_HealthMedCounter;
    int Int_GameCompletedOnce;
    int Int_KnifeEquiped;
    int Int_ShotgunEquiped;
    int Int_RifleEquiped;
    int Int_PistolEquiped;
    int Int_ShotgunPurcahsed;
    int Int_ShotgunBulletMagCount;
    int Int_ShotgunBulletLoadedCount;
    int Int_RiflePurcahsed;
    int Int_RifleBulletMagCount;
    int Int_RifleBulletLoadedCount;
    int Int_PistolBulletMagCount;
    int Int_PistolBulletLoadedCount;
    int Int_LevelChecker;
   

    /// <summary>
    /// Reads all twenty globals first, then writes all twenty keys, then calls PlayerPrefs.Save
    /// once. The disk flush happens only after the whole set is staged, not once per value.
    /// </summary>
    void SaveGameProgress()
    {
        // Each read must name an existing global integer; the value is copied into its field as it
        // is at this moment, so a global changed later in the frame is not saved.
        Int_HealthProducerPurcahsed = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthProducerPurcahsed").Value;
        Int_LevelChecker = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_LevelChecker").Value;
        Int_TotalPoints = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalPoints").Value;
        Int_TotalZombiesKilled = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalZombiesKilled").Value;
        Int_PointCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PointCounter").Value;
        Int_HealthCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthCounter").Value;
        Int_HealthMedCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthMedCounter").Value;
        Int_GameCompletedOnce = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_GameCompletedOnce").Value;
        Int_KnifeEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_KnifeEquiped").Value;
        Int_ShotgunEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunEquiped").Value;
        Int_RifleEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleEquiped").Value;
        Int_PistolEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolEquiped").Value;
        Int_ShotgunPurcahsed = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunPurcahsed").Value;
        Int_ShotgunBulletMagCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunBulletMagCount").Value;
        Int_ShotgunBulletLoadedCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunBulletLoadedCount").Value;
        Int_RiflePurcahsed = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RiflePurcahsed").Value;
        Int_RifleBulletMagCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleBulletMagCount").Value;
        Int_RifleBulletLoadedCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleBulletLoadedCount").Value;
        Int_PistolBulletMagCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolBulletMagCount").Value;
        Int_PistolBulletLoadedCount = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolBulletLoadedCount").Value;

        
        // Adding a value takes a field, a read and a SetInt here, plus a LoadInt and a global
        // write in LoadGameProgress. If the LoadGameProgress half is left out, the value is saved
        // but never restored.
        PlayerPrefs.SetInt("Int_HealthProducerPurcahsed", Int_HealthProducerPurcahsed);
        PlayerPrefs.SetInt("Int_LevelChecker", Int_LevelChecker);
        PlayerPrefs.SetInt("Int_TotalPoints", Int_TotalPoints);
        PlayerPrefs.SetInt("Int_TotalZombiesKilled", Int_TotalZombiesKilled);
        PlayerPrefs.SetInt("Int_PointCounter", Int_PointCounter);
        PlayerPrefs.SetInt("Int_HealthCounter", Int_HealthCounter);
        PlayerPrefs.SetInt("Int_HealthMedCounter", Int_HealthMedCounter);
        PlayerPrefs.SetInt("Int_GameCompletedOnce", Int_GameCompletedOnce);
        PlayerPrefs.SetInt("Int_KnifeEquiped", Int_KnifeEquiped);
        PlayerPrefs.SetInt("Int_ShotgunEquiped", Int_ShotgunEquiped);
        PlayerPrefs.SetInt("Int_RifleEquiped", Int_RifleEquiped);
        PlayerPrefs.SetInt("Int_PistolEquiped", Int_PistolEquiped);
        PlayerPrefs.SetInt("Int_ShotgunPurcahsed", Int_ShotgunPurcahsed);
        PlayerPrefs.SetInt("Int_ShotgunBulletMagCount", Int_ShotgunBulletMagCount);
        PlayerPrefs.SetInt("Int_ShotgunBulletLoadedCount", Int_ShotgunBulletLoadedCount);
        PlayerPrefs.SetInt("Int_RiflePurcahsed", Int_RiflePurcahsed);
        PlayerPrefs.SetInt("Int_RifleBulletMagCount", Int_RifleBulletMagCount);
        PlayerPrefs.SetInt("Int_RifleBulletLoadedCount", Int_RifleBulletLoadedCount);
        PlayerPrefs.SetInt("Int_PistolBulletMagCount", Int_PistolBulletMagCount);
        PlayerPrefs.SetInt("Int_PistolBulletLoadedCount", Int_PistolBulletLoadedCount);
       
        // Save writes immediately; without it the values reach disk only when Unity writes
        // PlayerPrefs on quit, so a crash could lose progress.
        PlayerPrefs.Save();

        Debug.Log("Progress Save");
       
    }

    /// <summary>
    /// Unlike Save_NotChangeable.LoadGame, nothing is reset between reading and writing. Each of
    /// the twenty stored values returns to its global as it was saved; for example, a saved
    /// Int_TotalPoints of 1200 sets the global back to 1200.
    /// </summary>
    void LoadGameProgress()
    {
        // All twenty keys are read into fields first, and the globals are only touched in the
        // block that follows.
        Int_HealthProducerPurcahsed = Load.LoadInt("Int_HealthProducerPurcahsed");
        Int_LevelChecker = Load.LoadInt("Int_LevelChecker");
        Int_TotalPoints = Load.LoadInt("Int_TotalPoints");
        Int_TotalZombiesKilled = Load.LoadInt("Int_TotalZombiesKilled");
        Int_PointCounter = Load.LoadInt("Int_PointCounter");
        Int_HealthCounter = Load.LoadInt("Int_HealthCounter");
        Int_HealthMedCounter = Load.LoadInt("Int_HealthMedCounter");
        Int_GameCompletedOnce = Load.LoadInt("Int_GameCompletedOnce");
        Int_KnifeEquiped = Load.LoadInt("Int_KnifeEquiped");
        Int_ShotgunEquiped = Load.LoadInt("Int_ShotgunEquiped");
        Int_RifleEquiped = Load.LoadInt("Int_RifleEquiped");
        Int_PistolEquiped = Load.LoadInt("Int_PistolEquiped");
        Int_ShotgunPurcahsed = Load.LoadInt("Int_ShotgunPurcahsed");
        Int_ShotgunBulletMagCount = Load.LoadInt("Int_ShotgunBulletMagCount");
        Int_ShotgunBulletLoadedCount = Load.LoadInt("Int_ShotgunBulletLoadedCount");
        Int_RiflePurcahsed = Load.LoadInt("Int_RiflePurcahsed");
        Int_RifleBulletMagCount = Load.LoadInt("Int_RifleBulletMagCount");
        Int_RifleBulletLoadedCount = Load.LoadInt("Int_RifleBulletLoadedCount");
        Int_PistolBulletMagCount = Load.LoadInt("Int_PistolBulletMagCount");
        Int_PistolBulletLoadedCount = Load.LoadInt("Int_PistolBulletLoadedCount");
     
       

         
         // Globals are assigned only after all twenty reads, so an exception in any LoadInt call
         // stops the method before any global has changed.
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthProducerPurcahsed").Value = Int_HealthProducerPurcahsed;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_LevelChecker").Value = Int_LevelChecker;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalPoints").Value = Int_TotalPoints;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TotalZombiesKilled").Value = Int_TotalZombiesKilled;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PointCounter").Value = Int_PointCounter;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthCounter").Value = Int_HealthCounter;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_HealthMedCounter").Value = Int_HealthMedCounter;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_GameCompletedOnce").Value = Int_GameCompletedOnce;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_KnifeEquiped").Value = Int_KnifeEquiped;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunEquiped").Value = Int_ShotgunEquiped;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleEquiped").Value = Int_RifleEquiped;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolEquiped").Value = Int_PistolEquiped;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunPurcahsed").Value = Int_ShotgunPurcahsed;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunBulletMagCount").Value = Int_ShotgunBulletMagCount;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunBulletLoadedCount").Value = Int_ShotgunBulletLoadedCount;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RiflePurcahsed").Value = Int_RiflePurcahsed;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleBulletMagCount").Value = Int_RifleBulletMagCount;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleBulletLoadedCount").Value = Int_RifleBulletLoadedCount;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolBulletMagCount").Value = Int_PistolBulletMagCount;
         PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolBulletLoadedCount").Value = Int_PistolBulletLoadedCount;
         // The log runs only after the last global is assigned, so seeing it means the full set
         // was restored.
         Debug.Log("Progress Loaded");
    }
}
