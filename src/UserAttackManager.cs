/*
 * Aims and fires a tank's turret. Start finds the "turret0" child of the model and its "canon"
 * muzzle; without a turret nothing here runs. Each frame while playing and not overturned, the
 * turret turns toward the target at turretSpeed, or back to straight ahead, and aimComplete is set
 * when the target is in range and within a degree. When the fire flags and cooldown allow, Fire is
 * broadcast with the state's bullet prefab. Fire spawns the shell with elevation, damage, range
 * and shooter set, applies recoil and plays sound and particles.
 */
using UnityEngine;

[RequireComponent(typeof(ObjectState))]
public class UserAttackManager : MonoBehaviour {
	private ObjectState 	objectState;
	private ObjectState		ownerState;
	
	private Transform		turret;
	private Transform		fire;

	private float		 	time;
	private float		 	nextFireTime;

	private int			 	curCartridgeCount;

	private bool		 	hasTurret;
	private bool			isFixedTurret;

	private Vector3			forward;

	private float			traverseAngle = 60f;

	// Awake.
	private void Awake() {
		objectState = GetComponent<ObjectState>();
	}
							
	// Initialization.
	private void Start() {
		turret = objectState.model.transform.Find("turret0");
		hasTurret = (turret != null);
		
		if(hasTurret) {
			fire = turret.Find("canon");
			// forward is captured once in world space, so a fixed turret's traverse limit is
			// measured against this starting direction.
			forward = turret.forward;
		}

		time = 0;
		nextFireTime = 0;
		curCartridgeCount = 0;
	}
	
	// Update is called once per frame.
	private void Update() {
		if(GameMode.instance.isPlaying && objectState.isAlive && hasTurret) {
			time += Time.smoothDeltaTime;
			
			if(!objectState.isOverturn) {
				bool isCanAim = false;
				if(isFixedTurret && objectState.isAim) {
					Vector3 toTarget = (objectState.target.transform.position - turret.transform.position).normalized;
					float angle = Vector3.Angle(toTarget, forward);
					// A fixed turret only aims at targets within 60 degrees of that direction; a
					// free turret always can.
					isCanAim = (traverseAngle > angle);
				}
				else {
					isCanAim = true;
				}

				if(isCanAim && objectState.isAim && objectState.target.isAlive) {
					// The target is taken into this object's local space so the Atan2 angle
					// matches the turret's local yaw.
					Vector3 targetPos = transform.InverseTransformPoint(objectState.target.transform.position);

					float cRot = turret.localEulerAngles.y;
					float tRot = Mathf.Atan2(targetPos.x, targetPos.z) * Mathf.Rad2Deg;
					float rot = Mathf.MoveTowardsAngle(cRot, tRot, objectState.status.turretSpeed * Time.smoothDeltaTime);
					
					turret.transform.localRotation = Quaternion.Euler(0, rot, 0);

					float dist = (objectState.target.transform.position - turret.position).magnitude;
					// Both range and alignment are needed: with range 50, a target 40 units off at
					// a 0.5 degree error counts, but one at 1.5 degrees does not.
					objectState.aimComplete = ((dist < objectState.status.turretRange) && Mathf.Abs(Mathf.DeltaAngle(tRot, rot)) < 1f);
				}
				else {
					float rot = Mathf.MoveTowardsAngle(turret.localEulerAngles.y, 0, objectState.status.turretSpeed * Time.smoothDeltaTime);
					turret.transform.localRotation = Quaternion.Euler(0, rot, 0);
					objectState.aimComplete = false;
				}
		
				// AI tanks fire only once aimed; a player fires whenever the fire flag is set.
				bool isCanFire = objectState.isAI ? objectState.aimComplete : true;

				// fireAmount runs from 0 just after a shot to 1 when ready; times are in
				// hundredths of a second, so fireTime 50 gives a 0.5 s wait and halfway through
				// fireAmount is 0.5.
				objectState.fireAmount = 1 - Mathf.Clamp01((nextFireTime - time) / (objectState.status.fireTime * 0.01f));
				if(isCanFire && objectState.isFire && !objectState.isHoldFire && time >= nextFireTime) {
					BroadcastMessage("Fire", objectState.bullet);
					curCartridgeCount++;
					
					float waitTime = 0.0f;
					// With a nonzero cartridge size, every cartridge-th shot waits
					// cartridgeFireTime instead: with cartridge 3, shots one and two wait fireTime
					// and the third waits the reload time; cartridge 0 never reloads.
					if(objectState.status.cartridge != 0 && curCartridgeCount >= objectState.status.cartridge) {
						curCartridgeCount = 0;
						waitTime = objectState.status.cartridgeFireTime;
					}
					else {
						waitTime = objectState.status.fireTime;
					}

					nextFireTime = time + waitTime * 0.01f;
				}
			}
		}
	}
	
	private void Fire(GameObject bulletPrefab) {
		float angle = 0;
		
		if(objectState.aimComplete) {
			// Taking a point one up-vector above the target into muzzle space gives the angle
			// between the barrel and that point.
			Vector3 toTarget = fire.transform.InverseTransformPoint(objectState.target.transform.position + objectState.target.transform.up);
			angle = Vector3.Angle(toTarget, Vector3.forward);
			
			// elevationAngle caps the tilt, and the sign is flipped for points above the barrel
			// because a negative rotation about x pitches up in Unity.
			if(angle > objectState.status.elevationAngle) {
				angle = objectState.status.elevationAngle;
			}
			
			angle *= (Vector3.Dot(toTarget, Vector3.up) > 0 ? -1 : 1);
		}
		
		Vector3 	firePos = fire.position;
		Quaternion 	fireRot = fire.rotation * Quaternion.Euler(angle, 0, 0);
		
		GameObject newBullet = DummyObject.instance.Spawn(bulletPrefab, firePos, fireRot);

		BulletInfo bullet = newBullet.GetComponent<BulletInfo>();
		bullet.damage = objectState.status.damage;
		bullet.lenght = objectState.status.turretRange;
		// When an owner was given through SetOwner, shells carry it as shooter instead of this
		// object.
		bullet.shooter = ownerState ? ownerState : objectState;

		if(objectState.target != null) {
			newBullet.SendMessage("HitPosition", objectState.target.transform.position, SendMessageOptions.DontRequireReceiver);
		}
			
		// Applies a torque of -rebound about the local x axis as recoil, which needs a Rigidbody
		// on this object.
		rigidbody.AddRelativeTorque(-bullet.rebound, 0, 0);
		
		if(bullet.fireSound && SaveData.instance.info.option.isPlayMusic) {
			AudioSource.PlayClipAtPoint(bullet.fireSound, firePos, SaveData.instance.info.option.soundVolume);
		}
		
		if(bullet.fireParticle) {
			DummyObject.instance.Spawn(bullet.fireParticle, firePos, fireRot);
		}
	}
	
	private void SetOwner(ObjectState owner) {
		ownerState = owner;
	}
	private void SetFixedTurret() {
		isFixedTurret = true;
	}
}
