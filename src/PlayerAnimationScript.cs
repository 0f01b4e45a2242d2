/*
 * Holds private integer fields named like the weapon and action flags that MoveScriptPc mirrors
 * from PlayMaker globals.
 */
using UnityEngine;

public class PlayerAnimationScript : MonoBehaviour {


private int Int_KnifeEquiped;
private int Int_ShotgunEquiped;
private int Int_RifleEquiped;
private int Int_PistolEquiped;
private int Animation_hitByZombieInt;
private int Animation_KnifeSwingInt;
private int Animation_PistolFireInt;
private int Animation_PlayerDead;
private int Animation_ReloadInt;
private int Animation_RifleFireInt;
private int Animation_ShotgunFireInt;

}
