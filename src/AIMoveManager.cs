/*
 * Moves a computer-controlled tank along an A* path on every peer. PathSearch asks the Seeker for
 * a path to a destination; the PathFinding callback stores it, and each frame UpdatePathMove turns
 * the hull toward the next waypoint, accelerates when roughly aligned and translates the tank,
 * updating ObjectState.moveState and the track or water particles. When the last waypoint is
 * passed, EndSearch clears the path and UpdateLookAtTarget turns the idle tank toward its target.
 * Speed built up while driving is reported as ramming power when the tank collides with a living
 * enemy.
 */
using UnityEngine;
using Pathfinding;

public class AIMoveManager : MonoBehaviour {
	
	private AIManager aiMgr = null;
	private Server server = null;
	private ObjectState objectState = null;
    private Seeker seeker = null;
	private float time = 0.0f;
	private float overturnTime = 0.0f;
	private float targetDir = 0.0f;
	/// <summary>
	/// Current path; null while idle or after the last waypoint.
	/// </summary>
	private Path path = null;
	private int currentWaypoint = 0;
	private bool isPathSearch = false;
	private float findPathTime = 0.0f;
	/// <summary>
	/// True after a path ends or fails, false while a path is followed; gates UpdateLookAtTarget.
	/// </summary>
	private bool isMoveCompleate = false;

	/// <summary>
	/// Current forward speed, ramped toward the target speed rather than set directly.
	/// </summary>
	private float cSpeed = 0.0f;
	private float cRotate = 0.0f;
    /// <summary>
    /// Follows the same ramp as cSpeed but is zeroed after every collision, so a ram reports only
    /// speed built up since the last contact.
    /// </summary>
    private float rammingPower = 0.0f;

    private GameObject moveParticleL = null;
    private GameObject moveParticleR = null;
    private GameObject waterParticle = null;
    private bool isWater = false;

    // Use this for initialization
    void Start () {

		// Get gameobject's managers.
		server = Server.instance;
		aiMgr = GetComponent<AIManager>();
		if(!aiMgr) {
			Debug.Log("AIManager is null. ");
		}

		objectState = GetComponent<ObjectState>();
		if(!objectState) {
			Debug.Log("objectState is null. ");
		}

		seeker = GetComponent<Seeker>();
		if(!seeker) {
			Debug.Log("seeker is null. ");
		}

		// Set seeker call back function.
        seeker.pathCallback += PathFinding;

        InitMoveParticles();
    }

    private void InitMoveParticles() {
        // The model's collider must be a BoxCollider; the particles are placed from its bounds.
        BoxCollider boxCollider = objectState.model.collider as BoxCollider;

        moveParticleL = Instantiate(Shared.moveParticle) as GameObject;
        moveParticleL.transform.parent = objectState.model.transform;
        // Track emitters sit at the box's bottom corners, inset 0.3 units sideways and up: a box 4
        // wide and 2 high centred at zero puts them at x = ±1.7, y = -0.7.
        moveParticleL.transform.localPosition = new Vector3(boxCollider.center.x - (boxCollider.size.x / 2.0f - 0.3f), boxCollider.center.y - (boxCollider.size.y / 2.0f - 0.3f), boxCollider.center.z);
        moveParticleL.transform.localRotation = Quaternion.identity;
        moveParticleL.particleEmitter.emit = false;

        moveParticleR = Instantiate(Shared.moveParticle) as GameObject;
        moveParticleR.transform.parent = objectState.model.transform;
        moveParticleR.transform.localPosition = new Vector3(boxCollider.center.x + (boxCollider.size.x / 2.0f - 0.3f), boxCollider.center.y - (boxCollider.size.y / 2.0f - 0.3f), boxCollider.center.z);
        moveParticleR.transform.localRotation = Quaternion.identity;
        moveParticleR.particleEmitter.emit = false;

        waterParticle = Instantiate(Shared.waterParticle) as GameObject;
        waterParticle.transform.parent = objectState.model.transform;
        waterParticle.transform.localPosition = Vector3.zero;
        waterParticle.transform.localRotation = Quaternion.identity;
        waterParticle.particleEmitter.emit = false;
    }

