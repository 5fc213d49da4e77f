/*
 * Ends bullets that reach map geometry. It shows a ground impact and plays a sound at the nearest
 * point on this collider's bounds, unless water has already marked the bullet.
 */
using UnityEngine;

public class MapBulletCollision : MonoBehaviour
{
	void OnTriggerEnter(Collider col)
    {
		if (col.tag == Shared.bullet)
        {
			BulletInfo info = col.gameObject.GetComponent<BulletInfo>();
			// Water only marks the bullet and lets it fly on. A bullet that entered water
			// therefore gets no ground effect here, but it is still destroyed below.
			if (!info.isHitWater)
            {
				Vector3 pos = collider.ClosestPointOnBounds(col.gameObject.transform.position);

				if (info.hitGroundParticle)
                {
					DummyObject.instance.Spawn(info.hitGroundParticle, pos, Quaternion.identity);
				}

				if (info.groundSound)
                {
                    // The ground sound plays only when the music option is on, at the saved sound
                    // volume.
                    if ((SaveData.instance.info.option.isPlayMusic))
                    {
                        AudioSource.PlayClipAtPoint(info.groundSound, pos, SaveData.instance.info.option.soundVolume);
                    }
				}
			}
			
			Destroy(col.gameObject);
		}
	}
}
