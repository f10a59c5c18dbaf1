/*
 * Shows or hides an alert and sets its label to the fixed message mapped to each mini-menu state.
 */
using System.Collections.Generic;
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class AlertUIController : MonoBehaviour
	{
		private static readonly Dictionary<UIMiniMenuState, string> messages = new Dictionary<UIMiniMenuState, string>
		{
			{ UIMiniMenuState.state_Close, "" },
			{ UIMiniMenuState.state_Loading, "Loading..." },
			{ UIMiniMenuState.state_InternetError, "No internet connection." },
			{ UIMiniMenuState.state_Purchased, "Thank you for your purchase!" },
			{ UIMiniMenuState.state_Error, "The purchase failed." },
		};
		
		public PurchaseIDType purchaseType;
		[SerializeField]
		public UILabel message;
		
		/// <summary>
		/// state_Close hides the alert; every other state shows it with that state's message.
		/// </summary>
		public void SetAlertState (UIMiniMenuState state)
		{
			gameObject.SetActive(state != UIMiniMenuState.state_Close);
			// Each of the five states has an entry; a state missing from the map would throw
			// KeyNotFoundException.
			message.text = messages[state];
		}
	}
}