	// Start to find path to position.
	private void PathSearch(Vector3 to) {
		isPathSearch = true;
		// The search is asynchronous; the path arrives later through PathFinding, restricted to
		// the game mode's grid mask.
		seeker.StartPath(transform.position, to, null, GameMode.instance.gridPathMask);
	}

	// Stop to find path.
	private void EndSearch() {
		path = null;
		isMoveCompleate = true;
	}

	// Path finding call back function.
	private void PathFinding(Path p) {
		// Results arriving after death are dropped; a failed search ends movement as if the path
		// had finished.
		if (objectState.isAlive) {
			if (!p.error) {
				path = p;
				currentWaypoint = 0;
				findPathTime = time;
				isMoveCompleate = false;
			}
			else {
				Debug.Log("PathFinding is return error");
				EndSearch();
			}
		}

		// Cleared in every case so a new search can be tracked.
		isPathSearch = false;
	}

	// Update is called once per frame.
	private void Update () {
        // time advances only while the game runs and the tank is alive.
        if (GameMode.instance.isRun && objectState.isAlive) {

			time += Time.deltaTime;

			if (!objectState.isOverturn) {
				UpdatePathMove();
				UpdateLookAtTarget();
			}
            else {
                // An overturned tank stops driving (UpdatePathMove drops its speed) and asks to be
                // set upright through StandErect once time reaches overturnTime.
                UpdatePathMove();
                if (time >= overturnTime) {
                    SendMessage("StandErect");
                }
			}
		}
	}

    private void UpdateGroundState() {
        RaycastHit hit;
        // Casts down from 5 units above the tank; if nothing is hit the previous water state
        // stays.
        if (Physics.Raycast(transform.position + new Vector3(0.0f, 5.0f, 0.0f), -Vector3.up, out hit, Mathf.Infinity, Shared.groundStateMask)) {
            isWater = (hit.transform.gameObject.layer == Shared.waterLayer);
            waterParticle.transform.position = hit.point;
        }

    }

    private void UpdateMoveParticle(bool emit) {
        // On water only the spray emitter runs; on ground only the track emitters.
        if (!isWater) {
            moveParticleL.particleEmitter.emit = emit;
            moveParticleR.particleEmitter.emit = emit;
            waterParticle.particleEmitter.emit = false;
        }
        else {
            moveParticleL.particleEmitter.emit = false;
            moveParticleR.particleEmitter.emit = false;
            waterParticle.particleEmitter.emit = emit;
        }
    }

	// Own tank rotate to target while move complete.
	private void UpdateLookAtTarget() {
        if ((isMoveCompleate) && (objectState.target)) {
			Vector3 targetPos = objectState.target.transform.position;
			Vector3 toTarget = (targetPos - transform.position).normalized;
			
			// Turns at rotateSpeed degrees per second until the hull faces within 1 degree of the
			// target.
			if(Mathf.Abs(Vector3.Angle(transform.forward, toTarget)) > 1.0f) {
                
				float maxRoate = objectState.status.rotateSpeed;

				float _cAngle = transform.eulerAngles.y;
				float _tAngle = Mathf.Atan2(toTarget.x, toTarget.z) * Mathf.Rad2Deg;
				float _newAngle = Mathf.MoveTowardsAngle(_cAngle, _tAngle, (maxRoate) * Time.smoothDeltaTime);
				float _deltaAngle = Mathf.DeltaAngle(_cAngle, _newAngle);
				transform.Rotate(0.0f, _deltaAngle, 0.0f);
			}
		}
	}

