/*
 * Drives a tank's hull from its state's moveVertical and moveHorizontal inputs. Each frame while
 * playing and alive, it probes the ground for water and counts down any boost from StartNos. It
 * then eases turn and speed toward their targets, slowing on water and adjusting for pitch, moves
 * the hull and writes HOLD, FORWARD or BACKWARD back to the state. Dust, boost and water emitters
 * under the model follow movement and ground. On the player's own tank, hitting a live enemy
 * reports the built-up ramming power to the server.
 */
using UnityEngine;

[RequireComponent(typeof(ObjectState))]
public class UserMoveManager : MonoBehaviour {
	private ObjectState objectState;

	private GameObject	moveParticleL;
	private GameObject	moveParticleR;
	private GameObject	waterParticle;
	private GameObject	nosParticleL;
	private GameObject	nosParticleR;

	private bool		isWater;		// Is water?
	private bool		isNos;
	private float		nosTime;
	private bool		isPlayer;		// Is player tank?
	private float		cSpeed;			// Current speed.
	private float		cRotate;		// Current rotate.

	private float		rammingPower;
	private bool		isPivotTurn = true;	// Pivot Turn

	// Awake.
	private void Awake() {
		objectState = GetComponent<ObjectState>();
	}
	
	// Initialization.
	private void Start() {
		// Relies on Player.instance being set by its Awake; true only for the local player's tank.
		isPlayer = (Player.instance.state == objectState);
		
		InitMoveParticles();
	}
	
	// Initialize move particles.
	private void InitMoveParticles() {
		// Emitters are placed from the model's box collider, so the model needs a BoxCollider.
		BoxCollider collider = objectState.model.collider as BoxCollider;
		
		// Move Particle Left
		moveParticleL = Instantiate(Shared.moveParticle) as GameObject;
		moveParticleL.transform.parent = objectState.model.transform;
		// Each emitter sits 0.3 units in from the box's side and bottom edges, at the box's centre
		// along z: for a box 4 wide centred at 0, the left one is at x -1.7.
		moveParticleL.transform.localPosition = new Vector3(collider.center.x - (collider.size.x / 2 - 0.3f), 
		                                                    collider.center.y - (collider.size.y / 2 - 0.3f),
		                                                    collider.center.z);
		moveParticleL.transform.localRotation = Quaternion.identity;
		moveParticleL.particleEmitter.emit = false;
		
		// Move Particle Right
		moveParticleR = Instantiate(Shared.moveParticle) as GameObject;
		moveParticleR.transform.parent = objectState.model.transform;
		moveParticleR.transform.localPosition = new Vector3(collider.center.x + (collider.size.x / 2 - 0.3f), 
		                                                    collider.center.y - (collider.size.y / 2 - 0.3f),
		                                                    collider.center.z);
		moveParticleR.transform.localRotation = Quaternion.identity;
		moveParticleR.particleEmitter.emit = false;

		// Nos Particle Left
		nosParticleL = Instantiate(Shared.nosParticle) as GameObject;
		nosParticleL.transform.parent = objectState.model.transform;
		nosParticleL.transform.localPosition = new Vector3(collider.center.x - (collider.size.x / 2 - 0.3f), 
		                                                    collider.center.y - (collider.size.y / 2 - 0.3f),
		                                                    collider.center.z);
		nosParticleL.transform.localRotation = Quaternion.identity;
		nosParticleL.particleEmitter.emit = false;
		
		// Nos Particle Right
		nosParticleR = Instantiate(Shared.nosParticle) as GameObject;
		nosParticleR.transform.parent = objectState.model.transform;
		nosParticleR.transform.localPosition = new Vector3(collider.center.x + (collider.size.x / 2 - 0.3f), 
		                                                    collider.center.y - (collider.size.y / 2 - 0.3f),
		                                                    collider.center.z);
		nosParticleR.transform.localRotation = Quaternion.identity;
		nosParticleR.particleEmitter.emit = false;

		waterParticle = Instantiate(Shared.waterParticle) as GameObject;
		waterParticle.transform.parent = objectState.model.transform;
		waterParticle.transform.localPosition = Vector3.zero;
		waterParticle.transform.localRotation = Quaternion.identity;
		waterParticle.particleEmitter.emit = false;
	}

