// The host's part, which Unity plays for the game: reads commands from standard input, one a line,
// builds the scene through the engine stand-in in stubs/ and runs its frames. Every script is reached
// by name; README.md lists the commands.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

class Program
{
	static void Main()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
			{
				continue;
			}
			try
			{
				Run(words);
			}
			catch (IndexOutOfRangeException)
			{
				Console.WriteLine("cannot: " + words[0] + " needs more words");
			}
			catch (Exception e)
			{
				Console.WriteLine("cannot: " + e.Message);
			}
		}
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "object": new GameObject(w[1]); break;
			case "prefab": Host.KeepAsPrefab(Find(w[1])); break;
			case "add": Find(w[1]).AddComponent(TypeOf(w[2])); break;
			case "set": Set(ComponentOf(w[1], w[2]), w[3], w[4]); break;
			case "key": Host.Key((KeyCode)Parse(typeof(KeyCode), w[1]), Down(w[2])); break;
			case "button": Host.Button(w[1], Down(w[2])); break;
			case "axis": Host.Axis(string.Join(" ", w, 1, w.Length - 2), (float)Parse(typeof(float), w[w.Length - 1])); break;
			case "click": Host.Click((float)Parse(typeof(float), w[1]), (float)Parse(typeof(float), w[2])); break;
			case "global": PlayMakerGlobals.Instance.Variables.GetFsmInt(w[1]).Value = (int)Parse(typeof(int), w[2]); break;
			case "send": Find(w[1]).SendMessage(w[2], w.Length > 3 ? Value(w[3]) : null); break;
			case "collide": Host.Collide(Find(w[1]), Find(w[2])); break;
			case "frame": Frames(w.Length > 1 ? (int)Parse(typeof(int), w[1]) : 1); break;
			case "show": Show(Find(w[1])); break;
			case "globals": Globals(); break;
			default: throw new ArgumentException("unknown command " + w[0]);
		}
	}

	/// <summary>
	/// The PlayMaker globals, then the engine's own that scripts set.
	/// </summary>
	static void Globals()
	{
		foreach (string global in Host.Globals())
		{
			Console.WriteLine(global);
		}
		Console.WriteLine("Time.timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		Console.WriteLine("AudioListener.volume " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
		Console.WriteLine("RenderSettings.ambientLight " + RenderSettings.ambientLight);
	}

	static void Frames(int count)
	{
		string screen = string.Empty;
		for (int i = 0; i < count; i++)
		{
			screen = Host.Frame();
		}
		if (screen.Length > 0)
		{
			Console.WriteLine(screen);
		}
	}

	static GameObject Find(string name)
	{
		GameObject go = Host.Find(name);
		if (go == null)
		{
			throw new ArgumentException("no object named " + name);
		}
		return go;
	}

	/// <summary>
	/// A component type by name: a script of src/, an engine component or a plug-in's.
	/// </summary>
	static Type TypeOf(string name)
	{
		foreach (Assembly assembly in new[] { typeof(PauseScript).Assembly, typeof(GameObject).Assembly })
		{
			foreach (Type type in assembly.GetTypes())
			{
				if (type.Name == name && typeof(Component).IsAssignableFrom(type))
				{
					return type;
				}
			}
		}
		throw new ArgumentException("no component type " + name);
	}

	static Component ComponentOf(string name, string typeName)
	{
		Component component = Find(name).GetComponent(TypeOf(typeName));
		if (component == null)
		{
			throw new ArgumentException(name + " has no " + typeName);
		}
		return component;
	}

	static bool Down(string word)
	{
		if (word != "down" && word != "up")
		{
			throw new ArgumentException("down or up, not " + word);
		}
		return word == "down";
	}

	/// <summary>
	/// The inspector: a public field or property from a number, true/false, an enum name, x,y,z, or
	/// the name of an object for a GameObject or component.
	/// </summary>
	static void Set(Component component, string member, string text)
	{
		FieldInfo field = component.GetType().GetField(member);
		PropertyInfo property = component.GetType().GetProperty(member);
		if (field != null)
		{
			field.SetValue(component, Parse(field.FieldType, text));
		}
		else if (property != null && property.CanWrite)
		{
			property.SetValue(component, Parse(property.PropertyType, text));
		}
		else
		{
			throw new ArgumentException(component.GetType().Name + " has no public member " + member);
		}
	}

	static object Parse(Type type, string text)
	{
		if (type.IsEnum)
		{
			if (!Enum.IsDefined(type, text))
			{
				throw new ArgumentException(type.Name + " has no " + text);
			}
			return Enum.Parse(type, text);
		}
		if (type == typeof(Vector3))
		{
			string[] xyz = text.Split(',');
			return new Vector3((float)Parse(typeof(float), xyz[0]), (float)Parse(typeof(float), xyz[1]), (float)Parse(typeof(float), xyz[2]));
		}
		if (type == typeof(GameObject))
		{
			return Find(text);
		}
		if (typeof(Component).IsAssignableFrom(type))
		{
			return ComponentOf(text, type.Name);
		}
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A message's value: true/false, a whole number, a number, else the text.
	/// </summary>
	static object Value(string text)
	{
		bool flag;
		int whole;
		float number;
		if (bool.TryParse(text, out flag))
		{
			return flag;
		}
		if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
		{
			return whole;
		}
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
		{
			return number;
		}
		return text;
	}

	/// <summary>
	/// The object's state, and each component's: a script's or plug-in's public fields, an engine
	/// component's readable state.
	/// </summary>
	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + " active " + go.activeSelf + " position " + go.transform.position + " angles " + go.transform.localEulerAngles);
		foreach (Component component in Host.Components(go))
		{
			Type type = component.GetType();
			string state = " " + component;
			if (type.Namespace != "UnityEngine")
			{
				state = string.Empty;
				foreach (FieldInfo field in type.GetFields())
				{
					object value = field.GetValue(component);
					UnityEngine.Object asset = value as UnityEngine.Object;
					state += " " + field.Name + " " + (asset != null ? asset.name : Convert.ToString(value, CultureInfo.InvariantCulture));
				}
			}
			if (!(component is Transform))
			{
				Console.WriteLine(("  " + type.Name + state).TrimEnd());
			}
		}
	}
}
