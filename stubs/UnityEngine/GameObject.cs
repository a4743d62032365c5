// A stand-in for Unity's engine: a named object with a parent, an active state, components and messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;
		internal bool destroyed;
		internal bool prefab;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.AddRoot(this);
		}

		private GameObject() {
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && !prefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// A script added here gets no Awake call; Unity calls Awake at once when the object is
		/// active.
		/// </summary>
		public T AddComponent<T>() where T : Component {
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class {
			foreach(Component c in components) {
				if(c is T) {
					return c as T;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : class {
			List<T> list = new List<T>();
			foreach(Component c in components) {
				if(c is T) {
					list.Add(c as T);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Activation sends only Awake to scripts not yet woken; Unity also sends OnEnable, and
		/// OnDisable on deactivation.
		/// </summary>
		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			active = value;
			if(!was && activeInHierarchy) {
				Engine.AwakeTree(this);
			}
		}

		public static GameObject Find(string name) {
			string[] path = name.Split('/');
			foreach(GameObject go in Engine.AllObjects()) {
				if(go.activeInHierarchy && go.name == path[path.Length - 1] && go.HasPath(path)) {
					return go;
				}
			}
			return null;
		}

		private bool HasPath(string[] path) {
			Transform t = transform;
			for(int i = path.Length - 1; i >= 0; i--) {
				if(t == null || t.gameObject.name != path[i]) {
					return false;
				}
				t = t.parent;
			}
			return path.Length == 1 || t == null;
		}

		public void SendMessage(string methodName) {
			Send(methodName, null, false);
		}

		public void SendMessage(string methodName, object value) {
			Send(methodName, value, true);
		}

		private void Send(string methodName, object value, bool hasValue) {
			if(!activeInHierarchy) {
				return;
			}
			bool received = false;
			foreach(Component c in components.ToArray()) {
				MethodInfo m = Engine.FindMethod(c.GetType(), methodName, hasValue);
				if(m == null) {
					continue;
				}
				received = true;
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new object[] { Engine.Convert(value, ps[0].ParameterType) };
				Engine.Invoke(m, c, args);
			}
			if(!received) {
				Engine.Warn("SendMessage " + methodName + " has no receiver on " + Engine.PathOf(this));
			}
		}

		internal GameObject CloneTree(Dictionary<Object, Object> map) {
			GameObject copy = new GameObject();
			copy.name = name;
			copy.active = active;
			map[this] = copy;
			foreach(Component c in components) {
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
				cc.CopyFrom(c);
			}
			foreach(Transform child in transform.children) {
				GameObject cg = child.gameObject.CloneTree(map);
				cg.transform.parentTransform = copy.transform;
				copy.transform.children.Add(cg.transform);
			}
			return copy;
		}
	}
}
