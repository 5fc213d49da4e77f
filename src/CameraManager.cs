// CameraManager: on the main camera of a match; follows the target tank, behind it (option Back) or above it (Top), and looks at it.
using UnityEngine;

public class CameraManager : MonoBehaviour
{
	public Vector3 offset = new Vector3(0.0f, 20.0f, -15.0f);
	// How fast the camera closes the distance to its place behind the target.
	public float followSpeed = 5.0f;

	private ObjectState target;

	// isImmediately puts the camera at its place at once; otherwise it glides there.
	public void SetTarget(ObjectState state, bool isImmediately) {
		target = state;
		if (isImmediately) {
			Follow(1.0f);
		}
	}

	private void LateUpdate() {
		if (target) {
			Follow(followSpeed * Time.deltaTime);
		}
	}

	private void Follow(float t) {
		Vector3 targetPosition = target.transform.position;
		Vector3 place = SaveData.instance.info.option.camType == 2 ? Vector3.up * offset.magnitude : Quaternion.Euler(0f, target.transform.eulerAngles.y, 0f) * offset;
		transform.position = Vector3.Lerp(transform.position, targetPosition + place, t);
		transform.LookAt(targetPosition);
	}
}
