/*
 * Checks the scripts that work through the joystick, the sprite base type and the pause screen.
 * Tests step frames through Host and read the turned cube, the drawn GUI lines, the time scale and
 * the audio state.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs that run through the joystick and sprite plug-ins and the pause.
/// </summary>
public class PluginJobsTests : SceneTest
{
	[Fact]
	public void JoystickTurnsTheCubeAndPicksTheSpeedForTheNextFrame()
	{
		VCAnalogJoystickBase stick = Add<VCAnalogJoystickBase>("rotate");
		Add<RotationScript>("turner").cube = new GameObject("cube");
		Transform cube = Host.Find("cube").transform;
		stick.AxisX = 0.5f;
		Frames(1);
		// Each frame turns by the axis times a speed picked on the frame before: 0.5 × 1.3 = 0.65,
		// then 0.3 × 2 = 0.6 for 1.25, then 0.3 × 1.3 = 0.39 for 1.64.
		Assert.Equal(0.65f, cube.localEulerAngles.y, 3);
		stick.AxisX = 0.3f;
		Frames(1);
		Assert.Equal(1.25f, cube.localEulerAngles.y, 3);
		Frames(1);
		Assert.Equal(1.64f, cube.localEulerAngles.y, 3);
	}

	[Fact]
	public void SimpleSpriteIsASpriteRootComponent()
	{
		SimpleSprite sprite = Add<SimpleSprite>("sprite");
		Assert.Same(sprite, sprite.gameObject.GetComponent<SpriteRoot>());
	}

	[Fact]
	public void PauseStartsPausedAndResumesByButtonOrKey()
	{
		PauseScript pause = Add<PauseScript>("pause");
		string screen = Frames(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("Box (400, 300, 300x300)", screen);
		Assert.Contains("Button (450, 350, 100x60)", screen);
		// The click lands inside the button drawn at (450, 350, 100x60).
		Host.Click(460f, 360f);
		Frames(2);
		Assert.False(pause.paused);
		Assert.Equal(1f, Time.timeScale);
		// Pressing and releasing 0 pauses the game again.
		Host.Key(KeyCode.Alpha0, true);
		Frames(1);
		Host.Key(KeyCode.Alpha0, false);
		Frames(1);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void SoundFollowsThePause()
	{
		PauseScript pause = Add<PauseScript>("pause");
		Add<MuteAudio>("sound").emptyPauseScript = pause.gameObject;
		AudioSource music = Add<AudioSource>("sound");
		Add<StopListening>("sound");
		// While paused, the listener is muted and the music is stopped; unpausing brings both
		// back.
		Frames(2);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(music.isPlaying);
		pause.paused = false;
		Frames(2);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(music.isPlaying);
	}
}
