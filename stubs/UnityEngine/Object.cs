// A stand-in for Unity's engine: the base of every engine object, with Instantiate, Destroy and DontDestroyOnLoad.
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Only GameObjects are copied here; Unity's Instantiate also takes a component or other
		/// asset.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object {
			GameObject source = original as GameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = source.CloneTree(map);
			copy.name = source.name + "(Clone)";
			foreach(KeyValuePair<Object, Object> pair in map) {
				if(pair.Value is MonoBehaviour) {
					((MonoBehaviour)pair.Value).CopyFields((MonoBehaviour)pair.Key, map);
				}
			}
			Engine.AddRoot(copy);
			Engine.AwakeTree(copy);
			return copy as T;
		}

		public static void Destroy(Object obj) {
			Engine.DestroyLater(obj as GameObject);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			go.keep = true;
		}
	}
}
