/*
 * Checks the character scripts that read and write PlayMaker global integers. Each test sets
 * globals through Global and input axes on Host, steps frames, then checks the playing clip, the
 * transform or the globals written back. The player scripts do nothing while
 * Int_GameLoadingStopMovement is 0. The save tests learn which globals a script handles from
 * Host.Globals after a first load.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs that run through the PlayMaker globals.
/// </summary>
public class PlayMakerJobsTests : SceneTest
{
	[Fact]
	public void PlayerWalksAlongLocalAxesOnlyOnceMovementIsAllowed()
	{
		Add<Animation>("player");
		MoveScriptPc player = Add<MoveScriptPc>("player");
		Host.Axis("Vertical", 1f);
		Host.Axis("Horizontal", 0.5f);
		Frames(1);
		// Movement is still stopped, so the player has not moved.
		Assert.Equal(new Vector3(0f, 0f, 0f).ToString(), player.transform.position.ToString());
		Global("Int_GameLoadingStopMovement").Value = 1;
		Frames(2);
		// Half the horizontal input gives half the movement along the local axes: x 0.1 against z
		// 0.2.
		Assert.Equal(new Vector3(0.1f, 0f, 0.2f).ToString(), player.transform.position.ToString());
	}

	[Theory]
	[InlineData(1f, 0f, "rifle_run_1", 1)]
	[InlineData(1f, -1f, "rifle_run_1", 1)]
	[InlineData(0f, 1f, "rifle_run_1", 1)]
	[InlineData(-1f, 0f, "backwards_rifle_run_1", 1)]
	[InlineData(-1f, 1f, "backwards_rifle_run_1", 1)]
	[InlineData(0f, 0f, "RifleAimingIdle", 0)]
	public void MovingStateChoosesTheBaseClipAndFootsteps(float vertical, float horizontal, string clip, int footsteps)
	{
		Animation animation = Add<Animation>("player");
		Add<MoveScriptPc>("player");
		Global("Int_GameLoadingStopMovement").Value = 1;
		Global("Int_RifleEquiped").Value = 1;
		// Footsteps start at 5, so the check shows the moving state writes 1 while running and 0
		// while idle. Forward input, or sideways input without backward input, picks the forward
		// run; backward input picks the backward run.
		Global("MaxFootStepSound").Value = 5;
		Host.Axis("Vertical", vertical);
		Host.Axis("Horizontal", horizontal);
		Frames(1);
		Assert.True(animation.IsPlaying(clip));
		Assert.Equal(footsteps, Global("MaxFootStepSound").Value);
	}

	[Fact]
	public void MovingStateHoldsWhileMovementIsStopped()
	{
		Animation animation = Add<Animation>("player");
		Add<MoveScriptPc>("player");
		Global("Int_GameLoadingStopMovement").Value = 1;
		Global("Int_RifleEquiped").Value = 1;
		Host.Axis("Vertical", -1f);
		Frames(1);
		// Stopping movement again with zero input keeps the backward clip from the last moving
		// frame.
		Global("Int_GameLoadingStopMovement").Value = 0;
		Host.Axis("Vertical", 0f);
		Frames(1);
		Assert.True(animation.IsPlaying("backwards_rifle_run_1"));
	}

	[Theory]
	[InlineData(0, 0, 0, 0, "RifleAimingIdle")]
	[InlineData(1, 1, 0, 0, "HitReaction")]
	[InlineData(0, 1, 0, 0, "RifleFire1")]
	[InlineData(0, 0, 1, 0, "WeaponReload")]
	[InlineData(0, 0, 1, 1, "ZombieDieing1")]
	public void StandingClipFollowsThePriorityOrder(int hit, int fire, int reload, int dead, string clip)
	{
		// The rows show the priority: a hit beats firing, death beats reloading, and with nothing
		// set the idle clip plays.
		Animation animation = Add<Animation>("player");
		Add<MoveScriptPc>("player");
		Global("Int_RifleEquiped").Value = 1;
		Global("Animation_hitByZombieInt").Value = hit;
		Global("Animation_RifleFireInt").Value = fire;
		Global("Animation_ReloadInt").Value = reload;
		Global("Animation_PlayerDead").Value = dead;
		Global("Int_GameLoadingStopMovement").Value = 1;
		Frames(1);
		Assert.True(animation.IsPlaying(clip));
	}

	[Fact]
	public void DeathClipPlaysOnceAndWritesTwoBack()
	{
		Animation animation = Add<Animation>("player");
		Add<MoveScriptPc>("player");
		Global("Int_GameLoadingStopMovement").Value = 1;
		Global("Int_PistolEquiped").Value = 1;
		Global("Animation_PlayerDead").Value = 1;
		Host.Axis("Vertical", 1f);
		Frames(1);
		Assert.True(animation.IsPlaying("ZombieDieing1"));
		// The death clip starts once and the global becomes 2, so the next frame does not restart
		// it and a clip played over it stays.
		Assert.Equal(2, Global("Animation_PlayerDead").Value);
		animation.Play("Other");
		Frames(1);
		Assert.True(animation.IsPlaying("Other"));
	}

	[Fact]
	public void PcTurnFollowsMouseXOnlyOnceMovementIsAllowed()
	{
		RotationScriptPc player = Add<RotationScriptPc>("player");
		Host.Axis("Mouse X", 0.1f);
		Frames(1);
		Assert.Equal(0f, player.transform.localEulerAngles.y, 3);
		Global("Int_GameLoadingStopMovement").Value = 1;
		Frames(1);
		// A Mouse X of 0.1 turns the player 0.7 degrees in one frame.
		Assert.Equal(0.7f, player.transform.localEulerAngles.y, 3);
	}

	[Theory]
	[InlineData(typeof(HillaryAnimationScript), "Int_HillaryMove", "RunningIdle", "StandingIdle")]
	[InlineData(typeof(JeanieAnimationScript), "Int_JeanieMove", "JeannieRunning", "JeannieIdle")]
	[InlineData(typeof(PartrickAnimationScript), "Int_PatrickMove", "rifle_run_1", "RifleAimingIdle")]
	[InlineData(typeof(SurvivoursAnimationScript), "Int_SurvivoursMove", "RunningIdle", "StandingIdle")]
	public void CharactersRunOnOneIdleOnZeroAndKeepTheClipOtherwise(Type script, string global, string running, string idle)
	{
		GameObject character = new GameObject("character");
		Animation animation = character.AddComponent<Animation>();
		character.AddComponent(script);
		Global(global).Value = 1;
		Frames(1);
		Assert.True(animation.IsPlaying(running));
		Global(global).Value = 0;
		Frames(1);
		Assert.True(animation.IsPlaying(idle));
		// A value of 2 means neither run nor idle, so the idle clip keeps playing.
		Global(global).Value = 2;
		Frames(1);
		Assert.True(animation.IsPlaying(idle));
	}

	[Fact]
	public void FocusIsPublishedInverted()
	{
		GameObject app = Add<OnApplicatnCloseOpen>("app").gameObject;
		app.SendMessage("OnApplicationFocus", false);
		// Losing focus publishes 1, and regaining it publishes 0.
		Assert.Equal(1, Global("Int_focus").Value);
		app.SendMessage("OnApplicationFocus", true);
		Assert.Equal(0, Global("Int_focus").Value);
	}

	[Theory]
	[InlineData(typeof(Save_GeneralCampaign), "SaveGameProgress", "LoadGameProgress", 20)]
	[InlineData(typeof(Save_BonusHighScore), "SaveBonusHighScore", "LoadBonusHighScore", 2)]
	[InlineData(typeof(Save_DeathCounter), "SaveDeathCounter", "LoadDeathCounter", 1)]
	[InlineData(typeof(Save_PurchaseMade), "SaveRecentPurchase", "LoadRecentPurchase", 1)]
	[InlineData(typeof(GamePurchasedScript), "SaveGamePurchased", "LoadGamePurchase", 1)]
	public void SavedGlobalsLoadBackAndUnsavedOnesLoadZero(Type script, string save, string load, int count)
	{
		GameObject saver = new GameObject("saver");
		saver.AddComponent(script);
		// A first load with nothing saved creates the script's globals, so Host.Globals then lists
		// exactly the names it handles.
		saver.SendMessage(load);
		string[] names = Host.Globals().Select(line => line.Split(' ')[0]).ToArray();
		Assert.Equal(count, names.Length);
		for (int i = 0; i < count; i++)
		{
			Global(names[i]).Value = i + 7;
		}
		// A load with no saved data overwrites the in-memory values 7 and up with 0.
		saver.SendMessage(load);
		Assert.All(names, name => Assert.Equal(0, Global(name).Value));
		for (int i = 0; i < count; i++)
		{
			Global(names[i]).Value = i + 7;
		}
		saver.SendMessage(save);
		foreach (string name in names)
		{
			Global(name).Value = 0;
		}
		// After saving and zeroing, a load brings back 7, 8 and so on, in the listed order.
		saver.SendMessage(load);
		Assert.Equal(Enumerable.Range(7, count), names.Select(name => Global(name).Value));
	}

	[Fact]
	public void LevelStateSavesItsGlobalsAndLoadsTheStartValues()
	{
		GameObject saver = Add<Save_NotChangeable>("saver").gameObject;
		saver.SendMessage("LoadGame");
		string[] names = Host.Globals().Select(line => line.Split(' ')[0]).ToArray();
		Assert.Equal(23, names.Length);
		foreach (string name in names)
		{
			Global(name).Value = 9;
		}
		saver.SendMessage("SaveGame");
		Assert.All(names, name => Assert.Equal(9, PlayerPrefs.GetInt(name)));
		// Loading ignores the saved 9s and sets start values: four globals get 17, 4, 1 and 1, and
		// the other 19 of the 23 get 0.
		saver.SendMessage("LoadGame");
		Assert.Equal(17, Global("Int_ZombieSpaunedKilledCounter").Value);
		Assert.Equal(4, Global("Int_SpecialZombieSpaunedKilledCounter").Value);
		Assert.Equal(1, Global("Int_TimeScale").Value);
		Assert.Equal(1, Global("Int_ZombieAmountToSpaun").Value);
		Assert.Equal(19, names.Count(name => Global(name).Value == 0));
	}
}
