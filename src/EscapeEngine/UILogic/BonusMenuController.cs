/*
 * On Start, shows the all-in package as purchased or locked; CheckSceneState can be called again
 * to refresh it.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class BonusMenuController : MonoBehaviour
	{
		public AllInPackageUIController allInPackageUIController;
		
		void Start ()
		{
			CheckSceneState();
		}
		
		public void CheckSceneState ()
		{
			allInPackageUIController.SetAllInPackageState(AllInPackageUIClickController.IsAllPurchase() ? UIPackageInState.packageIn_Purchased : UIPackageInState.packageIn_Lock);
		}
	}
}
