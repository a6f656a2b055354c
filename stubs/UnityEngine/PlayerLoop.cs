// Stand-in for Unity's frame loop (Unity has no API for it): the open scene, its messages,
// coroutines and what a plug-in stand-in queues for the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class PlayerLoop {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double until;
			public int frame;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Action> nextFrame = new List<Action>();
		static readonly List<Routine> routines = new List<Routine>();
		static double clock;
		static int frame;

		public static void RunFrames (int count, float deltaTime) {
			for (int n = 0; n < count; n++) {
				Time.deltaTime = deltaTime;
				clock += deltaTime;
				frame++;
				var queued = nextFrame.ToArray();
				nextFrame.Clear();
				foreach (var action in queued)
					action();
				foreach (var b in Behaviours())
					if (!b.awoken && b.gameObject.Live)
						b.Wake();
				foreach (var b in Behaviours())
					if (b.awoken && !b.started && b.gameObject.Live) {
						b.started = true;
						if (b.Send("Start") is IEnumerator start)
							b.StartCoroutine(start);
					}
				foreach (var b in Behaviours())
					if (b.started && b.gameObject.Live)
						b.Send("Update");
				foreach (var r in routines.ToArray())
					if (routines.Contains(r) && r.frame < frame && clock + 1e-6 >= r.until)
						Step(r);
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours () =>
			scene.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator steps) {
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		static void Step (Routine r) {
			if (!r.steps.MoveNext()) {
				routines.Remove(r);
				return;
			}
			r.frame = frame;
			r.until = clock + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		internal static void StopRoutines (GameObject o) => routines.RemoveAll(r => r.owner.gameObject == o);

		internal static void EndScene () {
			foreach (var o in scene.ToArray()) {
				o.destroyed = true;
				StopRoutines(o);
				// Sends only OnDestroy in this stub; Unity also sends OnDisable first to enabled
				// behaviours.
				foreach (var b in o.components.OfType<MonoBehaviour>().ToArray())
					if (b.awoken)
						b.Send("OnDestroy");
			}
			scene.Clear();
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// Waits on the frame clock here, like WaitForSeconds; Unity's waits on unscaled real time.
	/// </summary>
	public class WaitForSecondsRealtime : WaitForSeconds {
		public WaitForSecondsRealtime (float seconds) : base(seconds) { }
	}
}
