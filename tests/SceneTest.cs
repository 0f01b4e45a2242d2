/*
 * Resets the shared Host scene for each test and redirects console output into a buffer that
 * Output reads; Dispose puts the console back. Add reuses an object of the same name, and Frames
 * returns the last frame's screen, or null for zero frames.
 */
using System;
using System.IO;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean scene, with standard output (Debug.Log) caught.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		// Tests share the static Host and Console, which is why parallel runs are off for the
		// assembly.
		Host.Reset();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Output
	{
		get { return output.ToString(); }
	}

	protected static T Add<T>(string name) where T : Component
	{
		return (Host.Find(name) ?? new GameObject(name)).AddComponent<T>();
	}

	protected static FsmInt Global(string name)
	{
		return PlayMakerGlobals.Instance.Variables.GetFsmInt(name);
	}

	protected static string Frames(int count)
	{
		string screen = null;
		for (int i = 0; i < count; i++)
		{
			screen = Host.Frame();
		}
		return screen;
	}
}
