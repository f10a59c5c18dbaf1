/*
 * Keys of the game manager's map of scenes that menus return to.
 */
namespace EscapeEngine
{
	public enum TransitionMenuType
	{
		transition_Bonus,
		transition_MoreGamesAndroid,
		transition_Walkthroughs,
		transition_WatchVideo
	}
}
