// A stand-in for Unity's engine: named clips that run in game time and call their events by message.
using System.Collections.Generic;

namespace UnityEngine {
	public class AnimationEvent {
		public string functionName;
		public float time;
		public int intParameter;
	}

	public class AnimationClip : Object {
		public float length;
		internal List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent e) {
			events.Add(e);
			events.Sort((a, b) => a.time.CompareTo(b.time));
		}
	}

	public class AnimationState {
		public float time;
		internal AnimationClip clip;
		internal bool playing;
		internal int generation;
	}

	public class Animation : Component {
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip(AnimationClip clip, string newName) {
			AnimationState s = new AnimationState();
			s.clip = clip;
			states[newName] = s;
		}

		public AnimationState this[string n] {
			get {
				AnimationState s;
				states.TryGetValue(n, out s);
				return s;
			}
		}

		// Stops the other clips; a clip already playing goes on, a stopped one starts from its time.
		public bool Play(string animation) {
			AnimationState s = this[animation];
			if(s == null) {
				Engine.Warn("Animation " + animation + " not found on " + Engine.PathOf(gameObject));
				return false;
			}
			foreach(AnimationState o in states.Values) {
				if(o != s && o.playing) {
					o.playing = false;
					o.time = 0;
				}
			}
			if(!s.playing) {
				s.playing = true;
				s.generation++;
			}
			return true;
		}

		public void Stop() {
			foreach(AnimationState s in states.Values) {
				s.playing = false;
				s.time = 0;
			}
		}

		public void Stop(string n) {
			AnimationState s = this[n];
			if(s != null) {
				s.playing = false;
				s.time = 0;
			}
		}

		public bool IsPlaying(string n) {
			AnimationState s = this[n];
			return s != null && s.playing;
		}

		// Moves each playing clip on by dt; events between the old and the new time are sent, and a clip that
		// reaches its end stops and rewinds, unless an event has played it again.
		internal void Step(float dt) {
			foreach(AnimationState s in new List<AnimationState>(states.Values)) {
				if(!s.playing) {
					continue;
				}
				int generation = s.generation;
				float from = s.time;
				float to = from + dt;
				bool ended = to >= s.clip.length;
				bool interrupted = false;
				foreach(AnimationEvent e in s.clip.events.ToArray()) {
					if(e.time >= from && (e.time < to || (ended && e.time <= s.clip.length))) {
						gameObject.SendMessage(e.functionName, e.intParameter);
						if(!s.playing || s.generation != generation) {
							interrupted = true;
							break;
						}
					}
				}
				if(interrupted) {
					continue;
				}
				if(ended) {
					s.playing = false;
					s.time = 0;
				}
				else {
					s.time = to;
				}
			}
		}

		internal override void CopyFrom(Component source) {
			foreach(KeyValuePair<string, AnimationState> p in ((Animation)source).states) {
				AddClip(p.Value.clip, p.Key);
			}
		}
	}
}
