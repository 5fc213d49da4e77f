/*
 * Marks bullets that enter water and plays a splash and a sound at the nearest point on this
 * collider's bounds, without destroying the bullet.
 */
using UnityEngine;

public class WaterBulletCollision : MonoBehaviour
{
	void OnTriggerEnter(Collider col)
    {
		if (col.tag == Shared.bullet)
        {
			BulletInfo info = col.gameObject.GetComponent<BulletInfo>();
			// This flag makes MapBulletCollision skip its ground effects when the same bullet
			// later reaches the map, so one hit does not show both a splash and a ground impact.
			info.isHitWater = true;

			Vector3 pos = collider.ClosestPointOnBounds(col.gameObject.transform.position);

			if (info.hitWaterParticle)
            {
				DummyObject.instance.Spawn(info.hitWaterParticle, pos, Quaternion.identity);
			}

			if (info.waterSound)
            {
                // Gated by the music option like the ground sound, and played at the saved sound
                // volume.
                if (SaveData.instance.info.option.isPlayMusic)
                {
                    AudioSource.PlayClipAtPoint(info.waterSound, pos, SaveData.instance.info.option.soundVolume);
                }
			}
		}
	}
}
