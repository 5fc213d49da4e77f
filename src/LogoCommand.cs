/*
 * Plays the intro logos one after another. Once the last logo has signalled its end through
 * IncLogCount and the contact step reports complete, it loads the title scene. After ten seconds
 * it also shows a server-connection alert with the game version.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LogoCommand : MonoBehaviour
{
	public List<GameObject> logos = new List<GameObject>();
	public PreContact contact;

	private int currentLogoCnt;
	private int logoCount;
	private bool isLogoReady;
	private float time;

	// Use this for initialization
	void Start ()
	{
		// The TAIPEI location shows two logos and all others one, so logos needs at least that
		// many entries.
		logoCount = Shared.currentLocationType == Defined.LoactionType.TAIPEI ? 2 : 1;

		ApplyGameOption ();

		LogoStart (0);
	}

	// Update is called once per frame
	void Update ()
	{
		time += Time.smoothDeltaTime;

		// The timer is never reset, so after ten seconds the alert is raised again whenever it is
		// not active.
		if (time >= 10.0f) {
			if (ServerAlert.IsActive () == false) {
				ServerAlert.instance.Active (Shared.failServerConnect_ENG + " : Version " + GameVersion.GetVersionString (), true);
			}
		}

		// If contact finishes first, loading waits for the last logo; clearing isLogoReady makes
		// Load run only once.
		if (isLogoReady && contact.isContactComplete) {
			SceneLoader.instance.Load ("title");
			isLogoReady = false;
		}
	}

	void ApplyGameOption()
	{
		float volume = SaveData.instance.info.option.isPlayMusic ? SaveData.instance.info.option.soundVolume : 0f;
		var uiPlaySounds = transform.GetComponentsInChildren<UIPlaySound> ();
		for (int i = 0; i < uiPlaySounds.Length; ++i) {
			uiPlaySounds [i].volume = volume;
		}
	}

	public void IncLogCount()
	{
		currentLogoCnt++;
		// With two logos, the first call gives 1 and starts logo 1, and the second call gives 2
		// and marks ready.
		isLogoReady = currentLogoCnt >= logoCount;
		if (isLogoReady == false) {
			LogoStart (currentLogoCnt);
		}
	}

	private void LogoStart(int index)
	{
		NGUITools.SetActive (logos [index], true);
		Shared.UITween (logos [index]);
	}
}
