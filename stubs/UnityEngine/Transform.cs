// A stand-in for Unity's engine: position and hierarchy, without rotation or scale (the scripts use neither).
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Vector3 position {
			get {
				if(parentTransform == null) {
					return localPosition;
				}
				Vector3 p = parentTransform.position;
				return new Vector3(p.x + localPosition.x, p.y + localPosition.y, p.z + localPosition.z);
			}
			set {
				Vector3 p = parentTransform == null ? Vector3.zero : parentTransform.position;
				localPosition = new Vector3(value.x - p.x, value.y - p.y, value.z - p.z);
			}
		}

		// Setting the parent keeps the world position, as Unity does.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if(parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				else {
					Engine.RemoveRoot(gameObject);
				}
				parentTransform = value;
				if(value != null) {
					value.children.Add(this);
				}
				else {
					Engine.AddRoot(gameObject);
				}
				position = world;
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		// Finds a child by name or "a/b" path, inactive ones too.
		public Transform Find(string n) {
			Transform t = this;
			foreach(string part in n.Split('/')) {
				Transform found = null;
				foreach(Transform c in t.children) {
					if(c.gameObject.name == part && !c.gameObject.destroyed) {
						found = c;
						break;
					}
				}
				if(found == null) {
					return null;
				}
				t = found;
			}
			return t;
		}

		internal override void CopyFrom(Component source) {
			localPosition = ((Transform)source).localPosition;
		}
	}
}
