/*
 * Runs the walkthroughs screen: a carousel paged by left and right buttons, plus back, bonus and
 * more-games navigation. Each navigation uses GameMenuController's transition when one exists, and
 * otherwise loads the scene directly. Back goes to the scene stored under transition_Walkthroughs.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class WalkthroughsMenuController : MonoBehaviour
	{
		public WalkthroughsPrefabsController walkUIController;
		public GameObject leftButton;
		public GameObject rightButton;
		
		// Use this for initialization
		void Start ()
		{
			// Start is called explicitly here, so StartPrefabIndex is ready before CheckButtons
			// reads it. Unity does not guarantee the order of Start calls across objects.
			walkUIController.Start();
			CheckButtons();
		}
		
		private void CheckButtons ()
		{
			// Left is hidden only at exactly index 0.
			if (walkUIController.StartPrefabIndex == 0)
			{
				leftButton.SetActive(false);
			}
			else
			{
				leftButton.SetActive(true);
			}
			
			// Right is hidden once the index reaches the level count minus 3. For example, with 10
			// levels it shows at index 6 and hides at index 7.
			if (walkUIController.StartPrefabIndex >= MonoSingleton<PackConfigManager>.Instance.GetFullLevelList().Count - 3)
			{
				rightButton.SetActive(false);
			}
			else
			{
				rightButton.SetActive(true);
			}
		}
		
		// Update is called once per frame
		void Update ()
		{
			if (	Application.platform == RuntimePlatform.Android
				&&	Input.GetKeyDown(KeyCode.Escape)
			)
			{
				OnBackButtonClick();
			}
		}
		
		#region Public functions
		public void OnBackButtonClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			if (GameManager.Instance.GameMenuController != null)
			{
				GameManager.Instance.GameMenuController.MakeTransition(GameManager.Instance.lastTransition[TransitionMenuType.transition_Walkthroughs]);
			}
			else
			{
				Application.LoadLevel(GameManager.Instance.lastTransition[TransitionMenuType.transition_Walkthroughs]);
			}
		}
		
		public void OnBonusMenuClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			if (GameManager.Instance.GameMenuController != null)
			{
				GameManager.Instance.GameMenuController.MakeTransition("BonusMenu");
			}
			else
			{
				Application.LoadLevel("BonusMenu");
			}
		}

		public void OnMoreGamesClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			if (GameManager.Instance.GameMenuController != null)
			{
				// Both branches record this scene as the return target before leaving, so
				// MoreGamesMenu can come back here.
				GameManager.Instance.lastTransition[TransitionMenuType.transition_MoreGamesAndroid] = "WalkthroughsMenu";
				GameManager.Instance.GameMenuController.MakeTransition("MoreGamesMenu");
			}
			else
			{
				GameManager.Instance.lastTransition[TransitionMenuType.transition_MoreGamesAndroid] = "WalkthroughsMenu";
				Application.LoadLevel("MoreGamesMenu");
			}
		}
		
		public void OnLeftButtonClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			if (walkUIController != null)
			{
				// Passes the target index and a direction flag (false for left, true for right),
				// then re-evaluates which arrows to show.
				walkUIController.MovePrefabsToSide(walkUIController.StartPrefabIndex - 1, false);
				CheckButtons();
			}
		}
		
		public void OnRightButtonClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			if (walkUIController != null)
			{
				walkUIController.MovePrefabsToSide(walkUIController.StartPrefabIndex + 1, true);
				CheckButtons();
			}
		}
		
		public void OnFacebookButtonClick ()
		{
			// Only plays the tap sound.
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
		}
		#endregion Public functions
	}
}
