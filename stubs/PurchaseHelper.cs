// Stand-in for the store's billing: there is no store here, so nothing is owned and every purchase fails.
// Only a test's own call sets OwnedItems or TestAnswer.
using System;
using System.Collections.Generic;
using EscapeEngine;

public class PurchaseHelper
{
	public List<PurchaseIDType> OwnedItems = new List<PurchaseIDType>();
	/// <summary>
	/// Picks which of the success, error and cancel callbacks a purchase calls; null calls error.
	/// </summary>
	public Action<Action, Action, Action> TestAnswer;

	public bool IsItemPurchased (PurchaseIDType type)
	{
		return OwnedItems.Contains(type);
	}

	public void MakePurchase (PurchaseIDType type, Action success, Action error, Action cancel)
	{
		if (TestAnswer != null)
		{
			TestAnswer(success, error, cancel);
		}
		else
		{
			error();
		}
	}
}
