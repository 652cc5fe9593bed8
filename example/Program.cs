using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It registers the scenes, loads the loading screen, then reads
/// commands, one a line, until the input ends or a script quits.
/// </summary>
public static class Program
{
	static void Main()
	{
		Scenes.Register();
		Engine.Load(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	/// <summary>
	/// wait S, click SCRIPT METHOD [N], enter SCRIPT TAG, exit SCRIPT TAG, show NAME,
	/// show SCRIPT FIELD or pref KEY.
	/// </summary>
	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		if (words[0] == "wait" && words.Length == 2)
			Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (words[0] == "click" && words.Length >= 3)
			Holder(words[1])?.SendMessage(words[2], words.Length > 3 ? int.Parse(words[3]) : null);
		else if ((words[0] == "enter" || words[0] == "exit") && words.Length == 3)
			Touch(words[1], words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", words[2]);
		else if (words[0] == "show" && words.Length == 2)
			Show(words[1]);
		else if (words[0] == "show" && words.Length == 3)
			ShowField(words[1], words[2]);
		else if (words[0] == "pref" && words.Length == 2)
			Console.WriteLine(words[1] + " = " + PlayerPrefs.GetInt(words[1]));
		else
			Console.WriteLine("Unknown command: " + line);
	}

	/// <summary>
	/// A collider tagged tag, made in the scene, enters or leaves the trigger of script's object.
	/// </summary>
	static void Touch(string script, string message, string tag)
	{
		GameObject holder = Holder(script);
		if (holder == null)
			return;
		GameObject contact = new GameObject(tag) { tag = tag };
		holder.SendMessage(message, contact.AddComponent<Collider>());
	}

	static void Show(string name)
	{
		GameObject shown = Engine.objects.Find(o => o.name == name);
		if (shown == null)
		{
			Console.WriteLine("No object " + name + " in " + Engine.loadedScene);
			return;
		}
		Text text = shown.GetComponent<Text>();
		Slider slider = shown.GetComponent<Slider>();
		Console.WriteLine(name + ": " + (shown.activeSelf ? "active" : "hidden")
			+ ", position " + shown.transform.position + ", rotation " + shown.transform.rotation
			+ (text != null ? ", text " + text.text : "") + (slider != null ? ", value " + slider.value : ""));
	}

	static void ShowField(string script, string name)
	{
		Component holder = Holder(script)?.GetComponent(Script(script));
		FieldInfo field = holder?.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
		if (field != null)
			Console.WriteLine(script + "." + name + " = " + field.GetValue(holder));
		else if (holder != null)
			Console.WriteLine("No field " + name + " in " + script);
	}

	/// <summary>
	/// The object in the loaded scene that holds the script named script.
	/// </summary>
	public static GameObject Holder(string script)
	{
		Type type = Script(script);
		GameObject holder = type == null ? null : Engine.objects.Find(o => o.GetComponent(type) != null);
		if (holder == null)
			Console.WriteLine("No " + script + " in " + Engine.loadedScene);
		return holder;
	}

	static Type Script(string name)
	{
		return Array.Find(typeof(Load_Level).Assembly.GetTypes(), t => t.Name == name && t.IsSubclassOf(typeof(MonoBehaviour)));
	}
}
