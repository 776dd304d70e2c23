// Plain stand-in for the game engine (namespace UnityEngine), not the engine itself: only the members that
// the scripts call, plus the little that host/ needs to drive frames, scenes and input.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original)
		{
			GameObject prefab = (GameObject)original;
			return Instantiate(prefab, prefab.transform.position, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = (GameObject)original;
			GameObject clone = new GameObject(prefab.name + "(Clone)");
			clone.tag = prefab.tag;
			clone.transform.position = position;
			Collider collider = prefab.GetComponent<Collider>();
			if (collider != null)
				clone.AddComponent<Collider>().size = collider.size;
			GameObject.scene.Add(clone);
			return clone;
		}

		// An object goes with its components, and so with its tweens.
		public static void Destroy(Object target)
		{
			target.destroyed = true;
			GameObject gameObject = target as GameObject;
			if (gameObject == null)
				return;
			GameObject.scene.Remove(gameObject);
			foreach (Component component in gameObject.components)
				component.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		// The objects of the scene being played; prefabs stay out of it until instantiated.
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public GameObject(string name) { this.name = name; }

		// Runs the script's constructor, then Awake and OnEnable at once.
		public T AddComponent<T>() where T : Component, new()
		{
			Screen.inConstructor = true;
			T component;
			try { component = new T(); }
			finally { Screen.inConstructor = false; }
			component.gameObject = this;
			components.Add(component);
			(component as MonoBehaviour)?.Send("Awake");
			(component as MonoBehaviour)?.Send("OnEnable");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Send(methodName, value);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 eulerAngles;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
		public bool started;
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		// Calls a method of the script by name, as the engine does, if the script has it.
		public void Send(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : args);
		}
	}

	// A box centred on its object's position.
	public class Collider : Component
	{
		public Vector3 size;
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound " + clip.name); }
	}

	public class AudioClip : Object { }
	public class GUISkin : Object { }

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture { }

	// Orthographic only: the camera looks along +z.
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return GameObject.scene.FirstOrDefault(o => o.tag == "MainCamera")?.GetComponent<Camera>(); }
		}

		float unitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 centre = transform.position;
			return new Ray(new Vector3(centre.x + (position.x - Screen.width / 2f) * unitsPerPixel,
				centre.y + (position.y - Screen.height / 2f) * unitsPerPixel, centre.z));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 centre = transform.position;
			return new Vector3(Screen.width / 2f + (position.x - centre.x) / unitsPerPixel,
				Screen.height / 2f + (position.y - centre.y) / unitsPerPixel, position.z - centre.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Ray(Vector3 origin) { this.origin = origin; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// Hits the nearest collider whose box holds the ray's x and y.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (GameObject gameObject in GameObject.scene.OrderBy(o => o.transform.position.z))
			{
				Collider collider = gameObject.GetComponent<Collider>();
				Vector3 position = gameObject.transform.position;
				if (collider != null && Math.Abs(ray.origin.x - position.x) <= collider.size.x / 2
					&& Math.Abs(ray.origin.y - position.y) <= collider.size.y / 2)
				{
					hit.collider = collider;
					return true;
				}
			}
			return false;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity = new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum ScaleMode { StretchToFill }

	// The GUI draws into the frame's draw list, top-left origin.
	public static class GUI
	{
		public static GUISkin skin;
		public static List<string> drawn = new List<string>();

		public static void Label(Rect position, string text) { Draw("label", position, text); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Draw("texture", position, image.name); }

		// True for a press inside the button.
		public static bool Button(Rect position, string text)
		{
			Draw("button", position, text);
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.GetMouseButton(0) && x >= position.x && x < position.x + position.width
				&& y >= position.y && y < position.y + position.height;
		}

		static void Draw(string kind, Rect r, string text)
		{
			drawn.Add(kind + " " + r.x + "," + r.y + "," + r.width + "," + r.height + " " + text);
		}
	}

	public static class Input
	{
		// Bottom-left origin, as the engine's.
		public static Vector3 mousePosition;
		public static bool pressed;
		public static bool GetMouseButton(int button) { return button == 0 && pressed; }
	}

	public static class Screen
	{
		// As in the engine, a script's constructor may not read the screen size; Awake and Start can.
		public static bool inConstructor;
		static int screenWidth = 800, screenHeight = 480;
		public static int width { get { return Read(screenWidth); } set { screenWidth = value; } }
		public static int height { get { return Read(screenHeight); } set { screenHeight = value; } }

		static int Read(int size)
		{
			if (inConstructor)
				throw new InvalidOperationException("Screen is read in a script's constructor; read it in Awake or Start");
			return size;
		}
	}

	public static class Time
	{
		public static float deltaTime = 1f / 30;
	}

	public static class Random
	{
		// The host or a test may seed it.
		public static System.Random generator = new System.Random();
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Debug
	{
		// The engine's player log.
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Resources
	{
		// A file under the Resources folder beside the program: .png gives a Texture2D, .guiskin a GUISkin.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".png"))
			{
				byte[] png = File.ReadAllBytes(file + ".png");
				return new Texture2D { name = name, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)),
					height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
			}
			if (File.Exists(file + ".guiskin"))
				return new GUISkin { name = name };
			return null;
		}
	}

	public static class Application
	{
		// Set by the host: builds the named scene.
		public static Action<string> buildScene;
		static string levelToLoad;

		public static void LoadLevel(string name) { levelToLoad = name; }

		// One frame: Start before a script's first Update, then Update and OnGUI; a level asked for
		// loads at the frame's end, when every object goes, and its scripts start as it is built.
		public static void RunFrame()
		{
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.destroyed))
			{
				Begin(behaviour);
				if (!behaviour.destroyed)
					behaviour.Send("Update");
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.destroyed))
				behaviour.Send("OnGUI");
			if (levelToLoad == null)
				return;
			string name = levelToLoad;
			levelToLoad = null;
			foreach (GameObject gameObject in GameObject.scene.ToList())
				Object.Destroy(gameObject);
			buildScene(name);
			Behaviours().ForEach(Begin);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static void Begin(MonoBehaviour behaviour)
		{
			if (behaviour.started)
				return;
			behaviour.started = true;
			behaviour.Send("Start");
		}
	}
}
