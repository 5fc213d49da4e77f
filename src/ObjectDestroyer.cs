/*
 * Destroys its object when an animation event calls OnAnimationEnd, first sending the stage an
 * optional OnDestroyObject message if isSendMsg is set.
 */
using UnityEngine;

public class ObjectDestroyer : MonoBehaviour
{
	public bool isSendMsg;

	void OnAnimationEnd()
	{
		if (isSendMsg) {
			GameMode.instance.stage.SendMessage ("OnDestroyObject", SendMessageOptions.DontRequireReceiver);
		}

		Destroy (gameObject);
	}
}
