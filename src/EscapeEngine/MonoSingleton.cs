using UnityEngine;

namespace EscapeEngine
{
	/// <summary>
	/// The one instance, made on a new GameObject the first time it is asked for; an instance placed in a
	/// scene takes the place in Awake.
	/// </summary>
	public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>, new()
	{
		private static T instance;
		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
				return instance;
			}
		}
		
		protected void Awake ()
		{
			instance = (T)this;
		}
	}
}
