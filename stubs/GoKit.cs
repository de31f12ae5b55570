// Plain stand-in for the GoKit tween library: its tweens are linear, whatever the ease.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GoEaseType { CubicIn, BackOut }

public class AbstractGoTween {
	internal Transform target;
	internal Vector3 from, end;
	internal bool scale;
	internal float duration, elapsed;
	internal Action<AbstractGoTween> done;
	public AbstractGoTween setOnCompleteHandler(Action<AbstractGoTween> onComplete) { done = onComplete; return this; }
}

public class GoTweenConfig : AbstractGoTween {
	/// <summary>
	/// isRelative is ignored here, so end is always an absolute position, whereas GoKit treats a
	/// relative end as an offset from the start.
	/// </summary>
	public GoTweenConfig position(Vector3 end, bool isRelative) { this.end = end; return this; }
	public GoTweenConfig setEaseType(GoEaseType easeType) => this;
	public GoTweenConfig onComplete(Action<AbstractGoTween> onComplete) { done = onComplete; return this; }
}

public class Go : MonoBehaviour {
	static Go instance;
	List<AbstractGoTween> tweens = new List<AbstractGoTween>();

	public static AbstractGoTween to(Transform target, float duration, GoTweenConfig tween) {
		if (!instance) instance = new GameObject("Go").AddComponent<Go>();
		tween.target = target;
		tween.duration = duration;
		tween.from = tween.scale ? target.localScale : target.position;
		instance.tweens.Add(tween);
		return tween;
	}

	public static void killAllTweensWithTarget(Transform target) => instance?.tweens.RemoveAll(t => t.target == target);

	void Update() {
		foreach (AbstractGoTween t in tweens.ToArray()) {
			float k = Math.Min((t.elapsed += Time.deltaTime) / t.duration, 1);
			Vector3 v = k < 1 ? t.from + (t.end - t.from) * k : t.end;
			if (t.scale) t.target.localScale = v; else t.target.position = v;
			if (k == 1 && tweens.Remove(t)) t.done?.Invoke(t);
		}
	}
}

public static class GoExtensions {
	public static AbstractGoTween scaleTo(this Transform target, float duration, Vector3 end, bool isRelative) =>
		Go.to(target, duration, new GoTweenConfig { end = end, scale = true });
}
