/*
 * Stores twenty-three integers covering level state, pickups, spawning, ads and purchase status.
 * SaveGame copies each PlayMaker global into the PlayerPrefs key of the same name and flushes.
 * LoadGame reads every key through Load.LoadInt, but then gives every field a fixed value before
 * assigning the globals. A load therefore sets the globals to defaults whatever was saved: 17 and
 * 4 for the two spawned-killed counters, 1 for Int_TimeScale and Int_ZombieAmountToSpaun, and 0
 * for all the others.
 */
using UnityEngine;

public class Save_NotChangeable : MonoBehaviour 
{
    /// <summary>
    /// Each field carries one value between its same-named global and PlayerPrefs key and holds
    /// nothing useful outside a call.
    /// </summary>
    int Int_ChemicalXObtained;
    int Int_TriggerChecker;
    int Int_SparkPlugFound;
    int Int_RedCardFound;
    int Int_BlueCardFound;
    int Int_PasswordFound;
    int Int_DoorUnlocked;
    int Int_NoPower;
    int Int_LevelComplete;
    int Int_ActivateDeactivateRandomSpauners;
    int Int_DialogHappened;
    int Int_TimeScale;
    int Int_TapJoyPointReadyVariable;
    int Int_TapJoyPointAwardVariable;
    int Int_TapJoyAdReady;
    int InAppTapjoyOpen;
    int Int_InAppPurchaseStatus;
    int Int_ZombieAmountToSpaun;
    int Int_ZombieSpaunedKilledCounter;
    int Int_SpecialZombieSpaunedKilledCounter;
    int Int_InfinityZombieStatus;
    int Int_InfinitySpecialZombieStatus;
    int Animation_PlayerDead;

    /// <summary>
    /// Reads all twenty-three globals, then writes all twenty-three keys, then flushes once. The
    /// stored values are the live ones, even though LoadGame does not use them.
    /// </summary>
    void SaveGame()
    {
        Int_InAppPurchaseStatus = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InAppPurchaseStatus").Value;
        InAppTapjoyOpen = PlayMakerGlobals.Instance.Variables.GetFsmInt("InAppTapjoyOpen").Value;
        Int_TapJoyAdReady = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyAdReady").Value;
        Int_TapJoyPointReadyVariable = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyPointReadyVariable").Value;
        Int_TapJoyPointAwardVariable = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyPointAwardVariable").Value;
        Int_ChemicalXObtained = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ChemicalXObtained").Value;
        Int_TimeScale = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TimeScale").Value;
        Int_DialogHappened = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_DialogHappened").Value;
        Int_NoPower = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_NoPower").Value;
        Int_InfinityZombieStatus = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InfinityZombieStatus").Value;
        Int_InfinitySpecialZombieStatus = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InfinitySpecialZombieStatus").Value;
        Int_TriggerChecker = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TriggerChecker").Value;
        Int_SparkPlugFound = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SparkPlugFound").Value;
        Int_RedCardFound = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RedCardFound").Value;
        Int_BlueCardFound = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_BlueCardFound").Value;
        Int_PasswordFound = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PasswordFound").Value;
        Int_DoorUnlocked = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_DoorUnlocked").Value;
        Int_LevelComplete = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_LevelComplete").Value;
        Int_ActivateDeactivateRandomSpauners = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ActivateDeactivateRandomSpauners").Value;
        Int_ZombieAmountToSpaun = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ZombieAmountToSpaun").Value;
        Int_ZombieSpaunedKilledCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ZombieSpaunedKilledCounter").Value;
        Int_SpecialZombieSpaunedKilledCounter = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SpecialZombieSpaunedKilledCounter").Value;
        Animation_PlayerDead = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_PlayerDead").Value;
    

        // The key order here differs from the field declarations but matches the reads above; only
        // the key names matter, not the order.
        PlayerPrefs.SetInt("Int_InAppPurchaseStatus", Int_InAppPurchaseStatus);
        PlayerPrefs.SetInt("InAppTapjoyOpen", InAppTapjoyOpen);
        PlayerPrefs.SetInt("Int_TapJoyAdReady", Int_TapJoyAdReady);
        PlayerPrefs.SetInt("Int_TapJoyPointReadyVariable", Int_TapJoyPointReadyVariable);
        PlayerPrefs.SetInt("Int_TapJoyPointAwardVariable", Int_TapJoyPointAwardVariable);
        PlayerPrefs.SetInt("Int_ChemicalXObtained", Int_ChemicalXObtained);
        PlayerPrefs.SetInt("Int_TimeScale", Int_TimeScale);
        PlayerPrefs.SetInt("Int_DialogHappened", Int_DialogHappened);
        PlayerPrefs.SetInt("Int_NoPower", Int_NoPower);
        PlayerPrefs.SetInt("Int_InfinityZombieStatus", Int_InfinityZombieStatus);
        PlayerPrefs.SetInt("Int_InfinitySpecialZombieStatus", Int_InfinitySpecialZombieStatus);
        PlayerPrefs.SetInt("Int_TriggerChecker", Int_TriggerChecker);
        PlayerPrefs.SetInt("Int_SparkPlugFound", Int_SparkPlugFound);
        PlayerPrefs.SetInt("Int_RedCardFound", Int_RedCardFound);
        PlayerPrefs.SetInt("Int_BlueCardFound", Int_BlueCardFound);
        PlayerPrefs.SetInt("Int_PasswordFound", Int_PasswordFound);
        PlayerPrefs.SetInt("Int_DoorUnlocked", Int_DoorUnlocked);
        PlayerPrefs.SetInt("Int_LevelComplete", Int_LevelComplete);
        PlayerPrefs.SetInt("Int_ActivateDeactivateRandomSpauners", Int_ActivateDeactivateRandomSpauners);
        PlayerPrefs.SetInt("Int_ZombieAmountToSpaun", Int_ZombieAmountToSpaun);
        PlayerPrefs.SetInt("Int_ZombieSpaunedKilledCounter", Int_ZombieSpaunedKilledCounter);
        PlayerPrefs.SetInt("Int_SpecialZombieSpaunedKilledCounter", Int_SpecialZombieSpaunedKilledCounter);
        PlayerPrefs.SetInt("Animation_PlayerDead", Animation_PlayerDead);


        // Save writes to disk now instead of waiting for Unity's write on quit.
        PlayerPrefs.Save();

        // Only Int_ZombieAmountToSpaun is logged, as a bare number, so the log confirms that one
        // value and not the rest of the set.
        Debug.Log(Int_ZombieAmountToSpaun);
    }

