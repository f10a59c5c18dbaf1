/*
 * Holds the packs read from settings and the current pack and level. A full index counts levels
 * across all packs, and the two setters turn it into a pack index and a level index within that
 * pack.
 */
using System.Collections.Generic;
using System.Linq;

namespace EscapeEngine
{
	public class PackConfigManager : MonoSingleton<PackConfigManager>
	{
		/// <summary>
		/// Load returns a new copy, so UnlockPack changes only this manager's list.
		/// </summary>
		private List<PackConfig> packs = SettingsSystem.Load<PacksConfig>().Packs;
		/// <summary>
		/// -1 for none.
		/// </summary>
		public int ActualPackIndex = -1;
		public int ActualLevelIndex = -1;
		
		public int GetPacksCount ()
		{
			return packs.Count;
		}
		
		public PackConfig GetPackByIndex (int index)
		{
			return packs[index];
		}
		
		public void UnlockPack (int index)
		{
			packs[index].IsPackOpen = true;
		}
		
		/// <summary>
		/// Every level of every pack, in order.
		/// </summary>
		public List<LevelConfig> GetFullLevelList ()
		{
			return packs.SelectMany(pack => pack.Levels).ToList();
		}
		
		public void SetActualPackByFullIndex (int fullIndex)
		{
			ActualPackIndex = packs.IndexOf(PackOfLevel(fullIndex));
		}
		
		public void SetActualIndexByFull (int fullIndex)
		{
			// For example, if pack 0 holds three levels, full index 4 is the second level of pack
			// 1, so ActualLevelIndex becomes 1.
			ActualLevelIndex = PackOfLevel(fullIndex).Levels.IndexOf(GetFullLevelList()[fullIndex]);
		}
		
		public LevelConfig GetActualLevel ()
		{
			return packs[ActualPackIndex].Levels[ActualLevelIndex];
		}
		
		private PackConfig PackOfLevel (int fullIndex)
		{
			LevelConfig level = GetFullLevelList()[fullIndex];
			// Contains compares references, and they match because the full list is built from
			// these same lists.
			return packs.Find(pack => pack.Levels.Contains(level));
		}
	}
}
