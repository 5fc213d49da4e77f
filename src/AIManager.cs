/*
 * Drives a computer-controlled tank's decisions on the leader peer only. Each frame while the game
 * is playing it decides whether to fire, picks or switches targets, and runs a two-state machine
 * (standby, chase) that writes destination points into ObjectState.pathPos, where movement and
 * network code take over. Standard tanks chase and flank a target; just-move tanks walk a fixed
 * list of points given by SetPath. All timers compare against time, a local clock that advances
 * only on the leader.
 */
using UnityEngine;
using System.Collections.Generic;
using Pathfinding;

[RequireComponent (typeof (ObjectState))]
public class AIManager : MonoBehaviour {
	private enum FSMAIType {
		AT_STANDARD,
		AT_JUST_MOVE,
	}
	private enum FSMMoveState {
		MS_STADNBY,
		MS_CHASE,
	}
	public enum FSMObjectType {
		OT_AI_USER,
		OT_AI_OBJECT,
	}

	/// <summary>
	/// Written by AIHelthManager on each enemy bullet hit; used to switch target when the current
	/// one is out of range.
	/// </summary>
	public ObjectState lastAttacker = null;

	private ObjectState objectState = null;
	private float time = 0.0f;
	private Server server = null;
	private List<Vector3> movePath = null;
	int cPathIndex = 0;
	
	private FSMAIType fsmType = FSMAIType.AT_STANDARD;
	private FSMMoveState fsmState = FSMMoveState.MS_STADNBY;
	private FSMObjectType fsmObject = FSMObjectType.OT_AI_USER;
	private float nextSearchTime = 0.0f;
	private float nextChaseMoveTime = 0.0f;
	private float nextChaseStopTime = 0.0f;
	private float nextTargetDirTime = 0.0f;
	private float nextFireTime = 0.0f;
	private float nextStanbyTime = 0.0f;
	private float nextMoveSendTime = 0.0f;

	public AIManager.FSMObjectType objectType {
		get {
			return this.fsmObject;
		}
	}

	/// <summary>
	/// True once every point in movePath is consumed; needs SetPath to have supplied a list.
	/// </summary>
	public bool isMoveComplete {
		get {
			return (cPathIndex >= movePath.Count);
		}
		private set {
		}
	}

	public bool isStanby {
		get {
			return (fsmState == FSMMoveState.MS_STADNBY);
		}
		private set {
		}
	}

	private void Awake() {
		objectState = this.GetComponent<ObjectState>();
		server = Server.instance;
		objectState.isAI = true;
	}

	private void Start() {
		// Just-move tanks need SetJustMove and SetPath before Start, since the first point is read
		// here.
		if (fsmType == FSMAIType.AT_JUST_MOVE) {
			objectState.pathPos = movePath[0];
		}
	}

	private void Update() {
		if (server.IsLeader() && GameMode.instance.isPlaying) {
			time += Time.deltaTime;

			UpdateFire();
			UpdateTarget();
			UpdateAI();
		}
	}
	
	private void UpdateFire() {	
		if (fsmType == FSMAIType.AT_JUST_MOVE) {
			return;
		}
		
		// Re-evaluated at most every 0.3 s; fire is on while the target is within turret range
		// plus 1 unit.
		if (objectState.target != null && objectState.target.isAlive && time >= nextFireTime) {
			nextFireTime = time + 0.3f;

			bool isFire = (Vector3.Distance(transform.position, objectState.target.transform.position) < objectState.status.turretRange + 1.0f);
			objectState.isFire = isFire;
		}
	}

	private void UpdateTarget() {
		if (fsmType == FSMAIType.AT_JUST_MOVE) {
			return;
		}
		
		// A search is forced at once when the target is missing or dead; if it finds nothing the
		// old target is kept.
		if (time >= nextSearchTime || objectState.target == null || objectState.target.isDead) {
			nextSearchTime = time + 0.3f;

			ObjectState newTarget = Identifiers.instance.FindNearTarget(objectState);
			if (newTarget != null) {
				objectState.target = newTarget;
			}
		}
        else {
			// While the current target is beyond turret range, a living enemy that hit this tank
			// replaces it, looked up fresh by identifier.
			if (Vector3.Distance(transform.position, objectState.target.transform.position) > objectState.status.turretRange) {
                if (lastAttacker && objectState.identifier != lastAttacker.identifier && objectState.alliance != lastAttacker.alliance) {
                    ObjectState state = Identifiers.instance.GetObject(lastAttacker.identifier);
                    if (state.isAlive) {
                        objectState.target = state;
                    }
                }
			}
		}
	}

