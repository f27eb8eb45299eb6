// Stand-in for the engine's legacy Animation: named clips that play one at a time, advance by
// deltaTime * speed, stop at their length and call their events' functions on the object as they pass.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length = 1;
		readonly List<AnimationEvent> eventList = new List<AnimationEvent>();
		public AnimationEvent[] events { get { return eventList.ToArray(); } }
		public void AddEvent(AnimationEvent evt) { eventList.Add(evt); }
	}

	public class AnimationState
	{
		public float speed = 1;
		public float time;
		public AnimationClip clip;
		public float normalizedTime { get { return time / clip.length; } set { time = value * clip.length; } }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;

		/// <summary>Any name gives a state; a clip that was never made is a blank one, one second long.</summary>
		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { clip = new AnimationClip { name = name } };
				return s;
			}
		}

		/// <summary>Starts the clip from its beginning and stops the others; a clip already playing goes on.</summary>
		public bool Play(string name)
		{
			AnimationState s = this[name];
			if (playing != s) { s.time = 0; playing = s; }
			return true;
		}
		public void CrossFade(string name) { Play(name); }
		public bool IsPlaying(string name) { return playing != null && playing.clip.name == name; }
		public void Stop() { playing = null; }

		internal void Step(float deltaTime)
		{
			if (playing == null || !enabled) return;
			AnimationState s = playing;
			float before = s.time;
			s.time += deltaTime * s.speed;
			foreach (AnimationEvent e in s.clip.events)
				if (e.time > before && e.time <= s.time && e.time <= s.clip.length && gameObject) gameObject.SendMessage(e.functionName);
			if (s.time >= s.clip.length && playing == s) playing = null;
		}
	}
}
