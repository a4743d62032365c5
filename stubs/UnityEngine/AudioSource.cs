// A stand-in for Unity's engine: plays clips; each sound played is reported to the program that runs the engine.
namespace UnityEngine {
	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public float time;
		public bool isPlaying { get; private set; }

		public void PlayOneShot(AudioClip c) {
			Engine.Sound(this, c);
		}

		public void Play() {
			isPlaying = clip != null;
			if(isPlaying) {
				Engine.Sound(this, clip);
			}
		}

		public void Stop() {
			isPlaying = false;
			time = 0;
		}

		// Audio runs in real time, whatever Time.timeScale is.
		internal void Step(float dt) {
			if(!isPlaying) {
				return;
			}
			time += dt;
			if(time >= clip.length) {
				if(loop) {
					time -= clip.length;
				}
				else {
					Stop();
				}
			}
		}

		internal override void CopyFrom(Component source) {
			clip = ((AudioSource)source).clip;
			volume = ((AudioSource)source).volume;
			loop = ((AudioSource)source).loop;
		}
	}
}
