using UnityEngine;

namespace EscapeEngine.UILogic
{
	/// <summary>
	/// The in-game menu: menus opened during a level leave through it.
	/// </summary>
	public class GameMenuController : MonoBehaviour
	{
		void Awake ()
		{
			GameManager.Instance.GameMenuController = this;
		}
		
		void OnDestroy ()
		{
			GameManager.Instance.GameMenuController = null;
		}
		
		public void MakeTransition (string sceneName)
		{
			Debug.Log("Game menu transition to " + sceneName);
			Application.LoadLevel(sceneName);
		}
	}
}
