/*
 * The transition state the game manager records; only MainMenu exists.
 */
namespace EscapeEngine
{
	public enum GameTransitionState
	{
		MainMenu
	}
}
