/*
 * On the leader peer, reports each AI tank's state to the others: position and rotation once a
 * second, and target, firing and destination only when they differ from the last value sent. It
 * also turns OnHit into local damage plus an hp update, requests the death of tanks that are not
 * client-only, and announces righting.
 */
using UnityEngine;

public class AITransmitState : MonoBehaviour {

	private AIManager aiMgr = null;
	private ObjectState objectState = null;
	private ObjectState lastTarget = null;
	private bool lastFire = false;
	private Vector3 lastPathPos = Vector3.zero;
	private float time = 0.0f;
	private float nextMoveSendTime = 0.0f;
	private Server server = null;
	
	void Start () {
		aiMgr = GetComponent<AIManager>();
		objectState = GetComponent<ObjectState>();
		server = Server.instance;
	}
	
	void Update () {
		if (GameMode.instance.isRun && server.IsLeader()) {
			time += Time.deltaTime;
			
			UpdateSendMovePacket();
			UpdateSendPathPosPacket();
			UpdateSendTargetPacket();
			UpdateSendIsFirePacket();
		}
	}
	
	private void OnHit(int damage) {
		// Damage is applied first so the hp sent is already reduced.
		SendMessage("Damage", damage);
        Server.instance.P2PUpdateAIHit(objectState.slot, objectState.hp);
	}

	private void OnDead(int attackerID) {
		// Resets the last sent values; nothing more is sent while the tank is dead.
		lastTarget = null;
		lastFire = false;

		if(!objectState.isClientOnly) {
			Server.instance.RequestAIDead(objectState.slot, attackerID, objectState.objectIndex);
		}
	}

	private bool IsTargetStateChange() {
		return (objectState.target != lastTarget);
	}

	private bool IsFireStateChange() {
		return (objectState.isFire != lastFire);
	}

	private bool IsPathPosStateChange() {
		return (objectState.pathPos != lastPathPos);
	}

	private void UpdateSendMovePacket() {
        if ((objectState.isAlive) && (time >= nextMoveSendTime)) {
            SendMovePacket();
        }
	}

	private void SendMovePacket() {
		// One position update per second while alive.
		nextMoveSendTime = time + 1.0f;
        Server.instance.P2PUpdateAIMove(objectState.slot, transform.rotation.eulerAngles, transform.position);
	}

	private void UpdateSendTargetPacket() {
        if ((objectState.isAlive) && IsTargetStateChange()) {
            SendTargetPacket();
        }
	}

	private void SendTargetPacket() {
		lastTarget = objectState.target;
        // No target goes out as identifier 0, which SetTarget turns back into null.
        Server.instance.P2PUpdateAITarget(objectState.slot, (objectState.target) ? objectState.target.identifier : 0);
	}

	private void UpdateSendIsFirePacket() {
        if ((objectState.isAlive) && IsFireStateChange()) {
            SendIsFirePacket();
        }
	}

	private void SendIsFirePacket() {
		lastFire = objectState.isFire;
        Server.instance.P2PUpdateAIAttack(objectState.slot, objectState.isFire);
    }

	private void UpdateSendPathPosPacket() {
        if ((objectState.isAlive) && IsPathPosStateChange()) {
            SendPathPosPacket();
        }
	}

	private void SendPathPosPacket() {
		lastPathPos = objectState.pathPos;
        Server.instance.P2PUpdateAIPathPos(objectState.slot, objectState.pathPos, transform.position);
	}

    private void StandErect()
    {
        // Forgetting the last target makes the current target be resent on the next frame after
        // righting.
        lastTarget = null;
        Server.instance.P2PUpdateAIErect(objectState.slot);
    }

}
