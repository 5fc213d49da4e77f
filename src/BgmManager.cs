// BgmManager: the background music on one AudioSource kept across scenes.
using UnityEngine;

public class BgmManager : MonoBehaviour
{
	private static BgmManager s_instance;
	public static BgmManager instance {
		get {
			if (s_instance == null) {
				GameObject go = new GameObject("BgmManager");
				go.AddComponent<AudioSource>();
				s_instance = go.AddComponent<BgmManager>();
				DontDestroyOnLoad(go);
			}
			return s_instance;
		}
	}

	public AudioClip factoryBgm;
	public AudioClip lobbyBgm;

	public void PlayFactoryBgm() {
		Play(factoryBgm);
	}

	public void PlayLobbyBgm() {
		Play(lobbyBgm);
	}

	// Music switched off in the options stays off.
	private void Play(AudioClip clip) {
		if (SaveData.instance.info.option.isPlayMusic == false)
			return;
		if (audio.isPlaying && audio.clip == clip)
			return;
		audio.clip = clip;
		audio.loop = true;
		audio.volume = SaveData.instance.info.option.soundVolume;
		audio.Play();
	}
}
