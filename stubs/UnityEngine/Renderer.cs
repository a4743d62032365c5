// A stand-in for Unity's engine: what draws an object; here only whether it is on and its order.
namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled = true;
		public int sortingOrder;

		internal override void CopyFrom(Component source) {
			enabled = ((Renderer)source).enabled;
			sortingOrder = ((Renderer)source).sortingOrder;
		}
	}
}