	// Update is called once per frame.
	private void Update() {
		if(GameMode.instance.isPlaying && objectState.isAlive) {
			UpdateGroundState();

			if(isNos) {
				nosTime-= Time.smoothDeltaTime;
				if(nosTime <= 0) {
					isNos = false;
				}
			}
			
			if(!objectState.isOverturn) {
				// Move
				float moveSpeed = objectState.status.moveSpeed, moveAccel = moveSpeed * 3;		 		// 전진속도 계산.
				float rotateSpeed = objectState.status.rotateSpeed, rotateAccel = rotateSpeed * 3;		// 회전속도 계산.

				// With right steering and reverse input the target is -rotateSpeed, so reverse
				// steering is mirrored; rotate is zeroed without horizontal input because tRotate
				// alone is never zero.
				float tRotate = (objectState.moveHorizontal > 0 ? 1 : -1) * (objectState.moveVertical >= 0 ? 1 : -1) * rotateSpeed;
				float rotate = (objectState.moveHorizontal != 0) ? tRotate : 0;
				// Acceleration is three times the top value: with rotateSpeed 60, going from 0 to
				// 60 takes a third of a second, and Min/Max stop overshoot.
				if(rotate > cRotate) {
					cRotate = Mathf.Min(rotate, cRotate + rotateAccel * Time.smoothDeltaTime);
				}
				else if(rotate < cRotate) {
					cRotate = Mathf.Max(rotate, cRotate - rotateAccel * Time.smoothDeltaTime);
				}

				if(cRotate != 0) {
					transform.Rotate(0, cRotate * Time.smoothDeltaTime, 0);
				}
				
				float turnRatio = 1f;
				
				Vector3 localAngle = transform.eulerAngles;

				//eulerAngles로 회전했을 때 가속 감속 예외 처리
				float xRotate=localAngle.x;
				// eulerAngles.x lies in [0,360): below 90 the nose points down, above 270 it
				// points up. Driving downhill speeds up toward 1.5x and going against the slope
				// slows toward 0.5x; e.g. 30 degrees nose-down driving forward gives 1 + 0.5 *
				// 30/90 ≈ 1.17.
				if(xRotate<90f)
				{
					if(objectState.moveVertical>0)	{
						turnRatio = Mathf.Lerp(1f, 1.5f, xRotate / 90f);
					}
					else {
						turnRatio = Mathf.Lerp(1f, 0.5f, xRotate / 90f);
					}
				}
				else if(xRotate>270f)
				{
					if(objectState.moveVertical<0)	{
						turnRatio = Mathf.Lerp(1f, 1.5f, (360f - xRotate) / 90f);
					}
					else {
						turnRatio = Mathf.Lerp(1f, 0.5f, (360f - xRotate) / 90f);
					}
				}
				//예외 처리끝


				float tSpeed = (objectState.moveVertical > 0 ? 1f : -0.8f) * (isWater ? 0.4f : 1f) * moveSpeed * turnRatio;
				float speed = (objectState.moveVertical != 0) ? tSpeed : 0;

				// rammingPower eases like cSpeed but is zeroed on every collision, so it measures
				// speed built up since the last contact.
				if(speed > cSpeed) {
					cSpeed = Mathf.Min(speed, cSpeed + moveAccel * Time.smoothDeltaTime);
					rammingPower = Mathf.Min(speed, rammingPower + moveAccel * Time.smoothDeltaTime);
				}
				else if(speed < cSpeed) {
					cSpeed = Mathf.Max(speed, cSpeed - moveAccel * Time.smoothDeltaTime);
					rammingPower = Mathf.Max(speed, rammingPower - moveAccel * Time.smoothDeltaTime);
				}
				
				if(cSpeed != 0) {
					// cSpeed is scaled by 0.1 here, so moveSpeed is in tenths of a world unit per
					// second.
					transform.Translate(transform.forward * cSpeed * 0.1f * Time.smoothDeltaTime, Space.World);
					UpdateMoveParticle(true);
				}
				else {
					UpdateMoveParticle(false);
				}
			}
			else {
				// An overturned tank stops at once instead of coasting, and loses its ramming
				// power.
				rammingPower = cSpeed = 0;
				UpdateMoveParticle(false);
			}
			
			if(cSpeed == 0) {
				objectState.moveState = ObjectState.MoveState.HOLD;
			}
			else {
				// The tread scrolling reads this state to pick its direction.
				objectState.moveState = (cSpeed > 0 ? ObjectState.MoveState.FORWARD : ObjectState.MoveState.BACKWARD);
			}
		}
		else {
			UpdateMoveParticle(false);
		}
	}
	
	// Update ground state.
	private void UpdateGroundState() {
		RaycastHit hit;
		// Casting down from 5 units above the hull finds the surface under the tank; if nothing in
		// the ground mask is hit, the previous water flag stays.
		if(Physics.Raycast(transform.position + new Vector3(0, 5, 0), -Vector3.up, out hit, Mathf.Infinity, Shared.groundStateMask)) {
			isWater = (hit.transform.gameObject.layer == Shared.waterLayer);
			waterParticle.transform.position = hit.point;
		}
	}

	// Update move particle.
	private void UpdateMoveParticle(bool emit) {
		if(!isWater) {
			if (isNos) {
				nosParticleL.particleEmitter.emit = emit;
				nosParticleR.particleEmitter.emit = emit;
			}
			else {
				nosParticleL.particleEmitter.emit = false;
				nosParticleR.particleEmitter.emit = false;
				moveParticleL.particleEmitter.emit = emit;
				moveParticleR.particleEmitter.emit = emit;
			}
			// On land the water spray is always off; on water the dust and boost emitters are off
			// and the spray follows emit.
			waterParticle.particleEmitter.emit = false;
		}
		else {
			nosParticleL.particleEmitter.emit = false;
			nosParticleR.particleEmitter.emit = false;
			moveParticleL.particleEmitter.emit = false;
			moveParticleR.particleEmitter.emit = false;
			waterParticle.particleEmitter.emit = emit;
		}
	}
	/// <summary>
	/// A new call replaces the remaining boost time rather than adding to it; Update counts it down
	/// in seconds and ends the boost at zero.
	/// </summary>
	private void StartNos(float time) {
		isNos = true;
		nosTime = time;
	}
	
	private void OnCollisionEnter(Collision col) {
		if(isPlayer) {
			if(objectState.isAlive) {
				ObjectState impactTank = col.gameObject.GetComponent<ObjectState>();
				if(impactTank) {
					if(impactTank.isAlive) {
						if(impactTank.alliance != objectState.alliance) {
							// Only the local player's tank reports, and only against a live tank
							// of another alliance, passing that tank's identifier and the current
							// rammingPower.
							Server.instance.P2PActiveRam(impactTank.identifier, rammingPower);
						}
					}
				}
			}
		}
		
		// Reset after any collision, reported or not, so the next ram must build up speed again.
		rammingPower = 0;
	}
}
