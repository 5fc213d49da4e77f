/*
 * Steers a self-propelled bomb toward a target once launched: it turns at a capped rate and
 * accelerates along its heading. On contact it hands the shooter to the touched object and plays
 * the explosion. Run arms it with the target and shooter. Update moves it only while both the game
 * mode and isRun are set. Reset clears that state so the object can be launched again.
 */
using UnityEngine;

public class GoliathManager : MonoBehaviour {
	private GoliathInfo info;
	private GameObject target;
	private ObjectState shooter;
	private float cSpeed = 0;
	
	public GameObject model;
	public bool isRun;
	public bool isTouched;

	public int alliance;

	// Initialization.
	private void Start() {
		info = GetComponent<GoliathInfo>();
		if(!info) {
			Debug.LogError("GoliathInfo is null.");
		}
	}

	private void Update() {
		if(GameMode.instance.isRun) {
			if(isRun) {
				Vector3 targetPos = target.transform.position;

				Vector3 dir = targetPos - transform.position;
				float cRot = transform.eulerAngles.y;
				float tRot = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
				// rotateSpeed is scaled by 100 for this frame's turn step; MoveTowardsAngle takes
				// the short way round, and DeltaAngle turns the absolute result into the relative
				// step Rotate needs.
				float rot = Mathf.MoveTowardsAngle(cRot, tRot, info.rotateSpeed * Time.smoothDeltaTime * 100);
				float deltaRot = Mathf.DeltaAngle(cRot, rot);

				transform.Rotate(0, deltaRot, 0);

				float tSpeed = 6;

				if(tSpeed > cSpeed) {
					// While below the cap of 6, speed grows and is multiplied by how well the nose
					// faces the target: facing it directly keeps the full value, and facing 90
					// degrees or more away gives zero, so the bomb turns before it runs on.
					cSpeed = Mathf.Min(tSpeed, cSpeed + info.speed * Time.smoothDeltaTime) * Mathf.Clamp01(Vector3.Dot(dir.normalized, transform.forward));
				}

				float move = cSpeed * Time.smoothDeltaTime;

				if(move != 0) {
					transform.Translate(transform.forward * move, Space.World);
				}
			}
		}
	}

	// Run!!
	public void Run(GameObject target, ObjectState shooter) {
		this.target = target;
		this.isRun = true;
		this.shooter = shooter;
		this.alliance = shooter.alliance;
	}

	// Reset
	public void Reset() {
		// Puts every field Run sets, plus the current speed, back to idle values.
		isRun = false;
		target = null;
		shooter = null;
		alliance = 0;
		cSpeed = 0;
	}
	
	private void TouchGoliath(GameObject other) {
		// The shooter is copied onto the info before sending, so the receiver gets who fired along
		// with the bomb's data.
		info.shooter = this.shooter;
		other.SendMessage("TouchGoliath", info);
		isTouched = true;

		Touch();
	}
	
	private void Touch() {
		if(info.bombParticle) {
			DummyObject.instance.Spawn(info.bombParticle, transform.position, Quaternion.identity);
		}
		
		// The explosion sound plays only when the music option is on, at the saved sound volume.
		if(info.explosionSound && SaveData.instance.info.option.isPlayMusic) {
			AudioSource.PlayClipAtPoint(info.explosionSound, transform.position, SaveData.instance.info.option.soundVolume);
		}

		model.SendMessage("Dead");
	}
}