	private void UpdatePathMove() {
		if (path != null) {
			// 길을 찾는 도중에 지형의 높이가 바뀌어 다음 wayPoint를 찾지 못할 경우 예외처리
			while (currentWaypoint < path.vectorPath.Count) {
				Vector3 dir = path.vectorPath[currentWaypoint] - transform.position;
				if (dir.sqrMagnitude < 1.0f) {
					currentWaypoint++;
					continue;
				}
				break;
			}

			// Running out of waypoints ends the path and hands control to UpdateLookAtTarget.
			if (currentWaypoint >= path.vectorPath.Count) {
				EndSearch();
				return;
			}

            UpdateGroundState();
			if (!objectState.isOverturn) {
				float maxSpeed = objectState.status.moveSpeed;
				float targetSpeed = maxSpeed * 3.0f;
				float maxRoate = objectState.status.rotateSpeed;

				Vector3 dir = (path.vectorPath[currentWaypoint] - transform.position).normalized;
						
				float _cAngle = transform.eulerAngles.y;
				float _tAngle = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
				// MoveTowardsAngle caps the turn at rotateSpeed degrees per second and DeltaAngle
				// gives the signed step, so a 180-degree turn at 90 degrees per second takes 2 s.
				float _newAngle = Mathf.MoveTowardsAngle(_cAngle, _tAngle, (maxRoate) * Time.smoothDeltaTime);
				float _deltaAngle = Mathf.DeltaAngle(_cAngle, _newAngle);

				transform.Rotate(0.0f, _deltaAngle, 0.0f);

				// The tank drives only when facing within 25 degrees of the waypoint; while
				// turning further, cSpeed keeps its value and nothing moves.
				bool canMove = (Vector3.Angle(transform.forward, dir) < 25.0f);

                if (canMove) 
                {
					float overturnConstant = 1.0f;
					Vector3 eurler = transform.eulerAngles;
					float cAngle = eurler.x;
					
					// Pitch raises the target speed up to 1.5 times: eulerAngles.x of 30 or 330
					// gives 1 + 0.5 × 30/90 ≈ 1.17.
					if (cAngle < 90.0f) {
						overturnConstant = Mathf.Lerp(1.0f, 1.5f, cAngle / 90.0f);
					}
					else if( cAngle > 270.0f) {
						overturnConstant = Mathf.Lerp(1.0f, 1.5f, (360.0f - cAngle) / 90.0f);
					}
					
					// Water cuts the target speed to 40 percent.
					float tSpeed = (isWater ? 0.4f : 1.0f) * maxSpeed * overturnConstant;
				
					if (tSpeed > cSpeed) {	
						// Acceleration and braking run at 3 times maxSpeed per second: maxSpeed 10
						// at 0.02 s per frame changes speed by 0.6 a frame, reaching 10 in about
						// 17 frames.
						cSpeed = Mathf.Min(tSpeed, cSpeed + targetSpeed * Time.smoothDeltaTime);
                        rammingPower = Mathf.Min(tSpeed, rammingPower + targetSpeed * Time.smoothDeltaTime);
                    }		
					else if (tSpeed < cSpeed) {
						cSpeed = Mathf.Max(tSpeed, cSpeed - targetSpeed * Time.smoothDeltaTime);
                        rammingPower = Mathf.Max(tSpeed, rammingPower - targetSpeed * Time.smoothDeltaTime);
                    }
														
						if (cSpeed != 0.0f) {
							// Distance moved per second is a tenth of cSpeed.
							transform.Translate(transform.forward * cSpeed * 0.1f * Time.smoothDeltaTime, Space.World);
							UpdateMoveParticle(true);
						}
						else {
							UpdateMoveParticle(false);
						}
				}
			}
            else {
                // An overturned tank loses its speed and ramming power.
                rammingPower = cSpeed = 0.0f;
                UpdateMoveParticle(false);
            }
			
			// moveState is written every frame a path exists.
			if (cSpeed == 0.0f) {
				objectState.moveState = ObjectState.MoveState.HOLD;
			}
            else {
				objectState.moveState = ((cSpeed > 0.0f) ? ObjectState.MoveState.FORWARD : ObjectState.MoveState.BACKWARD);
			}
		}
	}

    void OnCollisionEnter(Collision col) {
        if (objectState.isAlive) {
            ObjectState state = col.gameObject.GetComponent<ObjectState>();
            if (state && state.isAlive && state.alliance != objectState.alliance) {
                // Only collisions with a living tank of another alliance are reported, carrying
                // the ramming power built so far.
                Server.instance.P2PUpdateAIRam(objectState.slot, state.identifier, rammingPower);
            }
        }

        // Reset after every collision, including with terrain or allies.
        rammingPower = 0.0f;
    }
}
