/*
 * Tells the stage once, through a MoveClear message, when the first collider enters this trigger;
 * later entries are ignored.
 */
using UnityEngine;

public class MoveClearTrigger : MonoBehaviour
{
	bool isSend;

	void OnTriggerEnter(Collider col)
	{
		if (isSend == false) {
			GameMode.instance.stage.SendMessage ("MoveClear");
			isSend = true;
		}
	}
}
