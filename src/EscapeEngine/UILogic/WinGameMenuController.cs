/*
 * Win screen whose only exit, by the button or the Android back key, loads MoreGamesMenu without
 * recording a return target.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class WinGameMenuController : MonoBehaviour
	{
		// Update is called once per frame
		void Update ()
		{
			if (	Application.platform == RuntimePlatform.Android
				&&	Input.GetKeyDown(KeyCode.Escape)
			)
			{
				OnExitButtonClick();
			}
		}
	
		public void OnExitButtonClick ()
		{
			Application.LoadLevel("MoreGamesMenu");
		}
	}
}
