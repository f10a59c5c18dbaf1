/*
 * Stores the all-in-package state and can show a caption. SetAllInPackageState records the new
 * state, but every case of its switch is empty, so it changes nothing visible. GetPackageInState
 * returns the enum's default value until a state has been set.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class AllInPackageUIController : MonoBehaviour
	{
		[SerializeField]
		public UILabel caption;
		
		private UIPackageInState packageInState;
		// Use this for initialization
		void Start ()
		{
		}
		
		#region Package functions
		
		public void SetAllInPackageState (UIPackageInState newState)
		{
			packageInState = newState;
			switch (newState)
			{
				case UIPackageInState.packageIn_Lock:
				{
					break;
				}
				case UIPackageInState.packageIn_Purchased:
				{
					break;
				}
				default:
				{
					break;
				}
			}
		}
		
		public UIPackageInState GetPackageInState ()
		{
			return packageInState;
		}
		
		public void SetCaption (string strCaption)
		{
			// The caption label is optional, so a missing label is skipped silently.
			if (caption != null)
			{
				caption.text = strCaption;
			}
		}
		#endregion Package functions
	}
}
