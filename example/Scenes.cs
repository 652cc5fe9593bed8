using System;
using System.Reflection;
using SWS;
using UnityEngine;

/// <summary>
/// Builds the game's three scenes in code, as the scene files would: the scripts on their objects,
/// and a blank placeholder for each object, text, slider, camera or clip that a script's public
/// field asks for.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Placeholders stand on a spiral, so each is at its own place and in its own direction from
	/// its neighbours.
	/// </summary>
	static int placed;

	/// <summary>
	/// Registers the scenes in build order: 0 the loading screen, 1 the menu, 2 the game.
	/// </summary>
	public static void Register()
	{
		placed = 0;
		Engine.AddScene("Loading", LoadingScreen);
		Engine.AddScene("SceneMain", Menu);
		Engine.AddScene("Scene1", Game);
	}

	static void LoadingScreen()
	{
		Holder("Loading", typeof(LoadingAds), typeof(AdInitialization), typeof(Blackscreen), typeof(cIRCLE_rOTATION));
		Fill();
		Show("Screen");
	}

	static void Menu()
	{
		Holder("Menu", typeof(Load_Level), typeof(AdsScript), typeof(Button_Sound));
		Holder("Bus_Selection_Model", typeof(BSU_Selection_Rotation));
		Holder("Bus_Camera", typeof(Bus_Camera)).GetComponent<Bus_Camera>().speed = 20;
		Holder("Aero", typeof(Aero_Movement));
		Holder("Money_Bag", typeof(Monaey_Bag_Rotate));
		Holder("Wheel", typeof(rotation));
		Fill();
		Show("Home_penal", "MainCamera", "City1Lock", "City2Lock", "Player1", "NextP", "PreP", "SelectP1", "BUS1", "NextBus", "PreBus", "SelectB1");
		for (int i = 0; i < 20; i++)
			Show("Unlock[" + i + "]");
	}

	static void Game()
	{
		Holder("Bus", typeof(Rigidbody), typeof(Game_Play), typeof(TrafficCarsCollision)).tag = "Player";
		CanvasBtn canvas = Holder("Canvas", typeof(CanvasBtn)).GetComponent<CanvasBtn>();
		Holder("Buses", typeof(Bus_Selection));
		Holder("Drivers", typeof(DriverApearance));
		Holder("Walker", typeof(Walk));
		Holder("Follow_Camera", typeof(Camera_Trsnsform));
		Holder("C_penal", typeof(C_panel)).SetActive(false);
		GameObject car = Holder("Traffic_Car", typeof(splineMove), typeof(Rigidbody), typeof(OnTraficCollision), typeof(AI_Traffic));
		Holder("Break_Zone", typeof(BreakOnCarCollision)).GetComponent<BreakOnCarCollision>().car = car;
		// The intro panel and the driver camera go by other names in CanvasBtn.
		canvas.I_penal = Placeholder("I_Peanl");
		canvas.drive_Cam = Placeholder("Driver_Cam");
		Fill();
		Show("PlayerUI", "I_Peanl");
	}

	/// <summary>
	/// Shows placeholders that the scene file has active at the start.
	/// </summary>
	static void Show(params string[] names)
	{
		foreach (string name in names)
			Placeholder(name).SetActive(true);
	}

	static GameObject Holder(string name, params Type[] components)
	{
		GameObject holder = new GameObject(name);
		foreach (Type component in components)
			holder.AddComponent(component);
		return holder;
	}

	/// <summary>
	/// Gives each public field that is left unset a placeholder named after it (array items
	/// Name[i], 20 of them); scripts asking for one name share one object.
	/// </summary>
	static void Fill()
	{
		foreach (GameObject holder in Engine.objects.ToArray())
			foreach (MonoBehaviour script in holder.GetComponents<MonoBehaviour>())
				foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (field.GetValue(script) == null)
						field.SetValue(script, Placeholder(field.Name, field.FieldType));
	}

	static object Placeholder(string name, Type type)
	{
		if (type == typeof(AudioClip))
			return new AudioClip { name = name };
		if (type == typeof(GameObject[]))
		{
			GameObject[] items = new GameObject[20];
			for (int i = 0; i < items.Length; i++)
				items[i] = Placeholder(name + "[" + i + "]");
			return items;
		}
		GameObject placeholder = Placeholder(name);
		if (type == typeof(GameObject))
			return placeholder;
		return placeholder.GetComponent(type) ?? placeholder.AddComponent(type);
	}

	static GameObject Placeholder(string name)
	{
		GameObject placeholder = Engine.objects.Find(o => o.name == name);
		if (placeholder != null)
			return placeholder;
		placeholder = new GameObject(name);
		placed++;
		placeholder.transform.position = new Vector3(placed * (float)Math.Sin(placed), 0, placed * (float)Math.Cos(placed));
		placeholder.SetActive(false);
		return placeholder;
	}
}
