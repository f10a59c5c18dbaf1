// Stand-in for the Unity engine: only the members the game's scripts call, plus what a host (the start or a
// test) needs to play Unity's part. No scene, renderer or device is here; what would be shown is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate (Object original)
		{
			Object clone = (Object)original.MemberwiseClone();
			clone.name = original.name + "(Clone)";
			Debug.Log("Instantiate " + clone.name);
			return clone;
		}
	}

	public class MonoBehaviour : Object
	{
		public bool enabled = true;
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// Unity's scene loading: fills a serialized field, private ones too.
		/// </summary>
		public void SetSerializedField (string field, object value)
		{
			GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, value);
		}
	}

	public class GameObject : Object
	{
		private List<MonoBehaviour> components = new List<MonoBehaviour>();
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
		}

		public T AddComponent<T> () where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Calls the method, private or public, on each component, as Unity calls Awake, Start or Update.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			Type[] types = value == null ? Type.EmptyTypes : new[] { value.GetType() };
			foreach (MonoBehaviour component in components.ToList())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, types, null);
				if (method != null)
				{
					method.Invoke(component, value == null ? null : new[] { value });
				}
			}
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public enum KeyCode { Escape }

	public static class Application
	{
		private static NetworkReachability? reachability;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;

		public static NetworkReachability internetReachability
		{
			get { return reachability ?? (NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable); }
			set { reachability = value; }
		}

		public static void LoadLevel (string levelName)
		{
			loadedLevelName = levelName;
			Debug.Log("LoadLevel " + levelName);
		}

		public static void Quit ()
		{
			Debug.Log("Quit");
		}

		public static void OpenURL (string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Input
	{
		/// <summary>
		/// The key the host holds down; null for none.
		/// </summary>
		public static KeyCode? pressedKey;

		/// <summary>
		/// The key has been down since an earlier frame, so GetKeyDown no longer sees it.
		/// </summary>
		public static bool keyHeld;

		public static bool GetKeyDown (KeyCode key)
		{
			return pressedKey == key && !keyHeld;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// A text asset is read from Resources/ in the output; any other asset is a blank placeholder, as no art
	/// or sound ships.
	/// </summary>
	public static class Resources
	{
		public static Object Load (string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == typeof(TextAsset))
			{
				string file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*")[0];
				return new TextAsset { name = path, text = File.ReadAllText(file) };
			}
			Object asset = systemTypeInstance == typeof(GameObject) ? new GameObject(path) : (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource
	{
		public bool mute;

		public void PlayOneShot (AudioClip clip)
		{
			Debug.Log("Sound " + clip.name);
		}
	}
}
