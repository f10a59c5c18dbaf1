/*
 * Tests a level tile: the sprites each state sets on the frame, mask and button, how the caption
 * and image are set, what a click does on open, locked and closed tiles, and how a full index maps
 * to a pack and a level. xUnit builds a new instance for each test, so the constructor wires fresh
 * private fields by reflection each time, as a scene would.
 */
using EscapeEngine.UILogic;
using UnityEngine;
using Xunit;

namespace EscapeEngine.Tests
{
	public class LevelTileTests : SceneTest
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the constructor can wire these
		/// objects into the tile.
		/// </summary>
		private LevelUIController tile = Component<LevelUIController>();
		private UISprite frame = Component<UISprite>();
		private UISprite mask = Component<UISprite>();
		private UISprite image = Component<UISprite>();
		private UILabel caption = Component<UILabel>();
		
		public LevelTileTests ()
		{
			// A button is added because the state tests read its normalSprite.
			tile.gameObject.AddComponent<UIButton>();
			tile.SetSerializedField("frame", frame);
			tile.SetSerializedField("imageMask", mask);
			tile.SetSerializedField("levelImage", image);
			tile.SetSerializedField("caption", caption);
		}
		
		/// <summary>
		/// Only the open state leaves the mask disabled with no sprite; every other state shows a
		/// mask and uses the frame sprite on the button too.
		/// </summary>
		[Theory]
		[InlineData(UILevelState.level_Complete, "frame_complete", "mask_done", true)]
		[InlineData(UILevelState.level_Open, "frame", null, false)]
		[InlineData(UILevelState.level_Close, "frame_close", "mask_close", true)]
		[InlineData(UILevelState.level_Lock, "frame_lock", "mask_locked", true)]
		public void TileDrawsEachStateOnFrameMaskAndButton (UILevelState state, string frameSprite, string maskSprite, bool masked)
		{
			tile.SetLevelState(state);
			Assert.Equal(state, tile.GetLevelState());
			Assert.Equal(frameSprite, frame.spriteName);
			Assert.Equal(frameSprite, tile.GetComponent<UIButton>().normalSprite);
			Assert.Equal(maskSprite, mask.spriteName);
			Assert.Equal(masked, mask.enabled);
		}
		
		[Fact]
		public void TileShowsItsCaptionAndImageInThePrefabsSize ()
		{
			// The width is set first, so the test can check that SetBackgroundImage with true
			// leaves it at 120.
			image.width = 120;
			tile.SetLevelCaption("Level 2");
			tile.SetBackgroundImage("level_2", true);
			Assert.Equal("Level 2", caption.text);
			Assert.Equal("level_2", image.spriteName);
			Assert.Equal(120, image.width);
		}
		
		[Fact]
		public void OpenTileClickMakesItsLevelCurrentAndLoadsIt ()
		{
			// With three levels in the first pack, full index 4 is the second level of pack 1,
			// which gives both indices 1 and the scene Level_2_2.
			tile.gameObject.AddComponent<LevelUIClickController>().CurrentLevelIndex = 4;
			tile.SetLevelState(UILevelState.level_Open);
			// Instantiate logs the clone's name, LoadingScreen(Clone), which contains the expected
			// text.
			Assert.Contains("Instantiate " + GameConstants.LoadingPrefabName, Output(() => tile.gameObject.SendMessage("OnClick")));
			Assert.Equal(1, PackConfigManager.Instance.ActualPackIndex);
			Assert.Equal(1, PackConfigManager.Instance.ActualLevelIndex);
			Assert.Equal("Level_2_2", Application.loadedLevelName);
		}
		
		/// <summary>
		/// The locked case expects SelectLevelMenu as the bonus menu's way back. The closed case
		/// expects nothing loaded and the default StartMenu that GameManager sets for every
		/// transition type.
		/// </summary>
		[Theory]
		[InlineData(UILevelState.level_Lock, "BonusMenu", "SelectLevelMenu")]
		[InlineData(UILevelState.level_Close, null, "StartMenu")]
		public void LockedTileOpensTheBonusMenuAndClosedDoesNothing (UILevelState state, string scene, string bonusReturn)
		{
			tile.gameObject.AddComponent<LevelUIClickController>().CurrentLevelIndex = 4;
			tile.SetLevelState(state);
			tile.gameObject.SendMessage("OnClick");
			Assert.Equal(scene, Application.loadedLevelName);
			// The level index stays -1 because neither click opens a level.
			Assert.Equal(-1, PackConfigManager.Instance.ActualLevelIndex);
			Assert.Equal(bonusReturn, GameManager.Instance.lastTransition[TransitionMenuType.transition_Bonus]);
		}
		
		/// <summary>
		/// Full index 2 is the last level of pack 0 and index 3 the first of pack 1.
		/// </summary>
		[Theory]
		[InlineData(2, 0, 2)]
		[InlineData(3, 1, 0)]
		public void FullLevelIndexMapsToItsPackAndLevel (int fullIndex, int pack, int level)
		{
			PackConfigManager.Instance.SetActualPackByFullIndex(fullIndex);
			PackConfigManager.Instance.SetActualIndexByFull(fullIndex);
			Assert.Equal(pack, PackConfigManager.Instance.ActualPackIndex);
			Assert.Equal(level, PackConfigManager.Instance.ActualLevelIndex);
			// Assert.Same checks that both calls return the same LevelConfig object, not just an
			// equal one.
			Assert.Same(PackConfigManager.Instance.GetFullLevelList()[fullIndex], PackConfigManager.Instance.GetActualLevel());
		}
	}
}
