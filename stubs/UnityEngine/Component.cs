// A stand-in for Unity's engine: a part of a GameObject.
namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : class {
			return gameObject.GetComponents<T>();
		}

		internal bool awoken;
		internal bool started;

		// Copies what the engine keeps of a component when a prefab is instantiated.
		internal virtual void CopyFrom(Component source) {
		}
	}
}
