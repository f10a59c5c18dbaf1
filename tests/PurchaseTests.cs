/*
 * Tests the buy-all button for each outcome: store error, no internet, success, cancel, items
 * already owned, and packs already unlocked. The constructor wires the button to the bonus menu,
 * the package view and the alert, then hides the alert and runs the bonus menu's Start so the
 * package begins locked. PurchaseHelper.TestAnswer picks which callback a purchase calls; when it
 * is null, the purchase calls error.
 */
using System.Linq;
using EscapeEngine.UILogic;
using UnityEngine;
using Xunit;

namespace EscapeEngine.Tests
{
	public class PurchaseTests : SceneTest
	{
		private AllInPackageUIClickController buyAll = Component<AllInPackageUIClickController>();
		
		public PurchaseTests ()
		{
			buyAll.bonusMenu = Component<BonusMenuController>();
			// The chained assignment gives the button and the bonus menu one shared package view.
			buyAll.allIntUIController = buyAll.bonusMenu.allInPackageUIController = Component<AllInPackageUIController>();
			buyAll.alert = Component<AlertUIController>();
			buyAll.alert.message = Component<UILabel>();
			// The alert is hidden, so each test can tell whether the click showed it.
			buyAll.alert.gameObject.SetActive(false);
			buyAll.bonusMenu.gameObject.SendMessage("Start");
		}
		
		private bool AllInPurchased ()
		{
			return buyAll.allIntUIController.GetPackageInState() == UIPackageInState.packageIn_Purchased;
		}
		
		/// <summary>
		/// A bought bundle means packs 1 and 2 are open and ads are off.
		/// </summary>
		private bool PacksOpenAndAdsOff ()
		{
			return PackConfigManager.Instance.GetPackByIndex(1).IsPackOpen && PackConfigManager.Instance.GetPackByIndex(2).IsPackOpen && !GameManager.Instance.bIsAdsEnabled;
		}
		
		[Fact]
		public void UnpaidPurchaseEndsInTheErrorAlert ()
		{
			Assert.False(AllInPurchased());
			// TestAnswer is null, so the purchase calls error and the alert shows the failure
			// message.
			buyAll.gameObject.SendMessage("OnClick");
			Assert.True(buyAll.alert.gameObject.activeSelf);
			Assert.Equal("The purchase failed.", buyAll.alert.message.text);
			Assert.False(PacksOpenAndAdsOff());
		}
		
		[Fact]
		public void WithoutInternetNoPurchaseStarts ()
		{
			Application.internetReachability = NetworkReachability.NotReachable;
			// The answer would succeed, so only the internet check can be what stops the purchase.
			GameManager.Instance.PurchaseHelper.TestAnswer = (success, error, cancel) => success();
			buyAll.gameObject.SendMessage("OnClick");
			Assert.Equal("No internet connection.", buyAll.alert.message.text);
			Assert.False(PacksOpenAndAdsOff());
		}
		
		[Theory]
		[InlineData(0, true, "Thank you for your purchase!")]
		[InlineData(2, false, "")]
		public void PurchaseSuccessUnlocksAndCancelClosesTheAlert (int answer, bool bought, string message)
		{
			// Answer 0 calls success and 2 calls cancel. Cancel closes the alert and sets it to
			// state_Close's message.
			GameManager.Instance.PurchaseHelper.TestAnswer = (success, error, cancel) => new[] { success, error, cancel }[answer]();
			buyAll.gameObject.SendMessage("OnClick");
			Assert.Equal(bought, buyAll.alert.gameObject.activeSelf);
			Assert.Equal(message, buyAll.alert.message.text);
			Assert.Equal(bought, PacksOpenAndAdsOff());
			Assert.Equal(bought, AllInPurchased());
		}
		
		[Theory]
		[InlineData(true, PurchaseIDType.Pack1, PurchaseIDType.Pack2, PurchaseIDType.RemoveAds)]
		[InlineData(true, PurchaseIDType.AllPacks)]
		[InlineData(false, PurchaseIDType.Pack1, PurchaseIDType.Pack2)]
		public void OwnedItemsRestoreTheBundleWithoutAPurchase (bool restored, params PurchaseIDType[] owned)
		{
			GameManager.Instance.PurchaseHelper.OwnedItems = owned.ToList();
			buyAll.gameObject.SendMessage("OnClick");
			Assert.Equal(!restored, buyAll.alert.gameObject.activeSelf);
			Assert.Equal(restored, PacksOpenAndAdsOff());
			Assert.Equal(restored, AllInPurchased());
		}
		
		[Fact]
		public void OwnedBundleOnlyRefreshesTheBonusMenu ()
		{
			PackConfigManager.Instance.UnlockPack(1);
			PackConfigManager.Instance.UnlockPack(2);
			// The packs are open but ads are still on, so the click tries a purchase, which fails
			// and shows the alert.
			buyAll.gameObject.SendMessage("OnClick");
			Assert.True(buyAll.alert.gameObject.activeSelf);
			Assert.False(AllInPurchased());
			buyAll.alert.gameObject.SetActive(false);
			GameManager.Instance.bIsAdsEnabled = false;
			// With ads off as well, the click only refreshes the package to purchased and shows no
			// alert.
			buyAll.gameObject.SendMessage("OnClick");
			Assert.True(AllInPurchased());
			Assert.False(buyAll.alert.gameObject.activeSelf);
		}
		
		[Fact]
		public void AllInPackageKeepsItsStateAndDropsACaptionWithNoLabel ()
		{
			// SetCaption is called before any label is assigned; the state is still set, and the
			// caption shows once a label exists.
			AllInPackageUIController package = buyAll.allIntUIController;
			package.SetCaption("All packs");
			package.SetAllInPackageState(UIPackageInState.packageIn_Purchased);
			Assert.True(AllInPurchased());
			package.caption = Component<UILabel>();
			package.SetCaption("All packs");
			Assert.Equal("All packs", package.caption.text);
		}
	}
}
