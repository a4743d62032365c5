// A stand-in for Unity's engine: the frame loop and scene loading that the engine does, driven by the program
// that plays the engine's part (host/): it builds each scene, sets the input, runs frames and hears the sounds.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float FRAME = 1f / 60f;

		// Builds the named scene's objects; called by Load and by SceneManager.LoadScene.
		public static Action<string> builder;
		// Where the sounds played and the quit are told.
		public static Action<string> output = Console.WriteLine;
		public static List<string> errors = new List<string>();
		public static bool quit;

		internal static string pendingScene;
		private static List<GameObject> roots = new List<GameObject>();
		private static List<GameObject> destroyLater = new List<GameObject>();
		private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// Starts afresh, as a new run of the program would.
		public static void Reset(int seed) {
			roots.Clear();
			destroyLater.Clear();
			errors.Clear();
			pendingScene = null;
			quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			Input.axes.Clear();
			Input.buttons.Clear();
			Input.mousePosition = Vector3.zero;
			Cursor.visible = true;
			Random.generator = new System.Random(seed);
			ClearPresses();
		}

		// Destroys every object that is not kept, builds the scene, then wakes its objects.
		public static void Load(string scene) {
			foreach(GameObject go in roots.ToArray()) {
				if(!go.keep) {
					go.destroyed = true;
					roots.Remove(go);
				}
			}
			Print("scene " + scene);
			builder(scene);
			foreach(GameObject go in roots.ToArray()) {
				AwakeTree(go);
			}
		}

		// A prefab lies outside the scene: it is found by nothing and only copied.
		public static GameObject Prefab(GameObject go) {
			roots.Remove(go);
			go.prefab = true;
			return go;
		}

		public static void SetButton(string button, bool held) {
			if(held) {
				Input.buttons.Add(button);
			}
			else {
				Input.buttons.Remove(button);
			}
		}

		public static void SetAxis(string axis, float value) {
			Input.axes[axis] = value;
		}

		public static void MoveMouse(float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
		}

		public static void PressMouse(int button) {
			Input.mouseDown[button] = true;
		}

		public static void ReleaseMouse(int button) {
			Input.mouseUp[button] = true;
		}

		public static void PressEscape() {
			Input.escape = true;
		}

		// One frame: Start where due, Update, the clips and sounds, LateUpdate; then what was destroyed goes,
		// and a scene asked for is loaded.
		public static void Frame() {
			Time.deltaTime = FRAME * Time.timeScale;
			Time.time += Time.deltaTime;
			List<Component> list = new List<Component>();
			foreach(GameObject go in AllObjects()) {
				if(go.activeInHierarchy) {
					list.AddRange(go.components);
				}
			}
			foreach(Component c in list) {
				if(c is MonoBehaviour && c.awoken && !c.started && c.gameObject.activeInHierarchy) {
					c.started = true;
					Call(c, "Start");
				}
			}
			Each(list, "Update");
			foreach(Component c in list) {
				if(c.gameObject.activeInHierarchy) {
					if(c is Animation) {
						((Animation)c).Step(Time.deltaTime);
					}
					else if(c is AudioSource) {
						((AudioSource)c).Step(FRAME);
					}
				}
			}
			Each(list, "LateUpdate");
			foreach(GameObject go in destroyLater) {
				go.destroyed = true;
				if(go.transform.parent != null) {
					go.transform.parent.children.Remove(go.transform);
				}
				roots.Remove(go);
			}
			destroyLater.Clear();
			ClearPresses();
			if(pendingScene != null) {
				string scene = pendingScene;
				pendingScene = null;
				Load(scene);
			}
		}

		private static void Each(List<Component> list, string method) {
			foreach(Component c in list) {
				if(c is MonoBehaviour && c.started && c.gameObject.activeInHierarchy) {
					Call(c, method);
				}
			}
		}

		private static void ClearPresses() {
			Input.mouseDown = new bool[2];
			Input.mouseUp = new bool[2];
			Input.escape = false;
		}

		// Every object, parents before their children, in the order they were made.
		public static IEnumerable<GameObject> AllObjects() {
			List<GameObject> list = new List<GameObject>();
			foreach(GameObject go in roots.ToArray()) {
				AddTree(go, list);
			}
			return list;
		}

		private static void AddTree(GameObject go, List<GameObject> list) {
			list.Add(go);
			foreach(Transform t in go.transform.children.ToArray()) {
				AddTree(t.gameObject, list);
			}
		}

		public static string PathOf(GameObject go) {
			Transform p = go.transform.parent;
			return p == null ? go.name : PathOf(p.gameObject) + "/" + go.name;
		}

		internal static void AddRoot(GameObject go) {
			roots.Add(go);
		}

		internal static void RemoveRoot(GameObject go) {
			roots.Remove(go);
		}

		internal static void DestroyLater(GameObject go) {
			destroyLater.Add(go);
		}

		internal static void AwakeTree(GameObject go) {
			if(!go.activeInHierarchy) {
				return;
			}
			foreach(Component c in go.components.ToArray()) {
				if(c is MonoBehaviour && !c.awoken) {
					c.awoken = true;
					Call(c, "Awake");
				}
			}
			foreach(Transform t in go.transform.children.ToArray()) {
				AwakeTree(t.gameObject);
			}
		}

		private static void Call(Component c, string method) {
			MethodInfo m = FindMethod(c.GetType(), method, false);
			if(m != null && m.GetParameters().Length == 0) {
				Invoke(m, c, null);
			}
		}

		internal static void Sound(AudioSource source, AudioClip clip) {
			Print("sound " + PathOf(source.gameObject) + ": " + (clip == null ? "(none)" : clip.name));
		}

		public static void Print(string line) {
			output(line);
		}

		internal static void Warn(string line) {
			Console.Error.WriteLine(line);
		}

		// The most derived method of that name, private or not; one that takes the value is preferred when a
		// value is sent, else one without parameters.
		internal static MethodInfo FindMethod(Type type, string name, bool hasValue) {
			string key = type.FullName + ":" + name + ":" + hasValue;
			MethodInfo found;
			if(methods.TryGetValue(key, out found)) {
				return found;
			}
			for(Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType) {
				MethodInfo other = null;
				foreach(MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					if(m.Name != name || m.GetParameters().Length > 1) {
						continue;
					}
					if((m.GetParameters().Length == 1) == hasValue) {
						found = m;
						break;
					}
					other = m;
				}
				if(found == null) {
					found = other;
				}
			}
			methods[key] = found;
			return found;
		}

		internal static object Convert(object value, Type type) {
			if(value == null || type.IsInstanceOfType(value)) {
				return value;
			}
			return System.Convert.ChangeType(value, type);
		}

		// A script's error is told and the frame goes on, as in Unity.
		internal static void Invoke(MethodInfo m, object target, object[] args) {
			try {
				m.Invoke(target, args);
			}
			catch(TargetInvocationException e) {
				string message = target.GetType().Name + "." + m.Name + ": " + e.InnerException;
				errors.Add(message);
				Warn(message);
			}
		}
	}
}
