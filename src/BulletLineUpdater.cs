/*
 * Moves a straight bullet forward at constant speed for a fixed time while fading it out, then
 * removes it. Awake spawns the muzzle and tail effects and gathers the renderers to fade. Start
 * turns the bullet's length and speed into a lifetime. Update advances the bullet, drags the tail
 * particle and sets the alpha, and all of this pauses while the game is not running.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(BulletInfo))]
public class BulletLineUpdater : MonoBehaviour
{
	BulletInfo info;

	float time;
	float activeTime;

	GameObject tailParticle;

	List<Renderer> renderers = new List<Renderer>();

	void Awake()
    {
		info = GetComponent<BulletInfo>();

		if (info.fireParticle)
        {
			// The fire particle is spawned and not kept. The tail particle, by contrast, follows
			// the bullet and is told to go inactive when the bullet is destroyed.
			DummyObject.instance.Spawn(info.fireParticle, transform.position, transform.rotation);
		}

		if(info.tailParticle)
        {
			tailParticle = DummyObject.instance.Spawn(info.tailParticle, transform.position, transform.rotation);
		}

		Renderer renderer = GetComponent<Renderer>();
		if(renderer != null)
        {
			renderers.Add(renderer);
		}

		renderers.AddRange(GetComponentsInChildren<Renderer>());
	}

	// Use this for initialization
	void Start ()
    {
		time = 0f;
		// Lifetime in seconds: a length of 50 at speed 100 lasts 0.5 s.
		activeTime = info.lenght / info.speed;
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(GameMode.instance.isRun)
        {
			time += Time.smoothDeltaTime;
			transform.position += transform.forward * info.speed * Time.smoothDeltaTime;

			if(tailParticle)
            {
				tailParticle.transform.position = transform.position;
				tailParticle.transform.rotation = transform.rotation;
			}

			// t runs from 1 down to 0 over the lifetime, and the alpha is t squared, so at half
			// time the alpha is already 0.25.
			float t = 1f - Mathf.Clamp01(time / activeTime);

			for (int i = 0; i < renderers.Count; ++i)
            {
				// Reading .material gives each renderer its own material instance, so the fade
				// changes only this bullet.
				renderers[i].material.SetColor("_TintColor", new Color(1f, 1f, 1f, t*t));
			}

			if (time >= activeTime)
            {
				Destroy(gameObject);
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
