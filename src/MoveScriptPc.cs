/*
 * Drives a player from the keyboard axes and picks its animation from integer flags kept as
 * PlayMaker global variables. FixedUpdate moves the transform only while the global
 * Int_GameLoadingStopMovement is 1. It sorts the input into the shared field moving: 0 still, 1
 * forward or sideways, 2 backward. Update re-reads every weapon and action flag, writes
 * MaxFootStepSound back to the globals, and runs one of three near-identical decision trees chosen
 * by moving. Each tree tests plain locomotion first, then hit reactions, then attacks, reloads and
 * death, so earlier tests take priority over later ones.
 */
using UnityEngine;

public class MoveScriptPc : MonoBehaviour {

/// <summary>
/// Cached copy of the gate global, read on each physics step. Movement runs only when it is exactly
/// 1.
/// </summary>
private int Int_GameLoadingStopMovement;

/// <summary>
/// Written only by FixedUpdate and read by Update. It starts at 0, so frames before the first
/// physics step use the idle tree.
/// </summary>
private int moving;
/// <summary>
/// Refreshed from the global each frame, then overwritten with 1 while moving or 0 while idle and
/// pushed back.
/// </summary>
private int MaxFootStepSound;

/// <summary>
/// A weapon counts as equipped only when its mirrored value is exactly 1. If several are 1, the
/// knife, pistol, rifle, shotgun order of the tests decides.
/// </summary>
private int Int_KnifeEquiped;
private int Int_ShotgunEquiped;
private int Int_RifleEquiped;
private int Int_PistolEquiped;
/// <summary>
/// The trees match only the values 0 and 1, except Animation_PlayerDead, which Update itself
/// advances from 1 to 2.
/// </summary>
private int Animation_hitByZombieInt;
private int Animation_KnifeSwingInt;
private int Animation_PistolFireInt;
private int Animation_PlayerDead;
private int Animation_ReloadInt;
private int Animation_RifleFireInt;
private int Animation_ShotgunFireInt;

/// <summary>
/// Units per second at full axis deflection; it is multiplied by the axis value and the step time.
/// </summary>
private float moveSpeed=5f;
	// Use this for initialization
	void Start () {

	 
	}
	
	 /// <summary>
	 /// Runs on the physics step, where Time.deltaTime reports the fixed timestep, so each
	 /// translation below covers one physics tick.
	 /// </summary>
	 void FixedUpdate () {

		
		// Read on every physics step so the gate follows the global as soon as it changes.
		Int_GameLoadingStopMovement = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_GameLoadingStopMovement").Value; 		
		
 		// Any other value skips both the move and the reclassification, so moving keeps its last
 		// value and Update keeps choosing animations from it.
 		if (Int_GameLoadingStopMovement == 1){

			Debug.Log("axis not null");
			
		// Moves in local space on X and Z only. Example: with a 0.02 s step, Vertical 1 and
		// Horizontal 0, the object advances 0.02 * 1 * 5 = 0.1 units along its own forward axis.
		transform.Translate(Time.deltaTime * Input.GetAxis("Horizontal")*moveSpeed,0,Time.deltaTime * Input.GetAxis("Vertical")*moveSpeed);
		
		
		// The six cases cover every sign combination. Any positive Vertical gives 1 and any
		// negative Vertical gives 2. A zero Vertical gives 1 with sideways input, or 0 with none.
		if(Input.GetAxis("Vertical")>0 && Input.GetAxis("Horizontal")==0){
					moving=1;
					Debug.Log(moving);
			} 
		else if (Input.GetAxis("Vertical")>0 && Input.GetAxis("Horizontal")!=0){
				 moving=1;
				Debug.Log(moving);
			}
		else if (Input.GetAxis("Vertical")==0 && Input.GetAxis("Horizontal")!=0){
				 moving=1;
				Debug.Log(moving);
			} 
		else if (Input.GetAxis("Vertical")<0 && Input.GetAxis("Horizontal")==0){
				 // Backward input wins whatever Horizontal is, so walking back diagonally still
				 // reports 2.
				 moving=2;
				Debug.Log(moving);
				}
		else if (Input.GetAxis("Vertical")<0 && Input.GetAxis("Horizontal")!=0){
				 moving=2;
				Debug.Log(moving);
				}
		else if (Input.GetAxis("Vertical")==0 && Input.GetAxis("Horizontal")==0){
				 // Reached only when both axes are exactly zero. Any small nonzero axis value
				 // still counts as moving.
				 moving=0;
				Debug.Log(moving);
			}
		}
		
		else{
			Debug.Log("game loading and cant move yet");
		}
		
	}

