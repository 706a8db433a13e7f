// Stand-in for the Unity engine's player loop. It is not part of the engine's API: the start
// (host/) and the tests drive it. It keeps every object, runs the frame (Awake, Start, Update,
// coroutines, LateUpdate, then the destroys), loads scenes by name from builders that the start
// registers, and sets the input for a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Behaviour> behaviours = new List<Behaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Object> destroyqueue = new List<Object>();
		static List<KeyValuePair<string, AsyncOperation>> loads = new List<KeyValuePair<string, AsyncOperation>>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string loadingscene;

		/// <summary>Frames run since the start.</summary>
		public static int frame { get; private set; }
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;
		/// <summary>Errors that a script threw; the engine logs them and goes on, as Unity does.</summary>
		public static List<Exception> errors = new List<Exception>();

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		/// <summary>Forgets every object, scene builder, input and time: a fresh start.</summary>
		public static void Clear()
		{
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyqueue.Clear();
			loads.Clear(); scenes.Clear(); errors.Clear();
			Input.held.Clear(); Input.pressed.Clear(); Input.axes.Clear();
			Time.time = 0f; Time.deltaTime = 0f; frame = 0; quit = false;
		}

		/// <summary>Names the builder that creates a scene's objects when the game loads that scene.</summary>
		public static void RegisterScene(string scene, Action build) { scenes[scene] = build; }

		/// <summary>Builds the first scene at once, as the player does at launch.</summary>
		public static void LoadFirstScene(string scene)
		{
			Application.loadedLevelName = scene;
			Build(scene);
		}

		static void Build(string scene)
		{
			Action build;
			loadingscene = scene;
			try { if (scenes.TryGetValue(scene, out build)) build(); }
			finally { loadingscene = null; }
		}

		internal static AsyncOperation QueueLoad(string scene)
		{
			AsyncOperation op = new AsyncOperation();
			loads.Add(new KeyValuePair<string, AsyncOperation>(scene, op));
			return op;
		}

		internal static AsyncOperation Unload(string scene)
		{
			foreach (GameObject go in objects)
			{
				if (go.scene == scene && go.transform.parent == null) Object.Destroy(go);
			}
			AsyncOperation op = new AsyncOperation();
			op.isDone = true;
			return op;
		}

		/// <summary>A button held down this frame; pressed is true on the frame it goes down.</summary>
		public static void SetButton(string button, bool down, bool pressed)
		{
			if (down) Input.held.Add(button); else Input.held.Remove(button);
			if (pressed) Input.pressed.Add(button);
		}

		public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }

		/// <summary>Runs one frame of the player loop.</summary>
		public static void Step(float deltatime)
		{
			frame++;
			Time.deltaTime = deltatime;
			Time.time += deltatime;
			KeyValuePair<string, AsyncOperation>[] pending = loads.ToArray();
			loads.Clear();
			foreach (KeyValuePair<string, AsyncOperation> load in pending)
			{
				Build(load.Key);
				load.Value.isDone = true;
			}
			AwakeNew();
			foreach (Behaviour b in behaviours.ToArray())
			{
				if (b.started || !Alive(b) || !b.enabled) continue;
				b.started = true;
				Call(b, "Start");
			}
			foreach (Behaviour b in behaviours.ToArray())
			{
				if (b.started && Alive(b) && b.enabled) Call(b, "Update");
			}
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!Alive(co.owner)) { co.done = true; continue; }
				if (Time.time + 1e-5f >= co.waituntil) Resume(co);
			}
			coroutines.RemoveAll(c => c.done);
			foreach (Behaviour b in behaviours.ToArray())
			{
				if (b.started && Alive(b) && b.enabled) Call(b, "LateUpdate");
			}
			foreach (Object o in destroyqueue.ToArray()) Remove(o);
			destroyqueue.Clear();
			Input.pressed.Clear();
		}

		static bool Alive(Behaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

		/// <summary>Sends Awake to the components of active objects that have not had it.</summary>
		internal static void AwakeNew()
		{
			foreach (Behaviour b in behaviours.ToArray())
			{
				if (b.awoken || !Alive(b)) continue;
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		internal static void Resume(Coroutine co)
		{
			try
			{
				IEnumerator step = co.routine;
				if (!step.MoveNext()) { co.done = true; return; }
				WaitForSeconds wait = step.Current as WaitForSeconds;
				co.waituntil = wait == null ? 0f : Time.time + wait.seconds;
			}
			catch (Exception e)
			{
				co.done = true;
				Report(e);
			}
		}

		static void Remove(Object o)
		{
			GameObject go = o as GameObject;
			if (go == null)
			{
				o.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
			behaviours.RemoveAll(b => b.gameObject == go);
		}

		internal static MethodInfo FindMethod(Type type, string method, int arguments)
		{
			string key = type.FullName + "." + method + "/" + arguments;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == method && m.GetParameters().Length == arguments) { found = m; break; }
				}
			}
			methods[key] = found;
			return found;
		}

		static void Call(Behaviour b, string message)
		{
			MethodInfo m = FindMethod(b.GetType(), message, 0);
			if (m == null) return;
			try { m.Invoke(b, null); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		internal static void Report(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine("error: " + e.GetType().Name + ": " + e.Message + FirstFrame(e));
		}

		static string FirstFrame(Exception e)
		{
			string trace = e.StackTrace ?? string.Empty;
			int line = trace.IndexOf('\n');
			return " " + (line < 0 ? trace : trace.Substring(0, line)).Trim();
		}
	}
}
