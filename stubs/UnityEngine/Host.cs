// Host side of the stand-ins, not Unity's API: what Unity itself does around the scripts in src/
// (the scene, its frames, the keyboard, mouse and screen, prefab assets, collisions) and a look at the
// PlayMaker globals, for the example and the tests to play the host's part.
using System;
using System.Collections.Generic;
using System.Reflection;
using HutongGames.PlayMaker;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// The seconds one frame lasts before Time.timeScale.
		/// </summary>
		internal const float step = 0.02f;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> prefabs = new List<GameObject>();
		internal static readonly Dictionary<Object, double> destroys = new Dictionary<Object, double>();
		internal static double time;

		/// <summary>
		/// A clean scene: no objects, no input, time and settings as at start, no globals, no
		/// preferences, no store listeners.
		/// </summary>
		public static void Reset()
		{
			scene.Clear();
			prefabs.Clear();
			destroys.Clear();
			time = 0;
			Time.timeScale = 1f;
			Input.held.Clear();
			Input.thisFrame.Clear();
			Input.lastFrame.Clear();
			Input.buttons.Clear();
			Input.axes.Clear();
			GUI.screen.Clear();
			GUI.click = null;
			AudioListener.volume = 1f;
			RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
			PlayerPrefs.values = new Dictionary<string, int>();
			PlayMakerGlobals.Reset();
			WindowsPhone8_Store.InApp.Reset();
		}

		/// <summary>
		/// The object of that name in the scene, else among the prefabs, else null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return scene.Find(go => go.name == name) ?? prefabs.Find(go => go.name == name);
		}

		public static Component[] Components(GameObject go)
		{
			return go.components.ToArray();
		}

		/// <summary>
		/// Takes the object out of the scene and keeps it as an asset: no frames, no ray hits.
		/// </summary>
		public static void KeepAsPrefab(GameObject go)
		{
			scene.Remove(go);
			prefabs.Add(go);
		}

		public static void Key(KeyCode key, bool down)
		{
			if (down)
			{
				Input.held.Add(key);
			}
			else
			{
				Input.held.Remove(key);
			}
		}

		public static void Button(string name, bool down)
		{
			if (down)
			{
				Input.buttons.Add(name);
			}
			else
			{
				Input.buttons.Remove(name);
			}
		}

		public static void Axis(string name, float value)
		{
			Input.axes[name] = value;
		}

		/// <summary>
		/// A mouse click at that point of the screen (GUI coordinates) in the next frame.
		/// </summary>
		public static void Click(float x, float y)
		{
			GUI.click = new Vector2(x, y);
		}

		public static void Collide(GameObject target, GameObject other)
		{
			target.SendMessage("OnCollisionEnter", new Collision(other));
		}

		/// <summary>
		/// Runs one frame and returns what it drew on screen, a control a line.
		/// </summary>
		public static string Frame()
		{
			Input.lastFrame = Input.thisFrame;
			Input.thisFrame = new HashSet<KeyCode>(Input.held);
			GUI.screen.Clear();
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started)
				{
					script.started = true;
					Send(script, "Start", null);
				}
			}
			if (Time.timeScale != 0f)
			{
				Message("FixedUpdate");
			}
			Message("Update");
			Message("OnGUI");
			GUI.click = null;
			foreach (GameObject go in scene.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (go.activeSelf && body)
				{
					body.Move(Time.deltaTime);
				}
			}
			foreach (KeyValuePair<Object, double> due in new List<KeyValuePair<Object, double>>(destroys))
			{
				if (due.Value <= time)
				{
					destroys.Remove(due.Key);
					Remove(due.Key);
				}
			}
			time += Time.deltaTime;
			return string.Join(Environment.NewLine, GUI.screen);
		}

		/// <summary>
		/// The PlayMaker globals made so far, with their values, one a line.
		/// </summary>
		public static IEnumerable<string> Globals()
		{
			FsmVariables variables = PlayMakerGlobals.Instance.Variables;
			foreach (KeyValuePair<string, FsmInt> global in variables.ints)
			{
				yield return global.Key + " " + global.Value.Value;
			}
			foreach (KeyValuePair<string, FsmString> global in variables.strings)
			{
				yield return global.Key + " " + global.Value.Value;
			}
		}

		static void Message(string methodName)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				Send(script, methodName, null);
			}
		}

		/// <summary>
		/// The scripts of active objects, each checked just before it is handed out, so a script that
		/// an earlier one deactivated or destroyed gets no call.
		/// </summary>
		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject go in scene.ToArray())
			{
				foreach (Component component in go.components.ToArray())
				{
					MonoBehaviour script = component as MonoBehaviour;
					if (script && script.enabled && go && go.activeSelf)
					{
						yield return script;
					}
				}
			}
		}

		static void Remove(Object obj)
		{
			GameObject go = obj as GameObject;
			Component component = obj as Component;
			if (go != null)
			{
				scene.Remove(go);
				go.components.ForEach(c => c.destroyed = true);
			}
			else if (component != null)
			{
				component.gameObject.components.Remove(component);
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// Calls the script's method of that name, public or private, with the value when it takes
		/// one; false when it has none. An exception is written out and the frame goes on, as in Unity.
		/// </summary>
		internal static bool Send(Component component, string methodName, object value)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || !(component is MonoBehaviour))
			{
				return false;
			}
			try
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}
}
