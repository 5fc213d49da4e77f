/*
 * Relays animation start and end events to target as OnAnimationStart and OnAnimationEnd; a target
 * without those methods is ignored, but target must be assigned.
 */
using UnityEngine;

public class AnimationEventReceiver : MonoBehaviour {
	public GameObject	target;

	public void OnEnd() {
		target.SendMessage("OnAnimationEnd", SendMessageOptions.DontRequireReceiver);
	}
	public void OnStart() {
		target.SendMessage("OnAnimationStart", SendMessageOptions.DontRequireReceiver);
	}
}
