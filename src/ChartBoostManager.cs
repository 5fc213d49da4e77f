// ChartBoostManager: the reward-video ads, over the ad service; a video watched to the end is reported to the game server.
using UnityEngine;
using Ads;

public class ChartBoostManager : MonoBehaviour
{
	private const string location = "RewardVideo";

	private static ChartBoostManager s_instance;
	public static ChartBoostManager instance {
		get {
			if (s_instance == null) {
				GameObject go = new GameObject("ChartBoostManager");
				s_instance = go.AddComponent<ChartBoostManager>();
				DontDestroyOnLoad(go);
			}
			return s_instance;
		}
	}

	private void Awake() {
		RewardedVideo.didFinish += OnVideoFinish;
	}

	private void OnDestroy() {
		RewardedVideo.didFinish -= OnVideoFinish;
	}

	// Called each time the factory opens: gets a video ready.
	public void Init() {
		RewardedVideo.Cache(location);
	}

	public void ShowVideo() {
		RewardedVideo.Show(location);
	}

	// Only a video watched to the end earns the reward; the next one is cached either way.
	private void OnVideoFinish(string where, bool completed) {
		if (completed) {
			Server.instance.ReqeustCompleteRewardVideo();
		}
		RewardedVideo.Cache(where);
	}
}
