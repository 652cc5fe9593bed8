// Stand-in for the Unity engine's player loop and scene loading. Engine and its public members
// are stand-in only (Unity has no such class): what a host does to register the scenes, run
// frames and clear all engine state between tests.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// The objects of the loaded scene, in the order they were made.
		/// </summary>
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		public static string loadedScene;
		public static bool quit;
		static int pending = -1;
		static double time;
		static List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double until;
		}

		/// <summary>
		/// Stand-in only: adds a scene to the build order; build makes its objects.
		/// </summary>
		public static void AddScene(string name, Action build)
		{
			scenes.Add((name, build));
		}

		/// <summary>
		/// Stand-in only: loads a scene at once. The old scene's objects go, the new one is built,
		/// and its scripts wake and start on the next frame.
		/// </summary>
		public static void Load(int index)
		{
			pending = -1;
			objects.ForEach(o => o.destroyed = true);
			objects.Clear();
			routines.Clear();
			loadedScene = scenes[index].name;
			Console.WriteLine("Scene " + loadedScene + " loads");
			scenes[index].build();
		}

		/// <summary>
		/// Stand-in only: runs frames, 60 to a second, until seconds have passed or a script quits.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int frame = 0; frame < Math.Round(seconds * 60) && !quit; frame++)
				Frame();
		}

		/// <summary>
		/// Stand-in only: clears scenes, objects, coroutines, PlayerPrefs, time and volume.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			scenes.Clear();
			routines.Clear();
			PlayerPrefs.values.Clear();
			loadedScene = null;
			quit = false;
			pending = -1;
			time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		internal static void Request(int index, string scene)
		{
			if (index >= 0 && index < scenes.Count)
				pending = index;
			else
				Console.WriteLine("Scene " + scene + " couldn't be loaded: it is not in the build settings");
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			routines.RemoveAll(r => r.owner == owner);
		}

		static void Step(Routine routine)
		{
			if (routine.steps.MoveNext())
				routine.until = time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
			else
				routines.Remove(routine);
		}

		static void Frame()
		{
			if (pending >= 0)
				Load(pending);
			Time.deltaTime = Time.timeScale / 60;
			time += Time.deltaTime;
			foreach (MonoBehaviour script in ActiveScripts())
				if (!script.awoken && Live(script))
				{
					script.awoken = true;
					script.Receive("Awake", null);
				}
			foreach (MonoBehaviour script in ActiveScripts())
				if (!script.started && Live(script))
				{
					script.started = true;
					script.Receive("Start", null);
				}
			foreach (MonoBehaviour script in ActiveScripts())
				if (script.started && Live(script))
					script.Receive("Update", null);
			foreach (Routine routine in routines.ToArray())
				if (routine.owner.gameObject.destroyed)
					routines.Remove(routine);
				else if (time >= routine.until)
					Step(routine);
		}

		static bool Live(MonoBehaviour script)
		{
			return script.gameObject.activeSelf && !script.gameObject.destroyed;
		}

		static List<MonoBehaviour> ActiveScripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				if (o.activeSelf)
					scripts.AddRange(o.GetComponents<MonoBehaviour>());
			return scripts;
		}
	}
}
