using System;
using System.Collections;
using UnityEngine;

public sealed class Scheduler : SingletonMonoBehaviour<Scheduler> {
	// Calls action after delay seconds (game time, or real time when scaledTime is false), unless owner is gone by then.
	public void CallMethodWithDelay(UnityEngine.Object owner, Action action, float delay, bool scaledTime = true) {
		StartCoroutine(CallWithDelay(owner, action, delay, scaledTime));
	}

	IEnumerator CallWithDelay(UnityEngine.Object owner, Action action, float delay, bool scaledTime) {
		if (scaledTime) {
			yield return new WaitForSeconds(delay);
		} else {
			yield return new WaitForSecondsRealtime(delay);
		}
		if (owner != null) {
			action();
		}
	}
}
