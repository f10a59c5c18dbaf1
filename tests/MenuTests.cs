/*
 * Drives the start and win menus with SendMessage, as Unity would. The tests check the scenes the
 * buttons load, the return scenes they record, the pack Play makes current, and that the back key
 * quits only on Android. A last test checks that promotion keys are distinct.
 */
using System.Linq;
using CustomPromotion;
using EscapeEngine.UILogic;
using UnityEngine;
using Xunit;

namespace EscapeEngine.Tests
{
	public class MenuTests : SceneTest
	{
		[Fact]
		public void StartMenuClearsTheCurrentLevelAndPlayOpensTheHighestOpenPack ()
		{
			PackConfigManager packs = PackConfigManager.Instance;
			// Non-default values are set first, so the test can see that Start resets them to -1
			// and StartMenu.
			packs.ActualPackIndex = 2;
			packs.ActualLevelIndex = 1;
			GameManager.Instance.lastTransition[TransitionMenuType.transition_Bonus] = "Level_1_1";
			GameObject menu = Component<StartMenuController>().gameObject;
			menu.SendMessage("Start");
			Assert.Equal(-1, packs.ActualPackIndex);
			Assert.Equal(-1, packs.ActualLevelIndex);
			Assert.Equal(GameTransitionState.MainMenu, GameManager.Instance.gameTransitionState);
			Assert.Equal("StartMenu", GameManager.Instance.lastTransition[TransitionMenuType.transition_Bonus]);
			
			// With only the first pack open, Play picks pack 0. After pack 1 is unlocked it picks
			// 1, the highest open pack.
			menu.SendMessage("OnPlayButtonClick");
			Assert.Equal(0, packs.ActualPackIndex);
			packs.UnlockPack(1);
			menu.SendMessage("OnPlayButtonClick");
			Assert.Equal(1, packs.ActualPackIndex);
			Assert.Equal("SelectLevelMenu", Application.loadedLevelName);
		}
		
		[Fact]
		public void StartMenuButtonsLoadTheirMenusAndOnlyAndroidBackQuits ()
		{
			GameManager.Instance.lastTransition[TransitionMenuType.transition_MoreGamesAndroid] = "Level_1_1";
			GameObject menu = Component<StartMenuController>().gameObject;
			menu.SendMessage("OnMoreGamesButtonClick");
			Assert.Equal("MoreGamesMenu", Application.loadedLevelName);
			Assert.Equal("StartMenu", GameManager.Instance.lastTransition[TransitionMenuType.transition_MoreGamesAndroid]);
			menu.SendMessage("OnBonusButtonClick");
			Assert.Equal("BonusMenu", Application.loadedLevelName);
			menu.SendMessage("OnOptionsButtonClick");
			Assert.Equal("OptionsMenu", Application.loadedLevelName);
			
			// GetKeyDown is true while the pressed key matches and keyHeld is false. Only the
			// platform changes between the two Updates, so the quit depends on Android alone.
			Input.pressedKey = KeyCode.Escape;
			Assert.DoesNotContain("Quit", Output(() => menu.SendMessage("Update")));
			Application.platform = RuntimePlatform.Android;
			Assert.Contains("Quit", Output(() => menu.SendMessage("Update")));
		}
		
		[Fact]
		public void WinMenuExitAndAndroidBackLoadMoreGames ()
		{
			GameObject menu = Component<WinGameMenuController>().gameObject;
			menu.SendMessage("OnExitButtonClick");
			Assert.Equal("MoreGamesMenu", Application.loadedLevelName);
			// The scene is cleared, so the next check shows that the back key loaded the menu, not
			// the earlier click.
			Application.loadedLevelName = null;
			Application.platform = RuntimePlatform.Android;
			Input.pressedKey = KeyCode.Escape;
			menu.SendMessage("Update");
			Assert.Equal("MoreGamesMenu", Application.loadedLevelName);
		}
		
		[Fact]
		public void PromotionKeysAreDistinctForEachFeature ()
		{
			// GetValue(null) reads the static or const fields whose names end in Key.
			string[] keys = typeof(Constants).GetFields().Where(field => field.Name.EndsWith("Key")).Select(field => (string)field.GetValue(null)).ToArray();
			// Counting distinct values catches both a repeated key and a missing one, at five keys
			// per feature type.
			Assert.Equal(5 * Constants.FeatureTypeCount, keys.Distinct().Count());
		}
	}
}
