/*
 * Scrolls the tread texture sideways while the parent tank is alive and moving, one way for
 * forward and the other for backward, so the tracks appear to roll.
 */
using UnityEngine;

public class TrackManager : MonoBehaviour {
	public float			trackSpeed = 6.0f;
	
	private ObjectState		objectState;
	private float			nowOffsetX = 0;

	// Initialization.
	private void Start() {
		objectState = GetComponentInParent<ObjectState>();
		if(objectState == null) {
			Debug.LogError("TrackManager : objectState is null.");
		}
	}

	// Update is called once per frame.
	private void Update() {
		if(objectState.isAlive && objectState.moveState != ObjectState.MoveState.HOLD) {
			if(objectState.moveState == ObjectState.MoveState.FORWARD) {
				// At the default trackSpeed of 6, the offset changes by 0.6 per second of driving.
				nowOffsetX += (Time.smoothDeltaTime * trackSpeed * 0.1f);
			}
			else {
				nowOffsetX -= (Time.smoothDeltaTime * trackSpeed * 0.1f);
			}
			
			renderer.material.mainTextureOffset = new Vector2(nowOffsetX, 0); 
		}
	}
}
