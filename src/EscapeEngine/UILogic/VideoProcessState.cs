/*
 * Four video process states, from videoDefault to showWalkthrough.
 */
namespace EscapeEngine.UILogic
{
	public enum VideoProcessState
	{
		videoDefault,
		showVungle,
		showMopub,
		showWalkthrough
	}
}
