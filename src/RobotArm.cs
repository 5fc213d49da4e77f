/*
 * Restarts each assigned Animation's default clip at once and plays each assigned particle system,
 * all in the same call.
 */
using UnityEngine;

public class RobotArm : MonoBehaviour
{
	public Animation[] anims;
	public ParticleSystem[] particles;

	public void Play()
	{
		foreach (var anim in anims) {
			anim.PlayQueued (anim.clip.name, QueueMode.PlayNow);
		}

		foreach (var particle in particles) {
			particle.Play ();
		}
	}
}