	private void UpdateAI() {
		// AI objects still fire and pick targets; only OT_AI_USER tanks run the movement states.
		if (fsmObject != FSMObjectType.OT_AI_USER) {
			return;
		}
		
		switch (fsmState) {
			case FSMMoveState.MS_CHASE: {
				UpdateAIChase();
				break;
			}

			case FSMMoveState.MS_STADNBY: {
				UpdateAIStandby();
				break;
			}
		}
	}

	private void UpdateAIChase() {
		// Destinations are reissued only every 5 s, which also limits just-move tanks to one
		// waypoint advance per 5 s.
		if (time >= nextChaseMoveTime) {
			nextChaseMoveTime = time + 5.0f;

			switch (fsmType) {
					
				case FSMAIType.AT_STANDARD: {
					// A standard tank gets a new point only while out of turret range; within
					// range it keeps its last destination.
					if ((objectState.target) &&(Vector3.Distance (transform.position, objectState.target.transform.position) > objectState.status.turretRange  )) {
						objectState.pathPos = CalcChasePoint();
					}
					break;
				}

				case FSMAIType.AT_JUST_MOVE: {
					// A waypoint counts as reached within 3 units.
					if (Vector3.Distance(transform.position, movePath[cPathIndex]) < 3.0f) {
						cPathIndex++;
					}

					if (isMoveComplete) {
						objectState.isMoveComplete = true;
						// Only just-move tanks return to standby; a standard tank stays in chase
						// once it starts.
						fsmState = FSMMoveState.MS_STADNBY;
					}
					else {
						objectState.pathPos = movePath[cPathIndex];
					}
					break;
				}

			}
		}
	}

	private void UpdateAIStandby() {

		switch (fsmType) {
			case FSMAIType.AT_STANDARD: {
                if ((objectState.target) && (objectState.target.isAlive)){
                    fsmState = FSMMoveState.MS_CHASE;
                }
				break;
			}
			
			case FSMAIType.AT_JUST_MOVE: {
				if (!isMoveComplete) {
					fsmState = FSMMoveState.MS_CHASE;
				}
				break;
			}
		}
	}

	/// <summary>
	/// Picks a spot 70 to 90 percent of turret range from the target: behind it when this tank is
	/// behind the target, otherwise on the side this tank is on, one unit back. Turret range 20
	/// puts the spot 14 to 18 units out.
	/// </summary>
	private Vector3 CalcChasePoint() {
        Vector3 targetPos;
        // Positive when the target's forward points the same way as the line from this tank to the
        // target, that is, this tank is behind it.
        bool isBehind = Vector3.Dot(objectState.target.transform.forward, (objectState.target.transform.position - transform.position).normalized) > 0.0f;
		// Negative when the line to the target opposes the target's right, that is, this tank sits
		// on the target's right side.
		bool rightSidePoint = Vector3.Dot((objectState.target.transform.position - transform.position).normalized, objectState.target.transform.right) < 0.0f;

		if (isBehind) {
			targetPos = objectState.target.transform.position + -objectState.target.transform.forward * (objectState.status.turretRange * Random.Range(0.7f, 0.9f));
		}
		else if (rightSidePoint) {
			targetPos = objectState.target.transform.position + objectState.target.transform.right * (objectState.status.turretRange * Random.Range(0.7f, 0.9f)) + -objectState.target.transform.forward;
		}
		else {
			targetPos = objectState.target.transform.position + -objectState.target.transform.right * (objectState.status.turretRange * Random.Range(0.7f, 0.9f)) + -objectState.target.transform.forward;
		}

		Vector3 pos = Terrain.activeTerrain.GetPosition();
		Vector3 size = Terrain.activeTerrain.terrainData.size;
		// x and z are clamped 2 units inside the active terrain's edges; y is kept.
		targetPos = new Vector3(Mathf.Clamp(targetPos.x, pos.x + 2.0f, pos.x + size.x - 2.0f), targetPos.y, Mathf.Clamp(targetPos.z, pos.z + 2.0f, pos.z + size.z - 2.0f));

		return targetPos;
	}
	
	#region P2P Methods

    private void SetJustMove() {
        fsmType = FSMAIType.AT_JUST_MOVE;
    }

    private void SetPath(List<Vector3> path) {
		movePath = path;
	}

    private void SetAIType(FSMObjectType type) {
        fsmObject = type;
    }

    private void OnDead() {
        objectState.target = null;
    }

    #endregion
}
