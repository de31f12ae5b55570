/*
 * Calls onTick every interval of real time, then onComplete, and destroys the timer's own
 * GameObject. Update compares against realtimeSinceStartup, so the time scale does not change the
 * pace.
 */
using System;
using UnityEngine;

namespace IceEngine {
	public class IceTimer : MonoBehaviour {
		private float interval, next;
		private int repeat;
		private Action onTick, onComplete;

		public static void Start(float interval, int repeat, Action onTick, Action onComplete, bool ignoreTimeScale) {
			IceTimer timer = new GameObject("IceTimer").AddComponent<IceTimer>();
			timer.interval = interval;
			timer.next = Time.realtimeSinceStartup + interval;
			timer.repeat = repeat;
			timer.onTick = onTick;
			timer.onComplete = onComplete;
		}

		void Update () {
			if (Time.realtimeSinceStartup < next) return;
			// Adding to next rather than to now keeps the ticks on schedule even when a frame runs
			// late.
			next += interval;
			if (null != onTick) onTick();
			// A repeat of 3 gives three ticks; 0 or less still gives one tick before completing.
			if (--repeat > 0) return;
			if (null != onComplete) onComplete();
			Destroy(gameObject);
		}
	}
}
