// Replacement for the LeanTween library, run by the engine stand-in's frame loop.
using UnityEngine;

public static class LeanTween {
	/// <summary>
	/// Moves world y; LeanTween moves local y.
	/// </summary>
	public static LTDescr moveLocalY(GameObject gameObject, float to, float time) {
		var tween = new GameObject().AddComponent<LTDescr>();
		(tween.target, tween.from, tween.to, tween.time) = (gameObject.transform, gameObject.transform.position.y, to, time);
		return tween;
	}
}

public class LTDescr : MonoBehaviour {
	internal Transform target;
	internal float from, to, time, passed;
	Action onComplete;
	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
	void Update() {
		passed = Math.Min(passed + Time.deltaTime, time);
		target.position.y = from + (to - from) * passed / time;
		if (passed < time) return;
		gameObject.SetActive(false);
		onComplete?.Invoke();
	}
}
