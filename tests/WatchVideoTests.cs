/*
 * Opens the walkthrough video screen on one game object per test, and Dispose sends it OnDestroy.
 * Watch adds the controller and, optionally, an ad controller through a serialized field. It then
 * sets video index 4, coming from the walkthroughs menu, and sends Awake and OnEnable while
 * capturing engine output. On Android with ads on, the output must show the ads failing, then the
 * video playing, then the menu reloading, with music muted only during playback. With ads off, the
 * link opens at once and music stays muted until the app resumes or the back key is pressed.
 */
using System;
using System.Text.RegularExpressions;
using EscapeEngine.UILogic;
using FBG;
using UnityEngine;
using Xunit;

namespace EscapeEngine.Tests
{
	public class WatchVideoTests : SceneTest, IDisposable
	{
		private GameObject screen = new GameObject("WatchVideo");
		
		/// <summary>
		/// Opens the screen for the walkthrough of level 4, coming from the walkthroughs menu.
		/// </summary>
		private string Watch (bool withVungle)
		{
			WatchVideoController video = screen.AddComponent<WatchVideoController>();
			if (withVungle)
			{
				video.SetSerializedField("vungleController", screen.AddComponent<VungleMenuController>());
			}
			GameManager.Instance.CurrentVideoIndex = 4;
			GameManager.Instance.lastTransition[TransitionMenuType.transition_WatchVideo] = "WalkthroughsMenu";
			return Output(() =>
			{
				screen.SendMessage("Awake");
				screen.SendMessage("OnEnable");
			});
		}
		
		public void Dispose ()
		{
			screen.SendMessage("OnDestroy");
		}
		
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void AndroidPlaysTheWalkthroughAfterTheAdsWithTheMusicMuted (bool withVungle)
		{
			Application.platform = RuntimePlatform.Android;
			bool mutedDuringVideo = false;
			// Samples the mute flag at the moment the playback event fires, so the test sees the
			// state during the video.
			Action videoEnd = () => mutedDuringVideo = GameManager.Instance.AudioManager.MuteMusic;
			FBG_YouTube.VideoPlaybackEvent += videoEnd;
			string output = Watch(withVungle);
			FBG_YouTube.VideoPlaybackEvent -= videoEnd;
			Assert.Equal(withVungle, output.Contains("Vungle: no ad"));
			Assert.Matches("(?s)MoPub: no ad.*YouTube plays placeholder_2_2.*LoadLevel WalkthroughsMenu", output);
			Assert.True(mutedDuringVideo);
			Assert.False(GameManager.Instance.AudioManager.MuteMusic);
		}
		
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void WithAdsOffTheAddressOpensAtOnceAndComingBackOrBackReturns (bool backKey)
		{
			GameManager.Instance.bIsAdsEnabled = false;
			string output = Watch(true);
			Assert.DoesNotContain("no ad", output);
			Assert.Contains("OpenURL " + GameConstants.kYouTubePrefix + "placeholder_2_2", output);
			Assert.Null(Application.loadedLevelName);
			Assert.True(GameManager.Instance.AudioManager.MuteMusic);
			if (backKey)
			{
				Input.pressedKey = KeyCode.Escape;
				string frames = Output(() =>
				{
					screen.SendMessage("Update");
					Input.keyHeld = true;
					screen.SendMessage("Update");
				});
				// Held for a second frame, the key returns only once.
				Assert.Single(Regex.Matches(frames, "LoadLevel"));
			}
			else
			{
				// Resuming from pause stands for coming back from the opened link.
				screen.SendMessage("OnApplicationPause", false);
			}
			Assert.Equal("WalkthroughsMenu", Application.loadedLevelName);
			Assert.False(GameManager.Instance.AudioManager.MuteMusic);
		}
	}
}
