/*
 * Whether the all-in package is shown as locked or purchased.
 */
namespace EscapeEngine.UILogic
{
	public enum UIPackageInState
	{
		packageIn_Lock,
		packageIn_Purchased
	}
}
