/*
 * Destroys bullets that enter an obstacle's trigger and spawns a hit particle at the nearest point
 * on this collider's bounds. Any other object that enters is logged.
 */
using UnityEngine;

public class ObstacleBulletCollision : MonoBehaviour
{
	void OnTriggerEnter(Collider col)
    {
		if (col.tag == Shared.bullet)
        {
			BulletInfo info = col.gameObject.GetComponent<BulletInfo>();
			Vector3 pos = collider.ClosestPointOnBounds(col.gameObject.transform.position);

			if (info.hitTickParticle)
            {
				// The particle takes the inverse of the bullet's rotation, not the identity
				// rotation used for ground and water hits.
				DummyObject.instance.Spawn(info.hitTickParticle, pos, Quaternion.Inverse(col.transform.rotation));
			}

			Destroy(col.gameObject);
		}
        else
        {
            // 이 메시가 수류탄과 충돌을 해서 로그를 찍어본다.
            Debug.Log("Unknown trigger : " + col.name + "(" + col.tag + ")");
        }
	}
}
