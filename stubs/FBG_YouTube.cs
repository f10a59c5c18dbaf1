// Stand-in for the in-app YouTube player plug-in: no player here, so a video "plays" by being printed and
// ends at once.
using System;
using UnityEngine;

namespace FBG
{
	public static class FBG_YouTube
	{
		public static event Action VideoPlaybackEvent;

		public static void Init (string developerKey)
		{
			Debug.Log("YouTube player ready");
		}

		public static void PlayVideo (string videoId, bool autoplay, bool lightboxMode)
		{
			Debug.Log("YouTube plays " + videoId);
			VideoPlaybackEvent?.Invoke();
		}
	}
}
