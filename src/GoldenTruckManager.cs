// GoldenTruckManager: the golden truck drives straight to the waypoint its stage gives it (none: it stops there).
using UnityEngine;

public class GoldenTruckManager : MonoBehaviour
{
	public float speed = 5.0f;

	private Transform wayPoint;

	private void SetWayPoint(Transform wayPoint) {
		this.wayPoint = wayPoint;
	}

	private void Update() {
		if (GameMode.instance.isRun && wayPoint != null) {
			Vector3 to = new Vector3(wayPoint.position.x, transform.position.y, wayPoint.position.z);
			if (to != transform.position)
				transform.rotation = Quaternion.LookRotation(to - transform.position);
			transform.position = Vector3.MoveTowards(transform.position, to, speed * Time.smoothDeltaTime);
		}
	}
}
