/*
 * Store items whose ownership the purchase helper checks.
 */
namespace EscapeEngine
{
	public enum PurchaseIDType
	{
		Pack1,
		Pack2,
		RemoveAds,
		AllPacks
	}
}
