/*
 * Alert states, each mapped to its own message text.
 */
namespace EscapeEngine.UILogic
{
	public enum UIMiniMenuState
	{
		state_Close,
		state_Loading,
		state_InternetError,
		state_Purchased,
		state_Error
	}
}
