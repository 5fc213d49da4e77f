/*
 * Applies AI tank state received from the leader peer to ObjectState or to the local movement and
 * health code.
 */
using UnityEngine;

public class AIReceiveState : MonoBehaviour {

	private ObjectState objectState = null;

	void Awake () {
		objectState = GetComponent<ObjectState>();
	}
	
	private void SetTarget(int identifier) {
        // Identifier 0 or less means no target.
        objectState.target = (identifier > 0) ? Identifiers.instance.GetObject(identifier) : null;
	}

	private void SetPosition(Vector3 pos) {
		transform.position = pos;
	}

	private void SetRotation(Vector3 rot) {
		transform.rotation = Quaternion.Euler(rot);
	}

    private void SetFire(bool isfire) {
		objectState.isFire = isfire;
	}
	
	private void SetHit(int nowhp) {
		// The leader sends absolute hp; the drop is replayed as Damage so effects and death run
		// locally, and equal or higher hp is ignored.
		int damage = objectState.hp - nowhp;
        if (damage > 0) {
            SendMessage("Damage", damage);
        }
	}

	private void SetPathPos(Vector3 pos) {
		objectState.pathPos = pos;
		// Also starts a local path search to the new destination.
		SendMessage("PathSearch", pos, SendMessageOptions.DontRequireReceiver);
	}
}
