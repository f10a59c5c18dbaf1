/*
 * Handles a tap on the all-in-one package button. If packs 1 and 2 are open and ads are off, the
 * tap only refreshes the bonus menu. Otherwise it shows a loading alert, checks connectivity, and
 * then either unlocks from items already recorded as bought or starts a purchase of the AllPacks
 * item. The purchase callbacks set the alert state, and a success unlocks packs 1 and 2 and turns
 * ads off. bonusMenu may be left unassigned, but alert must be set.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class AllInPackageUIClickController : MonoBehaviour
	{
		public BonusMenuController bonusMenu;
		public AllInPackageUIController allIntUIController;
		public AlertUIController alert;
		
		private UIPackageInState packageState;
		
		void OnClick ()
		{
			GameManager.Instance.AudioManager.PlaySound("Tap the screen");
			// Purchase and bonus-menu refresh are the two outcomes; the alert is only touched on
			// the purchase path.
			if (IsAllPurchase())
			{
				if (bonusMenu != null)
				{
					bonusMenu.CheckSceneState();
				}
			}
			else
			{
				alert.purchaseType = PurchaseIDType.AllPacks;
				alert.SetAlertState(UIMiniMenuState.state_Loading);
				// StartPurchase runs only if the connectivity check succeeds; otherwise the alert
				// switches to the internet error state.
				GameManager.Instance.IsInternetAvailable(StartPurchase, InternetErrorPurchaseCallback);
			}
		}
		
		/// <summary>
		/// Static so other code can ask without an instance. It needs all three conditions, so a
		/// single closed pack or ads still enabled sends the tap to the purchase path.
		/// </summary>
		public static bool IsAllPurchase ()
		{
			if (MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(1).IsPackOpen
				&& MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(2).IsPackOpen
				&& !GameManager.Instance.bIsAdsEnabled)
			{
				return true;
			}
			return false;
		}
		
		void StartPurchase ()
		{
			// Counts as already owned if all three single items are recorded, or the bundle item
			// alone is. In that case it closes the alert and unlocks locally instead of starting a
			// new purchase.
			if ((GameManager.Instance.IsItemPurchased(PurchaseIDType.Pack1)
				&& GameManager.Instance.IsItemPurchased(PurchaseIDType.Pack2)
				&& GameManager.Instance.IsItemPurchased(PurchaseIDType.RemoveAds))
				|| GameManager.Instance.IsItemPurchased(PurchaseIDType.AllPacks)
				)
			{
				alert.SetAlertState(UIMiniMenuState.state_Close);
				MonoSingleton<PackConfigManager>.Instance.UnlockPack(1);
				MonoSingleton<PackConfigManager>.Instance.UnlockPack(2);
				GameManager.Instance.bIsAdsEnabled = false;
				if (bonusMenu != null)
				{
					bonusMenu.CheckSceneState();
				}
			}
			else
			{
				// Exactly one of the three callbacks is expected to move the alert out of the
				// loading state.
				GameManager.Instance.PurchaseHelper.MakePurchase(PurchaseIDType.AllPacks
					, SuccessPurchase
					, ErrorPurchase
					, CancelCallback
				);
			}
		}
		
		void CancelCallback ()
		{
			alert.SetAlertState(UIMiniMenuState.state_Close);
		}
		
		void InternetErrorPurchaseCallback ()
		{
			alert.SetAlertState(UIMiniMenuState.state_InternetError);
		}
		
		/// <summary>
		/// Sets the same unlock and ad state as the already-owned branch, and also marks the
		/// package UI as purchased.
		/// </summary>
		void SuccessPurchase ()
		{
			alert.purchaseType = PurchaseIDType.AllPacks;
			alert.SetAlertState(UIMiniMenuState.state_Purchased);
			allIntUIController.SetAllInPackageState(UIPackageInState.packageIn_Purchased);
			MonoSingleton<PackConfigManager>.Instance.UnlockPack(1);
			MonoSingleton<PackConfigManager>.Instance.UnlockPack(2);
			GameManager.Instance.bIsAdsEnabled = false;
			if (bonusMenu != null)
			{
				bonusMenu.CheckSceneState();
			}
		}
		
		void ErrorPurchase ()
		{
			alert.SetAlertState(UIMiniMenuState.state_Error);
		}
	}
}
