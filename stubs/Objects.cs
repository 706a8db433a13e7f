// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, renderers, audio, textures, coroutines and scene loading. The frame
// loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectname = string.Empty;
		internal bool destroyed;

		public string name { get { return GetName(); } set { SetName(value); } }
		internal virtual string GetName() { return objectname; }
		internal virtual void SetName(string value) { objectname = value; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Removes the object, or the component, at the end of the frame.</summary>
		public static void Destroy(Object o)
		{
			if (!IsNull(o)) Engine.destroyqueue.Add(o);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject go = original as GameObject;
			if (go == null) throw new ArgumentException("only GameObjects are copied");
			GameObject copy = go.Copy(null);
			// AwakeNew wakes every component still waiting for Awake, not only the copy's, whereas
			// Unity's Instantiate awakes only the copy.
			Engine.AwakeNew();
			return copy as T;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// The rotation argument is ignored here, unlike Unity, which applies it to the copy.
			T copy = Instantiate(original);
			(copy as GameObject).transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeself = true;
		/// <summary>The scene that created the object; its unload removes it.</summary>
		internal string scene;
		public int layer { get; set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			scene = Engine.loadingscene;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeself && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active { get { return activeself; } set { activeself = value; } }
		public void SetActive(bool value) { activeself = value; }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			// Awake is not called here, unlike Unity, which runs it at once for an active object.
			// In this stub it waits for the next frame step or an Instantiate.
			if (c is Behaviour) Engine.behaviours.Add(c as Behaviour);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				if (!c.destroyed && c is T) return c as T;
			}
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
			{
				if (!c.destroyed && c is T) found.Add(c as T);
			}
			return found.ToArray();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			if (!activeInHierarchy) return null;
			T mine = GetComponent<T>();
			if (mine != null) return mine;
			foreach (Transform child in transform.children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return null;
		}

		public void SendMessage(string method) { SendMessage(method, null); }

		public void SendMessage(string method, object value)
		{
			bool handled = false;
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = Engine.FindMethod(c.GetType(), method, value == null ? 0 : 1);
				if (m == null) continue;
				m.Invoke(c, value == null ? null : new object[] { value });
				handled = true;
			}
			if (!handled) Engine.Report(new MissingMethodException(name + " has no receiver for " + method));
		}

		/// <summary>
		/// Copies the object, its components with their field values, and its children; a field
		/// that points into the copied hierarchy points into the copy.
		/// </summary>
		internal GameObject Copy(Transform parent)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(parent, copies);
			foreach (Object o in copies.Values)
			{
				for (Type t = o.GetType(); t != typeof(Component) && t != typeof(GameObject); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object v = f.GetValue(o) as Object;
						if (!ReferenceEquals(v, null) && copies.ContainsKey(v)) f.SetValue(o, copies[v]);
					}
				}
			}
			return copy;
		}

		GameObject Copy(Transform parent, Dictionary<Object, Object> copies)
		{
			// The copy keeps the original name here, while Unity appends "(Clone)" to it.
			GameObject copy = new GameObject(name);
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.activeself = activeself;
			copy.layer = layer;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			foreach (Component c in components)
			{
				if (c is Transform || c.destroyed) continue;
				Component d = (Component)Activator.CreateInstance(c.GetType());
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				{
					// Every instance field is copied here, private and non-serialized ones
					// included, with arrays cloned shallowly. Unity copies only serialized fields.
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						if (v is Array) v = ((Array)v).Clone();
						f.SetValue(d, v);
					}
				}
				d.gameObject = copy;
				d.destroyed = false;
				if (d is Behaviour) ((Behaviour)d).ResetLife();
				copies[c] = d;
				copy.components.Add(d);
				if (d is Behaviour) Engine.behaviours.Add(d as Behaviour);
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(copy.transform, copies);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal override string GetName() { return gameObject.name; }
		internal override void SetName(string value) { if (gameObject != null) gameObject.name = value; }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponents<T>() where T : class { return gameObject.GetComponents<T>(); }
	}

	public class Behaviour : Component
	{
		bool isenabled = true;
		internal bool awoken;
		internal bool started;
		public bool enabled { get { return isenabled; } set { isenabled = value; } }
		internal void ResetLife() { awoken = false; started = false; }
	}

	/// <summary>The log; only its name is used, as an alias target.</summary>
	public static class Debug { }

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float waituntil;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine();
			co.owner = this;
			co.routine = routine;
			Engine.Resume(co);
			if (!co.done) Engine.coroutines.Add(co);
			return co;
		}

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component
	{
		Transform parenttransform;
		internal List<Transform> children = new List<Transform>();
		Vector3 local;

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position
		{
			// Positions add parent offsets only, unlike Unity, where world position also applies
			// the parent's rotation and scale.
			get { return parenttransform == null ? local : parenttransform.position + local; }
			set { local = parenttransform == null ? value : value - parenttransform.position; }
		}

		/// <summary>Setting a parent keeps the world position, as the engine does.</summary>
		public Transform parent
		{
			get { return parenttransform; }
			set
			{
				Vector3 world = position;
				if (parenttransform != null) parenttransform.children.Remove(this);
				parenttransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Transform Find(string childname)
		{
			foreach (Transform t in children)
			{
				if (t.gameObject.name == childname && !t.destroyed) return t;
			}
			return null;
		}

		public void Translate(float x, float y, float z) { local = local + new Vector3(x, y, z); }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		/// <summary>
		/// Bounds here have zero size at the object's position, unlike Unity, which takes them from
		/// the rendered mesh.
		/// </summary>
		public Bounds bounds { get { Bounds b = new Bounds(); b.center = transform.position; return b; } }
	}

	public class MeshRenderer : Renderer { }

	public class Texture : Object { }

	/// <summary>A blank placeholder: the art is not in the files, so every pixel is white.</summary>
	public class Texture2D : Texture
	{
		public Color GetPixel(int x, int y) { return Color.white; }
		public Color32[] GetPixels32() { Color32[] pixels = new Color32[1024]; for (int i = 0; i < pixels.Length; i++) pixels[i] = new Color32(255, 255, 255, 255); return pixels; }
	}

	/// <summary>A blank placeholder clip that keeps its name; it has no samples to play.</summary>
	public class AudioClip : Object
	{
		public float length { get { return 0f; } }
		public int samples { get { return 0; } }
		public int frequency { get { return 44100; } }
	}

	/// <summary>No audio device: a source keeps its clip, volume and play state.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void PlayScheduled(double time) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void UnPause() { isPlaying = clip != null; }
		public void PlayOneShot(AudioClip shot, float scale) { }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static ThreadPriority backgroundLoadingPriority { get; set; }
		public static string loadedLevelName { get; internal set; }

		public static AsyncOperation LoadLevelAdditiveAsync(string scene) { return Engine.QueueLoad(scene); }
		public static void LoadLevelAdditive(string scene) { Engine.QueueLoad(scene); }
		public static void LoadLevel(string scene)
		{
			foreach (GameObject go in Engine.objects) Object.Destroy(go);
			loadedLevelName = scene;
			Engine.QueueLoad(scene);
		}
		public static void Quit() { Engine.quit = true; }
		public static void CaptureScreenshot(string file) { }
	}

	public static class Resources
	{
		public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.isDone = true; return op; }
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.objects)
			{
				// Only scene objects and their components are found here, whereas Unity also
				// returns loaded assets.
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}
	}

	public class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : string.Empty; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
		/// <summary>
		/// Values live only in memory here, unlike Unity, which writes them to disk and keeps them
		/// between runs.
		/// </summary>
		public static void Save() { }
	}
}

namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
		public static AsyncOperation UnloadSceneAsync(string scene) { return Engine.Unload(scene); }
	}
}

// Namespaces that files import though nothing in them is used; a namespace needs a type to exist.
namespace UnityEngine.UI { class Unused { } }
namespace tk2dRuntime.TileMap { class Unused { } }
namespace RTP { class Unused { } }
