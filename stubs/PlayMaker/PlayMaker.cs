// Stand-in for PlayMaker, a Unity plug-in that no registry serves: the global variables that the
// scripts in src/ share with the FSMs by name. Here the FSMs' part is played by the example and the
// tests.
using System.Collections.Generic;
using HutongGames.PlayMaker;

public class PlayMakerGlobals
{
	static PlayMakerGlobals instance = new PlayMakerGlobals();

	readonly FsmVariables variables = new FsmVariables();

	public static PlayMakerGlobals Instance
	{
		get { return instance; }
	}

	public FsmVariables Variables
	{
		get { return variables; }
	}

	internal static void Reset()
	{
		instance = new PlayMakerGlobals();
	}
}

namespace HutongGames.PlayMaker
{
	/// <summary>
	/// A global is made on first use and is the same variable wherever its name is asked for.
	/// </summary>
	public class FsmVariables
	{
		internal readonly SortedDictionary<string, FsmInt> ints = new SortedDictionary<string, FsmInt>();
		internal readonly SortedDictionary<string, FsmString> strings = new SortedDictionary<string, FsmString>();

		public FsmInt GetFsmInt(string name)
		{
			return Get(ints, name);
		}

		public FsmString GetFsmString(string name)
		{
			return Get(strings, name);
		}

		static T Get<T>(SortedDictionary<string, T> globals, string name) where T : new()
		{
			T global;
			if (!globals.TryGetValue(name, out global))
			{
				globals[name] = global = new T();
			}
			return global;
		}
	}

	public class FsmInt
	{
		public int Value { get; set; }
	}

	public class FsmString
	{
		string text = string.Empty;

		public string Value
		{
			get { return text; }
			set { text = value; }
		}
	}
}

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// Holds the namespace that InAppScriptWindows names in a using line; nothing of it is called.
	/// </summary>
	internal class ActionsNamespace
	{
	}
}
