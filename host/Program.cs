// The start: does the engine's part and no more. Sets the screen (WIDTH HEIGHT, 800 480 if none), holds
// the scene table, loads splash, then reads commands from standard input: wait S, tap X Y, look.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	static string lastDrawn;

	// Each scene and the script it holds; disparo gets what the engine's scene would hand colisionBox.
	static Dictionary<string, Action> scenes = new Dictionary<string, Action> {
		{ "splash", () => Add("splash").AddComponent<splash>() },
		{ "Home", () => Add("Menu").AddComponent<Menu>() },
		{ "GameOver", () => Add("Menu").AddComponent<Menu>() },
		{ "Tutorial", () => Add("Tutorial").AddComponent<Tutorial>() },
		{ "disparo", Disparo },
	};

	public static void Main(string[] args)
	{
		Start(args.Length == 2 ? int.Parse(args[0]) : 800, args.Length == 2 ? int.Parse(args[1]) : 480);
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Start(int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
		lastDrawn = null;
		Application.buildScene = name => {
			PrintDrawn();
			Console.WriteLine("scene " + name);
			scenes[name]();
		};
		Application.LoadLevel("splash");
		Application.RunFrame();
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words[0] == "wait")
			for (int frame = (int)Math.Round(double.Parse(words[1]) * 30); frame > 0; frame--)
				Frame();
		else if (words.Length == 3 && words[0] == "tap")
		{
			// Top-left origin, as the GUI draws; the engine's input counts from the bottom.
			Input.mousePosition = new Vector3(float.Parse(words[1]), Screen.height - float.Parse(words[2]), 0);
			Input.pressed = true;
			Frame();
			Input.pressed = false;
		}
		else if (words.Length == 1 && words[0] == "look")
			foreach (GameObject gameObject in GameObject.scene.Where(o => o.GetComponent<Collider>() != null))
			{
				Vector3 point = Camera.main.WorldToScreenPoint(gameObject.transform.position);
				Console.WriteLine(gameObject.name + " " + gameObject.tag + " " + Math.Round(point.x) + " " + Math.Round(Screen.height - point.y));
			}
	}

	static void Frame()
	{
		Application.RunFrame();
		PrintDrawn();
	}

	// Prints the frame's draw list when it differs from the last one.
	static void PrintDrawn()
	{
		string drawn = string.Join(Environment.NewLine, GUI.drawn);
		if (drawn != lastDrawn && GUI.drawn.Count > 0)
			Console.WriteLine(drawn);
		lastDrawn = drawn;
	}

	static GameObject Add(string name)
	{
		GameObject gameObject = new GameObject(name);
		GameObject.scene.Add(gameObject);
		return gameObject;
	}

	// A prefab with a collider box, at a start place from which its tween keeps it in view.
	static GameObject Prefab(string name, string tag, float x, float y)
	{
		GameObject prefab = new GameObject(name);
		prefab.tag = tag;
		prefab.transform.position = new Vector3(x, y, 1);
		prefab.AddComponent<Collider>().size = new Vector3(4, 4, 1);
		return prefab;
	}

	// The camera shows the rockets' path, from y -25 upwards.
	static void Disparo()
	{
		GameObject camera = Add("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 5, -10);
		camera.AddComponent<Camera>().orthographicSize = 30;
		GameObject game = Add("colisionBox");
		game.AddComponent<AudioSource>();
		colisionBox box = game.AddComponent<colisionBox>();
		box.listRafaga = Enumerable.Range(0, 8).Select(i => Prefab("petard" + i, "pim", 0, -25)).ToArray();
		box.listexplosions = Enumerable.Range(0, 8).Select(i => new GameObject("explosion" + i)).ToArray();
		box.robafaves = Prefab("robafaves", "pam", 0, 25);
		box.farras = Prefab("farras", "pam", 0, 20);
		box.diana = Prefab("diana", "pam", 0, 15);
		box.diable = Prefab("diable", "pam", 40, -10);
		box.diableFire = Prefab("diableFire", "pam", 0, 0);
		box.capgros = Prefab("capgros", "pam", 0, -15);
		box.capgrosBandera = Prefab("capgrosBandera", "pam", 0, 0);
		// Each clip is named after the field it fills.
		foreach (var field in typeof(colisionBox).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(box, new AudioClip { name = field.Name });
	}
}
