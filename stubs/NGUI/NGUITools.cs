// Stand-in for NGUI 3 NGUITools: activation, child creation and UI sounds on the engine stand-in.
using UnityEngine;

public static class NGUITools
{
	// Kept in PlayerPrefs "Sound", as NGUI keeps it.
	public static float soundVolume {
		get { return PlayerPrefs.GetFloat("Sound", 1f); }
		set { PlayerPrefs.SetFloat("Sound", Mathf.Clamp01(value)); }
	}

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null)
			go.SetActive(state);
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	public static bool GetActive(Behaviour mb)
	{
		return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
	}

	public static GameObject AddChild(GameObject parent)
	{
		return Attach(parent, new GameObject());
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		if (prefab == null)
			return AddChild(parent);
		return Attach(parent, (GameObject)Object.Instantiate(prefab));
	}

	static GameObject Attach(GameObject parent, GameObject go)
	{
		if (parent != null) {
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static AudioSource PlaySound(AudioClip clip)
	{
		return PlaySound(clip, 1f, 1f);
	}

	public static AudioSource PlaySound(AudioClip clip, float volume)
	{
		return PlaySound(clip, volume, 1f);
	}

	// Plays on the main camera's object, scaled by soundVolume; null when nothing plays.
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		volume *= soundVolume;
		if (clip == null || volume <= 0.01f)
			return null;
		// Camera.main is used directly; NGUI first looks through the scene for an active
		// AudioListener and plays through that listener's object, using the main camera only to
		// add a listener when none exists.
		Camera cam = Camera.main;
		if (cam == null || !cam.gameObject.activeInHierarchy)
			return null;
		AudioSource source = cam.GetComponent<AudioSource>();
		if (source == null)
			source = cam.gameObject.AddComponent<AudioSource>();
		if (!source.enabled)
			return null;
		source.pitch = pitch;
		source.PlayOneShot(clip, volume);
		return source;
	}
}
