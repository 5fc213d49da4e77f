/*
 * Marks the local player's tank: Awake publishes it through the static instance and caches its
 * state, and Start attaches a range ring and creates a lock marker. Each frame the ring is scaled
 * to the turret range. The marker is parented to the current target, shown and sent Lock only when
 * the target changes, or detached and hidden when there is none.
 */
using UnityEngine;

[RequireComponent(typeof(ObjectState))]
public class Player : MonoBehaviour {
	public ObjectState 			state { get; private set; }

	private GameObject			rangeView;	// Attack range.
	private GameObject			targetPoint;

	private Transform			turret;
	
	public static Player		instance { get; private set; }	// Instance.
	
	// Awake.
	private void Awake() {
		instance = this;
		
		state = GetComponent<ObjectState>();
	}
	
	// Initialization.
	private void Start() {
		rangeView = Instantiate(Shared.rangeView) as GameObject;
		rangeView.transform.parent = transform;
		rangeView.transform.localPosition = Vector3.zero;
		rangeView.transform.localScale = Vector3.one;
		
		targetPoint = Instantiate(Shared.targetPoint) as GameObject;
		targetPoint.SetActive(false);
	}
	
	// Update is called once per frame.
	private void Update () {
		// Scaling x and z by turretRange makes the ring's size follow the range while its height
		// stays 1.
		rangeView.transform.localScale = new Vector3(state.status.turretRange, 1, state.status.turretRange);
		
		if(state.target) {
			// Reparenting only on a change keeps Lock from being sent every frame.
			if(targetPoint.transform.parent != state.target.transform) {
				targetPoint.transform.parent = state.target.transform;
				targetPoint.transform.localPosition = Vector3.zero;
				targetPoint.SetActive(true);
				targetPoint.SendMessage("Lock");
			}
		}
		else {
			if(targetPoint.transform.parent != null) {
				targetPoint.transform.parent = null;
				targetPoint.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Receives the Fire message with the bullet prefab but ignores the prefab and only tells the
	/// marker a shot went out.
	/// </summary>
	private void Fire(GameObject bulletPrefab) {
		targetPoint.SendMessage("BeShot", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Detaches and hides the marker at once; if a target is still set, the next Update reattaches
	/// it.
	/// </summary>
	public void ResetTargetPoint() {
		targetPoint.transform.parent = null;
		targetPoint.SetActive(false);
	}
}
