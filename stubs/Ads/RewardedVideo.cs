// Stand-in for the rewarded-video ad service SDK: it plays no video; a shown video counts as watched to the end only when AD_VIDEO_COMPLETE=1, else as dismissed.
using System;
using System.Collections.Generic;

namespace Ads
{
	public static class RewardedVideo
	{
		// Raised once per Show with the location and whether the video was watched to the end.
		public static event Action<string, bool> didFinish;

		static readonly HashSet<string> s_cached = new HashSet<string>();

		public static void Cache(string location)
		{
			s_cached.Add(location);
		}

		// Uses up the cached video; with none cached nothing is shown and the view does not count.
		public static void Show(string location)
		{
			bool shown = s_cached.Remove(location);
			bool completed = shown && Environment.GetEnvironmentVariable("AD_VIDEO_COMPLETE") == "1";
			didFinish?.Invoke(location, completed);
		}
	}
}
