using System.Collections.Generic;
using UnityEngine;

namespace EscapeEngine.UILogic
{
	/// <summary>
	/// The three walkthrough tiles, showing the levels of the full list from StartPrefabIndex on.
	/// </summary>
	public class WalkthroughsPrefabsController : MonoBehaviour
	{
		public UILabel[] tiles;
		public int StartPrefabIndex;
		
		public void Start ()
		{
			MovePrefabsToSide(0, false);
		}
		
		public void MovePrefabsToSide (int newStartIndex, bool toRight)
		{
			StartPrefabIndex = newStartIndex;
			List<LevelConfig> levels = MonoSingleton<PackConfigManager>.Instance.GetFullLevelList();
			for (int i = 0; i < tiles.Length; ++i)
			{
				tiles[i].text = levels[newStartIndex + i].LevelSceneName;
			}
		}
	}
}