  /// <summary>
  /// Uses whatever value of moving the latest physics step left. All flags are refreshed first
  /// because each tree tests them together. A tree in which nothing matches calls no animation, so
  /// the current clip keeps running.
  /// </summary>
  void Update(){

  	// Twelve globals are read each frame. The value read here for MaxFootStepSound is always
  	// replaced below, because each of the three values moving can hold assigns it.
  	MaxFootStepSound = PlayMakerGlobals.Instance.Variables.GetFsmInt("MaxFootStepSound").Value; 		
    Int_KnifeEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_KnifeEquiped").Value; 	  
	Int_ShotgunEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_ShotgunEquiped").Value; 
	Int_RifleEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_RifleEquiped").Value; 
	Int_PistolEquiped = PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_PistolEquiped").Value; 
	Animation_KnifeSwingInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_KnifeSwingInt").Value; 
	Animation_PistolFireInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_PistolFireInt").Value; 
	Animation_RifleFireInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_RifleFireInt").Value; 
	Animation_ShotgunFireInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_ShotgunFireInt").Value; 
	Animation_ReloadInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_ReloadInt").Value; 
	Animation_hitByZombieInt = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_hitByZombieInt").Value; 
	Animation_PlayerDead = PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_PlayerDead").Value; 
   
// Forward or sideways tree. Its first chain plays a run loop only when the equipped weapon's
// action flag and the hit, reload and death flags are all 0. Any flag that is set falls through to
// the else block.
if(moving==1){
MaxFootStepSound=1;
// Written back so the global holds 1 for as long as this tree runs.
PlayMakerGlobals.Instance.Variables.GetFsmInt("MaxFootStepSound").Value=MaxFootStepSound;

// The knife is tested first. With both knife and pistol equipped and all flags clear, RunningIdle
// plays rather than PistolRun.
if(Int_KnifeEquiped==1 && Animation_KnifeSwingInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
			gameObject.animation.CrossFade("RunningIdle"); 
			}
			else if(Int_PistolEquiped==1 && Animation_PistolFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("PistolRun"); 

			}
			else if(Int_RifleEquiped==1 && Animation_RifleFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("rifle_run_1");	

			}
			else if(Int_ShotgunEquiped==1 && Animation_ShotgunFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				// Shotgun running reuses the rifle run clip.
				gameObject.animation.CrossFade("rifle_run_1");		

			}
			else{
			
		// One hit check per weapon. The nested tests reduce to: weapon equipped, its action flag 0
		// or 1, reload 0 or 1, hit 1, and not dead. A match plays HitReaction and returns from
		// Update, so a hit overrides slashing, firing and reloading. Example: pistol equipped,
		// PistolFire 1 and hit 1 give HitReaction, not the firing clip.
		if(Int_KnifeEquiped==1){
			if(Animation_KnifeSwingInt==0 || Animation_KnifeSwingInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0 ){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}
 		if(Int_PistolEquiped==1){
			if(Animation_PistolFireInt==0 || Animation_PistolFireInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}
		if(Int_RifleEquiped==1){
			if(Animation_RifleFireInt==0 || Animation_RifleFireInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}
		if(Int_ShotgunEquiped==1){
			if(Animation_ShotgunFireInt==0 || Animation_ShotgunFireInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}


	//check if the player is swinging knife while running
		if(Int_KnifeEquiped==1 && Animation_KnifeSwingInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
			// The knife attack cross-fades, while the firing clips below use Play, which switches
			// to the clip at once without blending.
			gameObject.animation.CrossFade("KnifeSlash");	

		}

		else if(Int_PistolEquiped==1 && Animation_PistolFireInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				// While moving forward or sideways with the pistol, firing plays the PistolRun
				// clip.
				gameObject.animation.Play("PistolRun"); 

		}
		
		else if(Int_RifleEquiped==1 && Animation_RifleFireInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){

				gameObject.animation.Play("rifleWalking_Firing"); 

		}
		else if(Int_ShotgunEquiped==1 && Animation_ShotgunFireInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){

				gameObject.animation.Play("shotgunWalkingFiring");

		}
		
		//check if the player reload their weapon while running
		else if(Int_PistolEquiped==1 && Animation_PistolFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==1 && Animation_PlayerDead==0 ){
				// A reload matches only when the weapon's fire flag is 0. With fire and reload
				// both 1, none of these tests match and the current clip keeps playing. The knife
				// has no reload case.
				gameObject.animation.CrossFade("WeaponReload"); 

		}
		else if(Int_RifleEquiped==1 && Animation_RifleFireInt ==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==1 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("WeaponReload"); 
		}
		else if(Int_ShotgunEquiped==1 && Animation_ShotgunFireInt ==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==1 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("WeaponReload"); 
		}
			else if (Animation_PlayerDead==1) {
				
					// Reachable only through the else above, because every earlier test requires
					// Animation_PlayerDead to be 0.
					gameObject.animation.CrossFade("ZombieDieing1"); 

					// Advancing to 2 means the death clip is started only once. With the value 2,
					// no test in any tree matches on later frames, so the clip is left to play
					// out.
					Animation_PlayerDead=2;

				// Written back so the next frame's read also sees 2. Otherwise the global would
				// stay 1 and the cross-fade would be issued again every frame.
				PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_PlayerDead").Value=Animation_PlayerDead;

			}
			
		}
		 
	}

		else if(moving==2){

		// Backward tree. It has the same structure and flags as the forward tree and differs only
		// in the run clips chosen for rifle and shotgun.
		MaxFootStepSound=1;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("MaxFootStepSound").Value=MaxFootStepSound;

		if(Int_KnifeEquiped==1 && Animation_KnifeSwingInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
			gameObject.animation.CrossFade("RunningIdle"); 
			}
			else if(Int_PistolEquiped==1 && Animation_PistolFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("PistolRun"); 

			}
			else if(Int_RifleEquiped==1 && Animation_RifleFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				// Rifle and shotgun both use the backward run clip here, while knife and pistol
				// keep their forward run clips.
				gameObject.animation.CrossFade("backwards_rifle_run_1");	

			}
			else if(Int_ShotgunEquiped==1 && Animation_ShotgunFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("backwards_rifle_run_1");		

			}
			else{
			
		// The same hit checks as the forward tree; a match returns before attacks or reloads are
		// considered.
		if(Int_KnifeEquiped==1){
			if(Animation_KnifeSwingInt==0 || Animation_KnifeSwingInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0 ){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}
 		if(Int_PistolEquiped==1){
			if(Animation_PistolFireInt==0 || Animation_PistolFireInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}
		if(Int_RifleEquiped==1){
			if(Animation_RifleFireInt==0 || Animation_RifleFireInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}
		if(Int_ShotgunEquiped==1){
			if(Animation_ShotgunFireInt==0 || Animation_ShotgunFireInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}


	//check if the player is swinging knife while running
		if(Int_KnifeEquiped==1 && Animation_KnifeSwingInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
			gameObject.animation.CrossFade("KnifeSlash");	

		}

		else if(Int_PistolEquiped==1 && Animation_PistolFireInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				gameObject.animation.Play("PistolRun"); 

		}
		
		else if(Int_RifleEquiped==1 && Animation_RifleFireInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){

				gameObject.animation.Play("rifleWalking_Firing"); 

		}
		else if(Int_ShotgunEquiped==1 && Animation_ShotgunFireInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){

				gameObject.animation.Play("shotgunWalkingFiring");

		}
		
		//check if the player reload their weapon while running
		else if(Int_PistolEquiped==1 && Animation_PistolFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==1 && Animation_PlayerDead==0 ){
				gameObject.animation.CrossFade("WeaponReload"); 

		}
		else if(Int_RifleEquiped==1 && Animation_RifleFireInt ==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==1 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("WeaponReload"); 
		}
		else if(Int_ShotgunEquiped==1 && Animation_ShotgunFireInt ==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==1 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("WeaponReload"); 
		}
			else if (Animation_PlayerDead==1) {
				
					gameObject.animation.CrossFade("ZombieDieing1"); 

					Animation_PlayerDead=2;

				PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_PlayerDead").Value=Animation_PlayerDead;

			}
			
		}
		 
	}

	else  if(moving==0){
	
	// Idle tree. Footsteps are switched off and the locomotion and firing clips are replaced by
	// standing versions. The hit, reload and death rules stay the same.
	MaxFootStepSound=0;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("MaxFootStepSound").Value=MaxFootStepSound;

	if(Int_KnifeEquiped==1 && Animation_KnifeSwingInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
			gameObject.animation.CrossFade("KnifeIdle"); 
			}
			else if(Int_PistolEquiped==1 && Animation_PistolFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("PistolIdle"); 

			}
			else if(Int_RifleEquiped==1 && Animation_RifleFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				// Rifle and shotgun share RifleAimingIdle, while knife and pistol each have their
				// own idle clip.
				gameObject.animation.CrossFade("RifleAimingIdle");	

			}
			else if(Int_ShotgunEquiped==1 && Animation_ShotgunFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("RifleAimingIdle");		

			}
			else{
			
		// The hit checks are identical to those in the moving trees.
		if(Int_KnifeEquiped==1){
			if(Animation_KnifeSwingInt==0 || Animation_KnifeSwingInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0 ){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}
 		if(Int_PistolEquiped==1){
			if(Animation_PistolFireInt==0 || Animation_PistolFireInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}
		if(Int_RifleEquiped==1){
			if(Animation_RifleFireInt==0 || Animation_RifleFireInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}
		if(Int_ShotgunEquiped==1){
			if(Animation_ShotgunFireInt==0 || Animation_ShotgunFireInt==1){
				if(Animation_ReloadInt==0 || Animation_ReloadInt ==1){
					if(Animation_hitByZombieInt==1 && Animation_PlayerDead==0){
							gameObject.animation.CrossFade("HitReaction"); 
							return;
					} 
				}
			}
		}


		if(Int_KnifeEquiped==1 && Animation_KnifeSwingInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
			gameObject.animation.CrossFade("KnifeSlash");	

		}

		else if(Int_PistolEquiped==1 && Animation_PistolFireInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){

				// Standing fire clips differ per weapon, whereas in the moving trees pistol firing
				// plays PistolRun.
				gameObject.animation.Play("PistolFiringNew"); 

		}
		
		else if(Int_RifleEquiped==1 && Animation_RifleFireInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){
				gameObject.animation.Play("RifleFire1"); 

		}
			else if(Int_ShotgunEquiped==1 && Animation_ShotgunFireInt==1 && Animation_hitByZombieInt==0 && Animation_ReloadInt==0 && Animation_PlayerDead==0){

				gameObject.animation.Play("ShotgunFireNew");

		}
		
		else if(Int_PistolEquiped==1 && Animation_PistolFireInt==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==1 && Animation_PlayerDead==0 ){

				gameObject.animation.CrossFade("WeaponReload"); 

		}
		else if(Int_RifleEquiped==1 && Animation_RifleFireInt ==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==1 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("WeaponReload"); 

		}
		 else if(Int_ShotgunEquiped==1 && Animation_ShotgunFireInt ==0 && Animation_hitByZombieInt==0 && Animation_ReloadInt==1 && Animation_PlayerDead==0){
				gameObject.animation.CrossFade("WeaponReload"); 

		}
			else if (Animation_PlayerDead==1) {
				
					// Death is handled as in the moving trees: the clip is started once, then the
					// flag is advanced to 2 and written back.
					gameObject.animation.CrossFade("ZombieDieing1"); 

					Animation_PlayerDead=2;

				PlayMakerGlobals.Instance.Variables.GetFsmInt("Animation_PlayerDead").Value=Animation_PlayerDead;

			}
			
		}
		 
	}

	}
}
