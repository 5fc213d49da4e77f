/*
 * Flies a bullet along an arc from where it spawns to a hit point, which must be set before its
 * first frame. Start works out the straight direction, the distance and the arc height once.
 * Update then moves the bullet along that line while adding a sine-shaped lift, and drags the tail
 * particle with it. It advances only while the game mode is running.
 */
using UnityEngine;

public class BulletCurveUpdater : MonoBehaviour
{
	float curveAngle = 20f;

	BulletInfo bulletInfo;

	bool isSetHitPosition;
	Vector3 dir;
	Vector3 startPos;
    Vector3 endPos;
	float lenght;
	float moveLength;
	float maxHeight;

	GameObject tailParticle;

	void HitPosition(Vector3 position)
	{
		endPos = position;
		isSetHitPosition = true;
	}

	void SetAngle(float angle)
	{
		curveAngle = angle;
	}

	void Start()
    {
		// Without an earlier HitPosition call there is no target, so the bullet destroys itself
		// before any motion state is set.
		if (!isSetHitPosition)
        {
			Debug.LogError("BulletCurveUpdater : Must have end position!!");
			Destroy(gameObject);
			return;
		}

		bulletInfo = this.GetComponent<BulletInfo>();
	
		this.startPos = transform.position;

		Vector3 toEnd = endPos - startPos;
		dir = toEnd.normalized;
		lenght = toEnd.magnitude;
		moveLength = 0f;
		// Peak height is half the distance times the tangent of the angle. With the default 20
		// degrees and 100 units, tan is about 0.364, giving about 18.2.
		maxHeight = Mathf.Tan(curveAngle * Mathf.Deg2Rad) * lenght / 2f;

		tailParticle = bulletInfo.tailParticle == null ? null : DummyObject.instance.Spawn(bulletInfo.tailParticle, transform.position, transform.rotation);
	}

	// Update is called once per frame
	void Update()
    {
		if(GameMode.instance.isRun)
        {
			moveLength += bulletInfo.speed * Time.smoothDeltaTime;

			float progress = moveLength / lenght;
			Vector3 pos = startPos + dir * moveLength;
			// sin(progress*pi) is 0 at the start, maxHeight at halfway and 0 again at the target.
			// Beyond the target it turns negative, so the bullet dips below the line until progress
			// reaches 1.2.
			pos.y += Mathf.Sin(progress * Mathf.PI) * maxHeight;

			// LookAt runs before the move, so the bullet faces the new point on its path.
			transform.LookAt(pos);
			transform.position = pos;

			if (tailParticle)
            {
				tailParticle.transform.position = transform.position;
				tailParticle.transform.rotation = transform.rotation;
			}

			if (progress >= 1.2f)
            {
				Destroy(gameObject);
			}

			// Seconds left to the target at the current speed. The value goes negative after the
			// bullet passes the target and still passes the check, so the sound starts at most
			// three seconds before arrival if it is not already playing.
			float remainTime = (lenght - moveLength) / bulletInfo.speed;
			if (!audio.isPlaying && remainTime < 3f)
            {
				audio.Play();
			}

		}
	}

	void OnDestroy()
	{
		if (tailParticle)
        {
			tailParticle.SendMessage("Inactive", SendMessageOptions.DontRequireReceiver);
		}
	}
}
