// Stand-in for the Chartboost ads SDK (not rebuilt): a cached ad can be shown once, and showing a
// rewarded video raises its display, complete and close events at once. Tests read what was shown.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		static bool intersticial, video;
		public static List<string> exibidos = new List<string>();
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation> didDisplayRewardedVideo, didDismissRewardedVideo, didCloseRewardedVideo;

		public static void Reiniciar() { intersticial = video = false; exibidos.Clear(); }

		public static void cacheInterstitial(CBLocation local) { intersticial = true; }
		public static bool hasInterstitial(CBLocation local) { return intersticial; }
		public static void showInterstitial(CBLocation local)
		{
			if (!intersticial) return;
			intersticial = false;
			exibidos.Add("interstitial");
		}

		public static void cacheRewardedVideo(CBLocation local) { video = true; }
		public static bool hasRewardedVideo(CBLocation local) { return video; }
		public static void showRewardedVideo(CBLocation local)
		{
			if (!video) return;
			video = false;
			exibidos.Add("rewarded video");
			didDisplayRewardedVideo?.Invoke(local);
			didCompleteRewardedVideo?.Invoke(local, 0);
			didCloseRewardedVideo?.Invoke(local);
		}
	}
}
