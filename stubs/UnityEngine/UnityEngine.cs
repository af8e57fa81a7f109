// A stand-in for the Unity engine, so that the game's scripts build and run here: the members
// that the scripts call, and Scene, the part that the engine plays for the host (example/ and
// the tests) to drive: objects, scripts, frames, a click and the level asked to load.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unity clones the object together with its components and rotation; this stub makes a
		/// bare GameObject named with "(Clone)" at the given position, copying only the active flag
		/// and ignoring the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)", position);
			copy.SetActive(source.activeSelf);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name, Vector3 position)
		{
			this.name = name;
			transform.position = position;
			Scene.objects.Add(this);
		}

		public GameObject gameObject => this;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : MonoBehaviour
		{
			return (T)AddComponent(typeof(T));
		}

		public MonoBehaviour AddComponent(System.Type type)
		{
			MonoBehaviour script = (MonoBehaviour)System.Activator.CreateInstance(type);
			script.gameObject = this;
			Scene.scripts.Add(script);
			return script;
		}
	}

	public class MonoBehaviour : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Camera : Object
	{
	}

	public class Transform
	{
		public Vector3 position { get; set; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values are held in memory only, unlike Unity, which keeps PlayerPrefs across runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class GUI
	{
		internal static (float x, float y)? click;

		public static bool Button(Rect position, string text)
		{
			return click is (float x, float y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Unity loads the named scene; this stub only records the name in Scene.levelToLoad.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Scene.levelToLoad = name;
		}
	}

	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		public static string levelToLoad;

		public static void Clear()
		{
			objects.Clear();
			scripts.Clear();
		}

		public static void Frame(float deltaTime, (float x, float y)? click = null)
		{
			Time.deltaTime = deltaTime;
			GUI.click = click;
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				Call(script, "Update");
			}
			foreach (MonoBehaviour script in scripts)
			{
				Call(script, "OnGUI");
			}
			GUI.click = null;
		}

		static void Call(MonoBehaviour script, string method)
		{
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
		}
	}
}
