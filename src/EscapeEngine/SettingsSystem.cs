using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

namespace EscapeEngine
{
	/// <summary>
	/// Settings are XML files in Resources, named after their type.
	/// </summary>
	public static class SettingsSystem
	{
		public static class ApplicationSettings
		{
			private static Dictionary<Type, object> settings = new Dictionary<Type, object>();
			
			/// <summary>
			/// Read once, then shared.
			/// </summary>
			public static T Get<T> ()
			{
				if (!settings.ContainsKey(typeof(T)))
				{
					settings[typeof(T)] = Load<T>();
				}
				return (T)settings[typeof(T)];
			}
		}
		
		/// <summary>
		/// A new copy at each call, for data that the game changes.
		/// </summary>
		public static T Load<T> ()
		{
			TextAsset asset = Resources.Load(typeof(T).Name, typeof(TextAsset)) as TextAsset;
			return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(asset.text));
		}
	}
}
