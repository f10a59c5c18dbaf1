using System;
using System.Collections.Generic;
using System.Linq;
using EscapeEngine.UILogic;
using FBG;
using UnityEngine;

namespace EscapeEngine
{
	public class GameManager : MonoSingleton<GameManager>
	{
		private AudioManager audioManager;
		public PurchaseHelper PurchaseHelper = new PurchaseHelper();
		/// <summary>
		/// The scene each menu goes back to.
		/// </summary>
		public Dictionary<TransitionMenuType, string> lastTransition = Enum.GetValues<TransitionMenuType>().ToDictionary(type => type, type => "StartMenu");
		public bool bIsAdsEnabled = true;
		/// <summary>
		/// The walkthrough to play, an index into the full level list.
		/// </summary>
		public int CurrentVideoIndex;
		/// <summary>
		/// The in-game menu while one exists, else null.
		/// </summary>
		public GameMenuController GameMenuController;
		public GameTransitionState gameTransitionState;
		
		public AudioManager AudioManager
		{
			get
			{
				if (audioManager == null)
				{
					audioManager = gameObject.AddComponent<AudioManager>();
				}
				return audioManager;
			}
		}
		
		public void SwitchToGameTransitionState (GameTransitionState newState)
		{
			gameTransitionState = newState;
		}
		
		public void IsInternetAvailable (Action onAvailable, Action onNotAvailable)
		{
			if (Application.internetReachability != NetworkReachability.NotReachable)
			{
				onAvailable();
			}
			else
			{
				onNotAvailable();
			}
		}
		
		public bool IsItemPurchased (PurchaseIDType type)
		{
			return PurchaseHelper.IsItemPurchased(type);
		}
		
		public void PlayVideoWithParameters (int videoIndex, bool autoplay, bool lightboxMode)
		{
			FBG_YouTube.PlayVideo(SettingsSystem.ApplicationSettings.Get<WalkthroughLinks>().Links[videoIndex], autoplay, lightboxMode);
		}
	}
}
