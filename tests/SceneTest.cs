using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a cleared engine with the example's scenes registered, plays through the
/// example's commands and reads what the scripts and stand-ins print.
/// </summary>
public abstract class SceneTest
{
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Engine.Reset();
		Scenes.Register();
		Console.SetOut(output);
	}

	/// <summary>
	/// What was printed since the last call.
	/// </summary>
	protected string Printed()
	{
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	/// <summary>
	/// Loads a scene, shows the named objects as its scene file would, and runs its first frame.
	/// </summary>
	protected static void Open(int scene, params string[] shown)
	{
		Engine.Load(scene);
		foreach (string name in shown)
			Find(name).SetActive(true);
		Frame();
	}

	protected static void StartLevel(int level, params string[] shown)
	{
		PlayerPrefs.SetInt("Level", level);
		Open(2, shown);
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	protected static void Frame()
	{
		Engine.Run(1 / 60f);
	}

	protected static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o.name == name);
	}

	protected static T Script<T>() where T : Component
	{
		return Program.Holder(typeof(T).Name).GetComponent<T>();
	}

	/// <summary>
	/// Turns the sound off, then on, with the buttons of script.
	/// </summary>
	protected static void SwitchSound(string script)
	{
		Do("click " + script + " SoundOf");
		Assert.Equal(2, PlayerPrefs.GetInt("SoundCheck"));
		Assert.Equal(0, AudioListener.volume);
		Shown("SoundOff");
		Hidden("SoundOn");
		Do("click " + script + " SoundOnn");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundCheck"));
		Assert.Equal(1, AudioListener.volume);
		Shown("SoundOn");
		Hidden("SoundOff");
	}

	protected static void Shown(params string[] names)
	{
		foreach (string name in names)
			Assert.True(Find(name).activeSelf, name + " is hidden");
	}

	protected static void Hidden(params string[] names)
	{
		foreach (string name in names)
			Assert.False(Find(name).activeSelf, name + " is shown");
	}
}
