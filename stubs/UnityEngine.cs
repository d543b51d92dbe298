// Stand-in for the Unity engine: only the members the scripts, example and tests call.
// Awake runs when a component is added, Start at the next frame (Application.RunFrame),
// Destroy at the end of that frame. Sound and the Android activity only print what they are asked.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		public virtual string name { get; set; }
		internal static List<GameObject> _scene = new List<GameObject>(), _destroying = new List<GameObject>();
		internal static List<Component> _starting = new List<Component>();

		public static void Destroy(GameObject _go) { _destroying.Add(_go); }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return _scene.SelectMany(_go => _go._components).OfType<T>().ToArray();
		}

		/// <summary>
		/// Copies only the components, shallowly, to a new object with its own Transform and no
		/// name; Unity also copies the children and the transform, and names the copy with a
		/// (Clone) suffix.
		/// </summary>
		public static Object Instantiate(Object _original)
		{
			GameObject _go = new GameObject();
			foreach (Component _component in ((GameObject)_original)._components)
				_go.Add((Component)_component.MemberwiseClone());
			return _go;
		}

		internal static void Call(Component _component, string _method)
		{
			MethodInfo _info = _component.GetType().GetMethod(_method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (_info != null) _info.Invoke(_component, null);
		}
	}

	public class GameObject : Object {
		internal List<Component> _components = new List<Component>();
		public Transform transform = new Transform();

		public GameObject()
		{
			transform.gameObject = this;
			_scene.Add(this);
		}

		internal T Add<T>(T _component) where T : Component
		{
			_component.gameObject = this;
			_components.Add(_component);
			Call(_component, "Awake");
			_starting.Add(_component);
			return _component;
		}

		public T AddComponent<T>() where T : Component, new() { return Add(new T()); }

		public T GetComponent<T>() { return _components.OfType<T>().FirstOrDefault(); }

		public T GetComponentInChildren<T>()
		{
			T _found = GetComponent<T>();
			foreach (Transform _child in transform)
				if (_found == null) _found = _child.gameObject.GetComponentInChildren<T>();
			return _found;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
	}

	// Positions are world positions, so a new parent keeps them.
	public class Transform : Component, IEnumerable {
		List<Transform> _children = new List<Transform>();
		Transform _parent;
		public Vector3 position, localScale = Vector3.one;

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null) _parent._children.Remove(this);
				_parent = value;
				if (value != null) value._children.Add(this);
			}
		}

		public IEnumerator GetEnumerator() { return _children.GetEnumerator(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object _message) { System.Console.WriteLine(_message); }

		// Runs the coroutine to its end at once.
		public void StartCoroutine(IEnumerator _routine) { while (_routine.MoveNext()) { } }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float _x, float _y, float _z) { x = _x; y = _y; z = _z; }
		public static readonly Vector3 one = new Vector3(1, 1, 1), zero = new Vector3(0, 0, 0);
	}

	public class WaitForSeconds {
		/// <summary>
		/// The time is ignored in this stub, unlike Unity, which resumes the coroutine after that
		/// many seconds.
		/// </summary>
		public WaitForSeconds(float _seconds) { }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory in this stub, while Unity saves them to disk.
		/// </summary>
		static Dictionary<string, int> _ints = new Dictionary<string, int>();
		public static bool HasKey(string _key) { return _ints.ContainsKey(_key); }
		public static void SetInt(string _key, int _value) { _ints[_key] = _value; }
		public static int GetInt(string _key) { return _ints.GetValueOrDefault(_key); }
		public static void DeleteAll() { _ints.Clear(); }
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>
		/// Only records the index and empties the scene, unlike Unity, which loads the scene with
		/// that build index.
		/// </summary>
		public static void LoadLevel(int _index)
		{
			loadedLevel = _index;
			ClearScene();
		}

		public static void ClearScene()
		{
			Object._scene.Clear();
			Object._starting.Clear();
			Object._destroying.Clear();
		}

		// Starts new components, also those made by a Start, then removes destroyed objects.
		public static void RunFrame()
		{
			for (int i = 0; i < Object._starting.Count; i++) Object.Call(Object._starting[i], "Start");
			Object._starting.Clear();
			Object._destroying.ForEach(Remove);
			Object._destroying.Clear();
		}

		static void Remove(GameObject _go)
		{
			Object._scene.Remove(_go);
			foreach (Transform _child in _go.transform) Remove(_child.gameObject);
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class CanvasRenderer : Component {
		float _alpha = 1f;
		public void SetAlpha(float _value) { _alpha = _value; }
		public float GetAlpha() { return _alpha; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip _clip) { System.Console.WriteLine("PlayOneShot " + _clip.name); }
	}

	public class AndroidJavaObject : System.IDisposable {
		string _path;
		public AndroidJavaObject(string _className) { _path = _className; }
		public T GetStatic<T>(string _field) { return (T)(object)new AndroidJavaObject(_path + "." + _field); }
		public void Call(string _method) { System.Console.WriteLine(_path + "." + _method); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string _className) : base(_className) { }
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour { }
}
