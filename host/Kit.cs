using UnityEngine;

// What every scene is built from: objects, components, blank placeholder sprites and clips, and clips with
// the events that move a flow on. A sprite or a sound is named after its object, field and index.
public static class Kit {
	public const float CLIP = 0.5f;

	// The main camera: world x 0..8, y -6..0 on the screen.
	public static void Camera() {
		Obj("Main Camera", null).AddComponent<UnityEngine.Camera>().transform.position = new Vector3(4, -3, -10);
	}

	public static GameObject Obj(string name, GameObject parent) {
		GameObject go = new GameObject(name);
		if(parent != null) {
			go.transform.parent = parent.transform;
		}
		return go;
	}

	// An object with a sprite renderer showing a blank sprite named after it.
	public static GameObject Sprite(string name, GameObject parent) {
		GameObject go = Obj(name, parent);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return go;
	}

	// An object with a sprite renderer and the script T, whose image holds n blank sprites.
	public static T Image<T>(string name, GameObject parent, int n) where T : ImageMonoBehaviour {
		GameObject go = Sprite(name, parent);
		T t = go.AddComponent<T>();
		t.image = Sprites(name, n);
		return t;
	}

	// An object with the script T, and clips of CLIP seconds with no events.
	public static T Add<T>(string name, GameObject parent, params string[] clips) where T : MonoBehaviour {
		GameObject go = Obj(name, parent);
		if(clips.Length > 0) {
			Anim(go, clips);
		}
		return go.AddComponent<T>();
	}

	// Takes the object out of the scene as a prefab, with clips of CLIP seconds with no events.
	public static GameObject Prefab(GameObject go, params string[] clips) {
		if(clips.Length > 0) {
			Anim(go, clips);
		}
		return Engine.Prefab(go);
	}

	// A prefab of the script T, whose image holds n blank sprites.
	public static GameObject PreImage<T>(string name, int n) where T : ImageMonoBehaviour {
		return Engine.Prefab(Image<T>(name, null, n).gameObject);
	}

	public static Sprite[] Sprites(string name, int n) {
		Sprite[] s = new Sprite[n];
		for(int i = 0; i < n; i++) {
			s[i] = new Sprite(name + ".image[" + i + "]");
		}
		return s;
	}

	public static AudioClip Sound(string name) {
		return new AudioClip(name, CLIP);
	}

	public static AudioClip[] Sounds(string name, int n) {
		AudioClip[] s = new AudioClip[n];
		for(int i = 0; i < n; i++) {
			s[i] = Sound(name + ".sound[" + i + "]");
		}
		return s;
	}

	// Clips of CLIP seconds with no events.
	public static Animation Anim(GameObject go, params string[] clips) {
		Animation a = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
		foreach(string c in clips) {
			Clip(a, c, CLIP);
		}
		return a;
	}

	// A clip of the given length whose events are method names, each called at the end of the clip,
	// or at the time written before it as "0.5:turnHalf", or with an int as "setImageData=3".
	public static void Clip(Animation a, string name, float length, params string[] events) {
		AnimationClip clip = new AnimationClip();
		clip.name = name;
		clip.length = length;
		foreach(string e in events) {
			AnimationEvent ev = new AnimationEvent();
			string f = e;
			ev.time = length;
			int colon = f.IndexOf(':');
			if(colon >= 0) {
				ev.time = float.Parse(f.Substring(0, colon), System.Globalization.CultureInfo.InvariantCulture);
				f = f.Substring(colon + 1);
			}
			int eq = f.IndexOf('=');
			if(eq >= 0) {
				ev.intParameter = int.Parse(f.Substring(eq + 1));
				f = f.Substring(0, eq);
			}
			ev.functionName = f;
			clip.AddEvent(ev);
		}
		a.AddClip(clip, name);
	}
}
