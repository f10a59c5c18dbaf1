/*
 * Drives the main menu. Start clears the actual pack and level to -1, switches to the MainMenu
 * transition state, and records StartMenu as the bonus menu's return target. Update quits the app
 * on the Android back key. Each button plays the tap sound and loads its scene; Bonus and More
 * Games also record StartMenu as the return target.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class StartMenuController : MonoBehaviour
	{
		void Start()
		{
			MonoSingleton<PackConfigManager>.Instance.ActualPackIndex = -1;
			MonoSingleton<PackConfigManager>.Instance.ActualLevelIndex = -1;
			GameManager.Instance.SwitchToGameTransitionState(GameTransitionState.MainMenu);
			GameManager.Instance.lastTransition[TransitionMenuType.transition_Bonus] = "StartMenu";
		}

		// Update is called once per frame
		void Update ()
		{
			if (Application.platform == RuntimePlatform.Android
				&& Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
		#region Public functions
		public void OnPlayButtonClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			// Scans from the last pack down, so the highest-index open pack becomes the actual
			// pack. For example, with 3 packs where only 0 and 1 are open, i=2 is skipped and i=1
			// is chosen. If no pack is open, the index stays at the -1 set in Start.
			for (int i = MonoSingleton<PackConfigManager>.Instance.GetPacksCount() - 1; i >= 0; --i)
			{
				if (MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(i).IsPackOpen)
				{
					MonoSingleton<PackConfigManager>.Instance.ActualPackIndex = i;
					break;
				}
			}
			Application.LoadLevel("SelectLevelMenu");
		}
		
		public void OnBonusButtonClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			GameManager.Instance.lastTransition[TransitionMenuType.transition_Bonus] = "StartMenu";
			Application.LoadLevel("BonusMenu");
		}

		public void OnMoreGamesButtonClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			GameManager.Instance.lastTransition[TransitionMenuType.transition_MoreGamesAndroid] = "StartMenu";
			Application.LoadLevel("MoreGamesMenu");
		}

		public void OnOptionsButtonClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			Application.LoadLevel("OptionsMenu");
		}
		#endregion Public functions
	}
}
