using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EscapeEngine.Tests
{
	/// <summary>
	/// Each test starts as the game does: a new game manager and pack data, on a desktop with internet.
	/// </summary>
	public abstract class SceneTest
	{
		protected SceneTest ()
		{
			Place<GameManager>();
			Place<PackConfigManager>();
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Application.loadedLevelName = null;
			Input.pressedKey = null;
			Input.keyHeld = false;
		}
		
		private static void Place<T> () where T : MonoSingleton<T>, new()
		{
			Component<T>().gameObject.SendMessage("Awake");
		}
		
		protected static T Component<T> () where T : MonoBehaviour, new()
		{
			return new GameObject(typeof(T).Name).AddComponent<T>();
		}
		
		/// <summary>
		/// What the engine printed while the action ran.
		/// </summary>
		protected static string Output (Action action)
		{
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString();
		}
	}
}