    /// <summary>
    /// Reads every key, then overwrites every field with a constant, then assigns the globals from
    /// the fields.
    /// </summary>
    void LoadGame()
    {
        // These twenty-three reads still run and still need valid keys, but none of their results
        // reaches a global, because each field is assigned again below.
        Int_InAppPurchaseStatus = Load.LoadInt("Int_InAppPurchaseStatus");
        InAppTapjoyOpen = Load.LoadInt("InAppTapjoyOpen");
        Int_TapJoyAdReady = Load.LoadInt("Int_TapJoyAdReady");
        Int_TapJoyPointReadyVariable = Load.LoadInt("Int_TapJoyPointReadyVariable");
        Int_TapJoyPointAwardVariable = Load.LoadInt("Int_TapJoyPointAwardVariable");
        Int_ChemicalXObtained = Load.LoadInt("Int_ChemicalXObtained");
        Int_TimeScale = Load.LoadInt("Int_TimeScale");
        Int_DialogHappened = Load.LoadInt("Int_DialogHappened");
        Int_NoPower = Load.LoadInt("Int_NoPower");
        Int_InfinityZombieStatus = Load.LoadInt("Int_InfinityZombieStatus");
        Int_InfinitySpecialZombieStatus = Load.LoadInt("Int_InfinitySpecialZombieStatus");
        Int_TriggerChecker = Load.LoadInt("Int_TriggerChecker");
        Int_SparkPlugFound = Load.LoadInt("Int_SparkPlugFound");
        Int_RedCardFound = Load.LoadInt("Int_RedCardFound");
        Int_BlueCardFound = Load.LoadInt("Int_BlueCardFound");
        Int_PasswordFound = Load.LoadInt("Int_PasswordFound");
        Int_DoorUnlocked = Load.LoadInt("Int_DoorUnlocked");
        Int_LevelComplete = Load.LoadInt("Int_LevelComplete");
        Int_ActivateDeactivateRandomSpauners = Load.LoadInt("Int_ActivateDeactivateRandomSpauners");
        Int_ZombieAmountToSpaun = Load.LoadInt("Int_ZombieAmountToSpaun");
        Int_ZombieSpaunedKilledCounter = Load.LoadInt("Int_ZombieSpaunedKilledCounter");
        Int_SpecialZombieSpaunedKilledCounter = Load.LoadInt("Int_SpecialZombieSpaunedKilledCounter");
        Animation_PlayerDead = Load.LoadInt("Animation_PlayerDead");

        // From here, all twenty-three fields are set to constants. If a new field has no line in
        // this block, its saved value would be the only one restored, so any addition must decide
        // whether it belongs here.
        Int_InAppPurchaseStatus = 0;
        InAppTapjoyOpen = 0;
        Int_TapJoyAdReady = 0;
        Int_TapJoyPointAwardVariable = 0;
        Int_TapJoyPointReadyVariable = 0;
       
        Int_ChemicalXObtained = 0;
     
        Int_DialogHappened = 0;
       
        Int_NoPower = 0;
     
        Int_InfinityZombieStatus = 0;
        Int_InfinitySpecialZombieStatus = 0;
     
        Int_TriggerChecker = 0;
        Int_SparkPlugFound = 0;
        Int_RedCardFound = 0;
        Int_BlueCardFound = 0;
        Int_PasswordFound = 0;
     
        Int_DoorUnlocked = 0;
        Int_LevelComplete = 0;
        Int_ActivateDeactivateRandomSpauners = 0;
       
        // Nonzero starting values: if Int_ZombieSpaunedKilledCounter was saved as 3, the global
        // still becomes 17 after a load, and the special counter becomes 4.
        Int_ZombieSpaunedKilledCounter = 17;
        Int_SpecialZombieSpaunedKilledCounter = 4;
     
        // Int_TimeScale and Int_ZombieAmountToSpaun start at 1, not 0; a saved spawn amount of 5
        // still loads as 1.
        Int_TimeScale = 1;
        Int_ZombieAmountToSpaun = 1;
        Animation_PlayerDead = 0;
     

        // Globals are written only after all fields hold their final values. An exception from a
        // LoadInt call above therefore leaves every global unchanged.
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InAppPurchaseStatus").Value = Int_InAppPurchaseStatus;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("InAppTapjoyOpen").Value = InAppTapjoyOpen;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyAdReady").Value = Int_TapJoyAdReady;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyPointAwardVariable").Value = Int_TapJoyPointAwardVariable;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TapJoyPointReadyVariable").Value = Int_TapJoyPointReadyVariable;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ChemicalXObtained").Value = Int_ChemicalXObtained;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TimeScale").Value = Int_TimeScale;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_DialogHappened").Value = Int_DialogHappened;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_NoPower").Value = Int_NoPower;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InfinityZombieStatus").Value = Int_InfinityZombieStatus;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InfinitySpecialZombieStatus").Value = Int_InfinitySpecialZombieStatus;
 
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_TriggerChecker").Value = Int_TriggerChecker;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SparkPlugFound").Value = Int_SparkPlugFound;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RedCardFound").Value = Int_RedCardFound;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_BlueCardFound").Value = Int_BlueCardFound;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PasswordFound").Value = Int_PasswordFound;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_DoorUnlocked").Value = Int_DoorUnlocked;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_LevelComplete").Value = Int_LevelComplete;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ActivateDeactivateRandomSpauners").Value = Int_ActivateDeactivateRandomSpauners;
    
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ZombieAmountToSpaun").Value = Int_ZombieAmountToSpaun;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ZombieSpaunedKilledCounter").Value = Int_ZombieSpaunedKilledCounter;
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_SpecialZombieSpaunedKilledCounter").Value = Int_SpecialZombieSpaunedKilledCounter;
     
        PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_PlayerDead").Value = Animation_PlayerDead;

        // String concatenation adds no space, so a spawn amount of 1 logs as "zombie amount to
        // spaun1"; after a load this always prints 1.
        Debug.Log("zombie amount to spaun" + Int_ZombieAmountToSpaun);


    }
}
