// Stand-in for Unity's engine (UnityEngine): time, input, logging, preferences, the web, the
// immediate-mode GUI and the touch types that the scripts in src/ use. There is no window, browser or
// network here: the GUI writes its controls as lines of screen text, OpenURL writes the address.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// The host's step times timeScale, so a paused game stands still.
		/// </summary>
		public static float deltaTime
		{
			get { return Host.step * timeScale; }
		}
	}

	public enum KeyCode
	{
		A, D, E, J, K, L, R, S, T, U, W, Alpha0, Alpha1
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> thisFrame = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> lastFrame = new HashSet<KeyCode>();
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(KeyCode key)
		{
			return thisFrame.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return thisFrame.Contains(key) && !lastFrame.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return !thisFrame.Contains(key) && lastFrame.Contains(key);
		}

		public static bool GetButton(string buttonName)
		{
			return buttons.Contains(buttonName);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(Convert.ToString(message, CultureInfo.InvariantCulture));
		}

		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}
	}

	/// <summary>
	/// Save writes every value to playerprefs.txt in the working directory, which is read back at
	/// first use.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "playerprefs.txt";
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(FileName))
					{
						foreach (string line in File.ReadAllLines(FileName))
						{
							string[] pair = line.Split('\t');
							values[pair[0]] = int.Parse(pair[1], CultureInfo.InvariantCulture);
						}
					}
				}
				return values;
			}
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values)
			{
				lines.Add(pair.Key + "\t" + pair.Value.ToString(CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(FileName, lines);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	/// <summary>
	/// Completes at once: a file URL or path that exists gives its texture; anything else sets error,
	/// since there is no network.
	/// </summary>
	public class WWW
	{
		public WWW(string url)
		{
			Uri uri;
			string path = Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile ? uri.LocalPath : url;
			if (File.Exists(path))
			{
				texture = new Texture2D();
				texture.name = Path.GetFileNameWithoutExtension(path);
			}
			else
			{
				error = "Cannot fetch " + url;
			}
		}

		public Texture2D texture { get; private set; }

		public string error { get; private set; }
	}

	public static class Screen
	{
		public static int width
		{
			get { return 800; }
		}

		public static int height
		{
			get { return 600; }
		}
	}

	public enum ScaleMode
	{
		ScaleAndCrop
	}

	/// <summary>
	/// Each control adds a line to the frame's screen text; a control is clicked when the host's click
	/// for this frame lies in it.
	/// </summary>
	public static class GUI
	{
		internal static readonly List<string> screen = new List<string>();
		internal static Vector2? click;

		static void Draw(string control, Rect position, string content)
		{
			screen.Add(control + " " + position + " " + content);
		}

		static bool Clicked(Rect position)
		{
			return click.HasValue && position.Contains(click.Value);
		}

		public static bool Button(Rect position, string text)
		{
			Draw("Button", position, text);
			return Clicked(position);
		}

		public static bool Button(Rect position, Texture image)
		{
			Draw("Button", position, image ? image.name : string.Empty);
			return Clicked(position);
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, text);
		}

		public static string TextArea(Rect position, string text)
		{
			Draw("TextArea", position, text);
			return text;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			Draw("DrawTexture", position, image.name);
		}

		/// <summary>
		/// Cells are laid out xCount to a row; returns the clicked cell, else the old selection.
		/// </summary>
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			float width = position.width / xCount;
			float height = position.height / rows;
			for (int i = 0; i < texts.Length; i++)
			{
				if (Clicked(new Rect(position.x + i % xCount * width, position.y + i / xCount * height, width, height)))
				{
					selected = i;
				}
			}
			string[] cells = (string[])texts.Clone();
			cells[selected] = "[" + cells[selected] + "]";
			Draw("SelectionGrid", position, string.Join(" ", cells));
			return selected;
		}
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
