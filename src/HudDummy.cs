/*
 * Keeps this object 3 units above its parent every frame, so anything placed on it follows the
 * parent.
 */
using UnityEngine;

public class HudDummy : MonoBehaviour {
	private Transform target;
	
	// Initialization.
	private void Start() {
		target = transform.parent;
	}

	// Update is called once per frame.
	private void Update () {
		transform.position = target.transform.position + (Vector3.up * 3.0f);
	}
}
