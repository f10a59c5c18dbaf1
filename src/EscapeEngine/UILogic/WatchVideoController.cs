/*
 * Plays a walkthrough video, with an ad first when ads are enabled. On enable in the default
 * state, it mutes music, remembering whether music was on. If ads are off, it plays the
 * walkthrough directly. If ads are on, it shows a Vungle ad when a controller is assigned, or a
 * MoPub interstitial otherwise. Ad close, dismiss, click and failure events all lead to the
 * walkthrough, and an unavailable Vungle ad falls back to MoPub. Ending the video, coming back
 * from the external player, or pressing Escape returns to the scene stored under
 * transition_WatchVideo. currentState is the shared state that all these callbacks read and set.
 */
using Boomlagoon.JSON;
using FBG;
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class WatchVideoController : MonoBehaviour
	{
		// major fields
		private VideoProcessState currentState;
		private bool cantLoadYouTube = false;

		// serialized
		[SerializeField]
		private VungleMenuController vungleController;

		public bool isPurchased;
		private bool muteMusic;
		/// <summary>
		/// Set only on the fallback path that opens the video by URL. PauseAction uses it to notice
		/// the player has come back from the external app.
		/// </summary>
		private bool youtubeIsPlayingNow;
		private AudioManager audioManager;
		/// <summary>
		/// Cached once in Awake. It picks between in-app playback and opening a URL.
		/// </summary>
		private bool isSDKVersionAvailable;
		// Music manage
		private bool isMusicOn;
		private bool wasReturnTransition;
		private bool isVideoShowing;
	
		#region MonoBehaviour


		void Awake ()
		{
			Debug.Log("Awake");
			isSDKVersionAvailable = AndroidBridge.AndroidSDKVersionCanPlayYoutube();
			audioManager = GameManager.Instance.AudioManager;
			if (isSDKVersionAvailable)
			{
				// The player is initialised only when the SDK check passes, but the playback-end
				// handler below is subscribed either way.
				FBG_YouTube.Init(SettingsSystem.ApplicationSettings.Get<YouTubeSettings>().YouTubePublicKey);
			}
			FBG_YouTube.VideoPlaybackEvent += OnWalkthroughVideoStop;
			if (vungleController != null)
			{
				Debug.Log("Add events to vungle video");
				vungleController.OnAdClosedEvent += StopShowAd;
				vungleController.OnAdUnavailableEvent += OnVungleUnavailable;
			} 
			// The MoPub events are static, so these handlers must be removed in OnDestroy.
			// Otherwise they would still fire after this object is gone.
			MoPubController.OnInterstitialDismissedEvent += StopShowAd;
			MoPubController.OnInterstitialClickedEvent += StopShowAd;
			MoPubController.OnInterstitialFailedEvent += StopShowAd;
		}

		void OnDestroy ()
		{
			// enable music after watch walkthrough videoclip
			if (isMusicOn
				&& GameManager.Instance.AudioManager.MuteMusic
			)
			{
				GameManager.Instance.AudioManager.MuteMusic = false;
			}
		
			FBG_YouTube.VideoPlaybackEvent -= OnWalkthroughVideoStop;
			if (vungleController != null)
			{
				vungleController.OnAdClosedEvent -= StopShowAd;
				vungleController.OnAdUnavailableEvent -= OnVungleUnavailable;
			} 
			MoPubController.OnInterstitialDismissedEvent -= StopShowAd;
			MoPubController.OnInterstitialClickedEvent -= StopShowAd;
			MoPubController.OnInterstitialFailedEvent -= StopShowAd;
		}

		void OnApplicationPause (bool isPause)
		{
			Debug.Log ("Pause");
			PauseAction(isPause);
		}
		
		void OnApplicationFocus ( bool isFocus )
		{
			// Focus is inverted, so losing focus counts as a pause.
			PauseAction(!isFocus);
		}
		
		void PauseAction (bool isPause)
		{
			Debug.Log ("Pause action");
			if (isPause)
			{
				if (currentState == VideoProcessState.showVungle)
				{
					VungleAndroid.onPause();
				}
			}
			else
			{
				if (currentState == VideoProcessState.showVungle)
				{
					VungleAndroid.onResume();
				}
				// On resume, the walkthrough state together with the URL flag means the user came
				// back from the external player. That is treated as the end of the video.
				if (currentState == VideoProcessState.showWalkthrough
					&& youtubeIsPlayingNow
				)
				{
					currentState = VideoProcessState.videoDefault;
					ReturnToLastMenu();
				}
			}
		}
	
		void OnEnable ()
		{
			Debug.Log ("Enable");
			// Runs only from the default state, so enabling again during an ad or a video does not
			// restart the sequence.
			if (currentState == VideoProcessState.videoDefault)
			{
				// disable music before watch walkthrough videoclip
				isMusicOn = !GameManager.Instance.AudioManager.MuteMusic;
				if (isMusicOn)
				{
					GameManager.Instance.AudioManager.MuteMusic = true;
				}
				if (!GameManager.Instance.bIsAdsEnabled)
				{
					ShowWalkthroughVideo(GameManager.Instance.CurrentVideoIndex);
					return;
				}
				else
				{
					ShowVungleVideoIfNeed();
				}
			}
			wasReturnTransition = false;
		}

		private void ShowVungleVideoIfNeed ()
		{
			// MoPub is used when no Vungle controller is assigned, the same fallback as when
			// Vungle reports it is unavailable.
			if (vungleController != null)
			{
				Debug.Log ("Start play vungle video");
				currentState = VideoProcessState.showVungle;
				vungleController.PlayVungleVideo();
			}
			else
			{
				Debug.Log ("Try show mopub");
				currentState = VideoProcessState.showMopub;
				MoPubController.ShowInterstitialAd();
			}
		}
	
		#endregion MonoBehaviour

		#region Public functions

		void OnVungleUnavailable ()
		{
			Debug.Log ("Vungle video unavailable");
			currentState = VideoProcessState.showMopub;
			MoPubController.ShowInterstitialAd();
		}
		
		/// <summary>
		/// Public, and subscribed to every ad end event including failure, so a failed interstitial
		/// still leads to the walkthrough.
		/// </summary>
		public void StopShowAd ()
		{
			Debug.Log ("Stop ad");
			ShowWalkthroughVideo(GameManager.Instance.CurrentVideoIndex);
		}
		#endregion Public functions
	
		#region Private functions
		
		private void ShowWalkthroughVideo (int levelVideoIndex)
		{
			Debug.Log ("Show walkthrough video");
			currentState = VideoProcessState.showWalkthrough;
			if (isSDKVersionAvailable)
			{
				GameManager.Instance.PlayVideoWithParameters(levelVideoIndex, true, true);
			}
			else
			{
				WalkthroughLinks walkthroughConfig = SettingsSystem.ApplicationSettings.Get<WalkthroughLinks>();
				youtubeIsPlayingNow = true;
				// The URL is the YouTube prefix plus the link stored at the given video index.
				Application.OpenURL(GameConstants.kYouTubePrefix + walkthroughConfig.Links[levelVideoIndex]);
			}
		}

		void OnWalkthroughVideoStop ()
		{
			// Both overloads do the same work; this one passes null, and the result is never read.
			OnWalkthroughVideoStop(null);
		}
		
		void OnWalkthroughVideoStop (JSONObject result)
		{
			Debug.Log ("Stop walk video");
			youtubeIsPlayingNow = false;
			currentState = VideoProcessState.videoDefault;
			ReturnToLastMenu();
		}
		
		public void ReturnToLastMenu ()
		{
			Debug.Log ("Return to last menu");
			if (isMusicOn
				&& GameManager.Instance.AudioManager.MuteMusic
			)
			{
				GameManager.Instance.AudioManager.MuteMusic = false;
			}

			// The state is reset before leaving, so the video is not treated as still playing if
			// this object stays alive.
			currentState = VideoProcessState.videoDefault;
			if (GameManager.Instance.GameMenuController != null)
			{
				Debug.Log ("GameManager.Instance.GameMenuController != null");
				Debug.Log (GameManager.Instance.lastTransition[TransitionMenuType.transition_WatchVideo]);
				GameManager.Instance.GameMenuController.MakeTransition(GameManager.Instance.lastTransition[TransitionMenuType.transition_WatchVideo]);
			}
			else
			{
				Debug.Log ("GameManager.Instance.GameMenuController == null");
				Application.LoadLevel(GameManager.Instance.lastTransition[TransitionMenuType.transition_WatchVideo]);
			}
		}


		#endregion Private functions

		// Update is called once per frame
		void Update ()
		{
			// Escape is checked on every platform here, unlike the other menus, which check it
			// only on Android.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Debug.Log ("Back button");
				ReturnToLastMenu();
			}
		}
	}
}
