/*
 * Runs single engine scripts through the shared Host. Each test adds components by object name,
 * sets axes, keys, buttons or collisions on Host, steps whole frames and checks transforms,
 * bodies, render settings or the captured standard output. The expected values assume a frame of
 * 0.02 seconds: for example, 10 frames of a move at 10 units a second give 2 units.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs that run through the engine alone.
/// </summary>
public class EngineJobsTests : SceneTest
{
	[Fact]
	public void MouseLookTurnsAndClampsThePitchAndFreezesTheBody()
	{
		Rigidbody body = Add<Rigidbody>("camera");
		Add<MouseLook>("camera");
		Host.Axis("Mouse X", 1f);
		// A Mouse Y of 10 over two frames would carry the pitch far past its limit; the expected
		// 300 degrees is -60 written as a positive Euler angle, where the clamp holds it.
		Host.Axis("Mouse Y", 10f);
		Frames(2);
		Assert.True(body.freezeRotation);
		// A Mouse X of 1 held for two frames gives 30 degrees, which is 15 a frame.
		Assert.Equal(30f, body.transform.localEulerAngles.y, 3);
		Assert.Equal(300f, body.transform.localEulerAngles.x, 3);
	}

	[Fact]
	public void MouseLookSingleAxisModesTurnOnlyTheirAxis()
	{
		MouseLook yaw = Add<MouseLook>("yaw");
		MouseLook pitch = Add<MouseLook>("pitch");
		yaw.axes = MouseLook.RotationAxes.MouseX;
		pitch.axes = MouseLook.RotationAxes.MouseY;
		// The pitch object starts at a yaw of 90, so the check proves the MouseY mode leaves that
		// yaw alone while a Mouse Y of -1 tips the pitch to 15.
		pitch.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
		Host.Axis("Mouse X", 1f);
		Host.Axis("Mouse Y", -1f);
		Frames(1);
		Assert.Equal(new Vector3(0f, 15f, 0f).ToString(), yaw.transform.localEulerAngles.ToString());
		Assert.Equal(new Vector3(15f, 90f, 0f).ToString(), pitch.transform.localEulerAngles.ToString());
	}

	[Fact]
	public void TouchWrapperCopiesATouchAndIsActiveOnlyWhileItLasts()
	{
		Touch touch = new Touch { fingerId = 3, phase = TouchPhase.Moved, position = new Vector2(4f, 5f) };
		VCTouchWrapper wrapper = new VCTouchWrapper(touch);
		Assert.True(wrapper.Active && wrapper.visited);
		Assert.Equal(3, wrapper.fingerId);
		Assert.Equal(5f, wrapper.position.y);
		// An Ended phase marks the touch as finished, so Set clears Active. A wrapper built from a
		// bare position starts active, while Reset and the empty constructor leave it inactive.
		touch.phase = TouchPhase.Ended;
		wrapper.Set(touch);
		Assert.False(wrapper.Active);
		Assert.True(new VCTouchWrapper(Vector2.zero).Active);
		wrapper.Reset();
		Assert.False(wrapper.Active || new VCTouchWrapper().Active);
	}

	[Fact]
	public void WebLinksOpenTheirPages()
	{
		Add<OpenFaceBook>("facebook");
		Add<OpenTwitter>("twitter");
		Add<OpenQualatro>("studio");
		Add<RateUsScript>("rate");
		foreach (string name in new[] { "facebook", "twitter", "studio", "rate" })
		{
			// Each object answers LaunchWebPage by printing one OpenURL line, and the captured
			// output keeps those lines in the order they were sent.
			Host.Find(name).SendMessage("LaunchWebPage");
		}
		Assert.Equal(new[] { "OpenURL https://facebook.com/examplestudio", "OpenURL https://twitter.com/examplestudio", "OpenURL https://www.studio.example", "OpenURL http://www.windowsphone.com/s?appid=YOUR_APP_ID" }, Output.Trim().Split('\n').Select(line => line.Trim()));
	}

	[Fact]
	public void BlackoutDarkensTheAmbienceAndPowerOnRestoresIt()
	{
		Color start = new Color(0.5f, 0.4f, 0.3f, 1f);
		RenderSettings.ambientLight = start;
		Add<AmbienceColorChanger>("lights");
		// One frame runs before Blackout so the script has started; PowerOn then restores the
		// colour that was set before the script was added.
		Frames(1);
		Host.Find("lights").SendMessage("Blackout");
		Assert.Equal(Color.black, RenderSettings.ambientLight);
		Host.Find("lights").SendMessage("PowerOn");
		Assert.Equal(start, RenderSettings.ambientLight);
	}

	[Fact]
	public void SpawnPointFiresClonesOfTheBulletForward()
	{
		Rigidbody bullet = Add<Rigidbody>("bullet");
		bullet.useGravity = false;
		Add<DestroyBullet>("bullet");
		Host.KeepAsPrefab(bullet.gameObject);
		BulletSpaunPoint gun = Add<BulletSpaunPoint>("gun");
		gun.bulletPrefab = bullet;
		gun.bulletSpeed = 100;
		gun.fireDelay = 2;
		gun.transform.position = new Vector3(1f, 2f, 3f);
		// With fireDelay 2 there is no clone after 24 frames, and the first one appears on frame
		// 25. Its z velocity of 2 is bulletSpeed 100 times the 0.02 second frame, and it starts
		// 0.04 ahead of the gun.
		Frames(24);
		Assert.Null(Host.Find("bullet(Clone)"));
		Frames(1);
		GameObject clone = Host.Find("bullet(Clone)");
		Assert.Equal(new Vector3(1f, 2f, 3.04f).ToString(), clone.transform.position.ToString());
		Assert.Equal(new Vector3(0f, 0f, 2f).ToString(), clone.GetComponent<Rigidbody>().velocity.ToString());
		Assert.NotNull(clone.GetComponent<DestroyBullet>());
	}

	[Fact]
	public void BulletGoesTwoSecondsAfterItsFirstFrameOrOnHittingWall1()
	{
		GameObject old = Add<DestroyBullet>("old").gameObject;
		// The old bullet is still alive at the check after wall1, 98 frames (1.96 s) in, and gone
		// 7 frames later at 105 (2.1 s), which brackets two seconds from its first frame.
		Frames(95);
		GameObject hit = Add<DestroyBullet>("hit").gameObject;
		Frames(1);
		// Hitting wall2 leaves the bullet in place; only an object named wall1 removes it.
		Host.Collide(hit, new GameObject("wall2"));
		Frames(1);
		Assert.True(old && hit);
		Host.Collide(hit, new GameObject("wall1"));
		Frames(1);
		Assert.False(hit);
		Assert.True(old);
		Frames(7);
		Assert.False(old);
	}

	[Fact]
	public void ColourKeysPaintTheMaterial()
	{
		MeshRenderer mesh = Add<MeshRenderer>("cube");
		Add<ChangeColor>("cube");
		foreach (KeyCode key in new[] { KeyCode.R, KeyCode.T, KeyCode.U })
		{
			Host.Key(key, true);
			Frames(1);
			Host.Key(key, false);
			// R paints black, T cyan and U green; each key is held for one frame and released
			// before the next.
			Assert.Equal(key == KeyCode.R ? Color.black : key == KeyCode.T ? Color.cyan : Color.green, mesh.material.color);
		}
	}

	[Fact]
	public void JumpButtonMovesTenUnitsASecondAlongLocalZ()
	{
		CubeJump cube = Add<CubeJump>("cube");
		// At a yaw of 90, local z points along world x, so 10 frames at 10 units a second give x =
		// 2.
		cube.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
		Host.Button("Jump", true);
		Frames(10);
		Assert.Equal(new Vector3(2f, 0f, 0f).ToString(), cube.transform.position.ToString());
	}

	[Fact]
	public void KeyOneRemovesOnlyTheMeshRenderer()
	{
		Add<MeshRenderer>("cube");
		Add<Collider>("cube");
		GameObject cube = Add<DestroyMeshRenderer>("cube").gameObject;
		Host.Key(KeyCode.Alpha1, true);
		Frames(1);
		// Only the renderer goes; the collider and the object's active state stay.
		Assert.Null(cube.GetComponent<MeshRenderer>());
		Assert.NotNull(cube.GetComponent<Collider>());
		Assert.True(cube.activeSelf);
	}

	[Fact]
	public void LightKeyTogglesOnReleaseAndADeactivatedObjectGetsNoUpdate()
	{
		Light light = Add<Light>("lamp");
		Add<EnableComponet>("lamp");
		// Holding J for a frame leaves the light on; the toggle happens on the frame J is
		// released.
		Host.Key(KeyCode.J, true);
		Frames(1);
		Assert.True(light.enabled);
		Host.Key(KeyCode.J, false);
		Frames(1);
		Assert.False(light.enabled);
		Host.Key(KeyCode.E, true);
		Frames(1);
		Assert.False(light.gameObject.activeSelf);
		// E has deactivated the object, so it gets no Update, and D, though held for two frames,
		// cannot bring it back.
		Host.Key(KeyCode.D, true);
		Frames(2);
		Assert.False(light.gameObject.activeSelf);
	}

	[Fact]
	public void ClickPushesForwardAndTurnsGravityOn()
	{
		Rigidbody ball = Add<Rigidbody>("ball");
		ball.useGravity = false;
		Add<ForceScript>("ball").transform.localEulerAngles = new Vector3(0f, 90f, 0f);
		// OnMouseDown is sent directly, without stepping a frame. The push of 0.2 along local z
		// lands on world x because of the 90 degree yaw, and gravity is switched on.
		ball.gameObject.SendMessage("OnMouseDown");
		Assert.True(ball.useGravity);
		Assert.Equal(new Vector3(0.2f, 0f, 0f).ToString(), ball.velocity.ToString());
	}

	[Fact]
	public void SpinTurnsFiftyDegreesASecondAboutLocalBack()
	{
		RotateScript spinner = Add<RotateScript>("spinner");
		// Fifty frames make one second, so the spinner turns 50 degrees about local back, which
		// reads as 310 on the z angle (360 - 50).
		Frames(50);
		Assert.Equal(new Vector3(0f, 0f, 310f).ToString(), spinner.transform.localEulerAngles.ToString());
	}

	[Fact]
	public void KeyboardMoveActsOnOneKeyAFrameInItsOrder()
	{
		Rigidbody body = Add<Rigidbody>("box");
		body.useGravity = false;
		TranslateScript box = Add<TranslateScript>("box");
		box.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
		// With W and S held together only W acts, giving z 0.04; once W is released S acts and the
		// box ends at z -0.1. Later D wins over L, and with D released, L turns the yaw by 0.4 to
		// 90.4.
		Host.Key(KeyCode.W, true);
		Host.Key(KeyCode.S, true);
		Frames(1);
		Assert.Equal(new Vector3(0f, 0f, 0.04f).ToString(), box.transform.position.ToString());
		Host.Key(KeyCode.W, false);
		Frames(1);
		Assert.Equal(new Vector3(0f, 0f, -0.1f).ToString(), box.transform.position.ToString());
		Host.Key(KeyCode.S, false);
		Host.Key(KeyCode.D, true);
		Host.Key(KeyCode.L, true);
		Frames(1);
		Assert.Equal(new Vector3(0.04f, 0f, -0.1f).ToString(), box.transform.position.ToString());
		Host.Key(KeyCode.D, false);
		Frames(1);
		Assert.Equal(90.4f, box.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void TouchingMaxTriggerSetsCollided()
	{
		RayCollision ray = Add<RayCollision>("player");
		// Touching an object of any other name leaves collided at 0; only MaxTrigger sets it to 1.
		Host.Collide(ray.gameObject, new GameObject("Wall"));
		Assert.Equal(0, ray.collided);
		Host.Collide(ray.gameObject, new GameObject("MaxTrigger"));
		Assert.Equal(1, ray.collided);
	}

	[Fact]
	public void DropSlowsOverFinishTriggerWithinReach()
	{
		Add<Collider>("finishTrigger").transform.position = new Vector3(0f, -4f, 0f);
		Rigidbody body = Add<Rigidbody>("ball");
		body.useGravity = false;
		RaycastDrop drop = Add<RaycastDrop>("ball");
		drop.slowDown = 3f;
		// The trigger lies 4 below the ball, so a ray of 3 falls short and leaves the drag at 0,
		// while a ray of 4 reaches it and the drag takes slowDown.
		drop.rayLength = 3;
		Frames(1);
		Assert.Equal(0f, body.drag);
		drop.rayLength = 4;
		Frames(1);
		Assert.Equal(3f, body.drag);
	}

	[Fact]
	public void DropIgnoresFinishTriggerBehindANearerHit()
	{
		Add<Collider>("finishTrigger").transform.position = new Vector3(0f, -4f, 0f);
		// The ledge sits between the ball and the trigger, 2 below and offset by 0.3, so the ray
		// hits it first and the drag stays 0 even with a ray of 10.
		Add<Collider>("ledge").transform.position = new Vector3(0.3f, -2f, 0f);
		Add<Collider>("ball");
		Rigidbody body = Add<Rigidbody>("ball");
		body.useGravity = false;
		RaycastDrop drop = Add<RaycastDrop>("ball");
		drop.slowDown = 3f;
		drop.rayLength = 10;
		Frames(1);
		Assert.Equal(0f, body.drag);
	}

	[Fact]
	public void LessonsLogWhatTheirCodeSays()
	{
		Add<AwakeAndStart>("lesson");
		Add<ForLoop>("lesson");
		Add<VariableTest>("lesson");
		Add<WhileLoop>("lesson");
		Frames(2);
		Assert.Equal(new[] { "awake as been called", "Start as been called", "not equal yet", "not equal yet", "not equal yet", "enough, I now equals number of enemies", "10", "2.5", "i av washed a cup", "i av washed a cup", "i av washed a cup", "i av washed a cup", "i av washed a cup", "no more cups to wash dude" }, Output.Trim().Split('\n').Select(line => line.Trim()));
	}

	[Fact]
	public void GuessingStepsTowardTwentySevenAndStopsThere()
	{
		// The guessing is random, so the lesson is run 20 times. Each run must end on 27, right
		// after the question naming 27, and all runs together must fit within 160 lines.
		for (int run = 0; run < 20; run++)
		{
			Add<DoWhileLoop>("lesson" + run);
		}
		Frames(1);
		string[] lines = Output.Trim().Split('\n').Select(line => line.Trim()).ToArray();
		Assert.Equal(20, lines.Count(line => line == "correct, thats my age 27 !"));
		for (int i = 1; i < lines.Length; i++)
		{
			if (lines[i].StartsWith("correct"))
			{
				Assert.Equal("are u 27 years old", lines[i - 1]);
			}
		}
		Assert.True(lines.Length <= 20 * 8);
	}

	[Fact]
	public void HelpersGiveFixedAnswersAndSetTheActiveState()
	{
		GameObject go = new GameObject("thing");
		// The version bridge gives fixed answers: major version 0, not pro, static batching on.
		Assert.Equal(0, pbVersionBridge.GetMajorVersion());
		Assert.False(pbVersionBridge.IsPro());
		Assert.True(pbVersionBridge.StaticBatchingEnabled(go));
		pbVersionBridge.SetActive(go, false);
		Assert.False(go.activeSelf);
		GameObjectExtensions.SetActive(go, true);
		Assert.True(go.activeSelf);
	}
}
