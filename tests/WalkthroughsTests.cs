/*
 * Drives the walkthroughs menu in a stub scene: the constructor wires three text tiles and two
 * arrow objects into the menu, then sends Start to the menu before its tile controller, so every
 * test begins on the first page with the left arrow hidden. One test pages right to the end of the
 * level list and back. The other checks that the back key and the menu buttons load the expected
 * scenes, going through the in-game menu only when one is awake.
 */
using System.Linq;
using EscapeEngine.UILogic;
using UnityEngine;
using Xunit;

namespace EscapeEngine.Tests
{
	public class WalkthroughsTests : SceneTest
	{
		private WalkthroughsMenuController menu = Component<WalkthroughsMenuController>();
		
		public WalkthroughsTests ()
		{
			menu.walkUIController = Component<WalkthroughsPrefabsController>();
			menu.walkUIController.tiles = new[] { Component<UILabel>(), Component<UILabel>(), Component<UILabel>() };
			menu.leftButton = new GameObject("LeftArrow");
			menu.rightButton = new GameObject("RightArrow");
			menu.gameObject.SendMessage("Start");
			menu.walkUIController.gameObject.SendMessage("Start");
		}
		
		[Fact]
		public void ArrowsPageThroughTheFullLevelListAndHideAtBothEnds ()
		{
			Assert.False(menu.leftButton.activeSelf);
			Assert.True(menu.rightButton.activeSelf);
			// Six right clicks from the first page reach the last page, where the tiles show the
			// final three levels.
			for (int i = 0; i < 6; ++i)
			{
				menu.OnRightButtonClick();
			}
			Assert.Equal(new[] { "Level_3_1", "Level_3_2", "Level_3_3" }, menu.walkUIController.tiles.Select(tile => tile.text));
			Assert.True(menu.leftButton.activeSelf);
			Assert.False(menu.rightButton.activeSelf);
			menu.OnLeftButtonClick();
			Assert.Equal(5, menu.walkUIController.StartPrefabIndex);
			Assert.True(menu.rightButton.activeSelf);
		}
		
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void MenusAreLeftThroughTheInGameMenuWhenThereIsOne (bool inGame)
		{
			GameObject gameMenu = Component<GameMenuController>().gameObject;
			// Awake or OnDestroy on the game menu decides whether an in-game menu is present for
			// this case.
			gameMenu.SendMessage(inGame ? "Awake" : "OnDestroy");
			// On Android, Escape returns to the scene recorded as the last transition for the
			// walkthroughs menu.
			GameManager.Instance.lastTransition[TransitionMenuType.transition_Walkthroughs] = "Level_1_2";
			Application.platform = RuntimePlatform.Android;
			Input.pressedKey = KeyCode.Escape;
			Assert.Equal(inGame, Output(() => menu.gameObject.SendMessage("Update")).Contains("Game menu transition to Level_1_2"));
			Assert.Equal("Level_1_2", Application.loadedLevelName);
			
			menu.OnBonusMenuClick();
			Assert.Equal("BonusMenu", Application.loadedLevelName);
			Assert.Equal(inGame, Output(menu.OnMoreGamesClick).Contains("Game menu transition to MoreGamesMenu"));
			Assert.Equal("MoreGamesMenu", Application.loadedLevelName);
			// Opening more games records the walkthroughs menu as the scene to come back to.
			Assert.Equal("WalkthroughsMenu", GameManager.Instance.lastTransition[TransitionMenuType.transition_MoreGamesAndroid]);
		}
	}
}
