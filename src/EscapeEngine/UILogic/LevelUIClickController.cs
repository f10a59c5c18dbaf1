/*
 * Turns a tap on a level tile into navigation. It reads the tile's state from the
 * LevelUIController on the same GameObject: a locked tile opens BonusMenu, a closed tile does
 * nothing, and any other state loads the level.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class LevelUIClickController : MonoBehaviour
	{
		/// <summary>
		/// Stays -1 until set from outside. It is a full, cross-pack level index, used for both the
		/// actual pack and the actual level.
		/// </summary>
		private int index = -1;
		public int CurrentLevelIndex
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}
		
		void OnClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			if (gameObject.GetComponent<LevelUIController>().GetLevelState() == UILevelState.level_Lock)
			{
				// Records SelectLevelMenu as where the bonus menu should return to.
				GameManager.Instance.lastTransition[TransitionMenuType.transition_Bonus] = "SelectLevelMenu";
				Application.LoadLevel("BonusMenu");
			}
			else if (gameObject.GetComponent<LevelUIController>().GetLevelState() != UILevelState.level_Close)
			{
				// Both calls take the same full index. They must run before GetActualLevel is read
				// for the scene name.
				MonoSingleton<PackConfigManager>.Instance.SetActualPackByFullIndex(index);
				MonoSingleton<PackConfigManager>.Instance.SetActualIndexByFull(index);
				Instantiate(Resources.Load(GameConstants.LoadingPrefabName, typeof(GameObject)));
				Application.LoadLevel(MonoSingleton<PackConfigManager>.Instance.GetActualLevel().LevelSceneName);
			}
		}
	}
}
