/*
 * One level, read from XML, with its scene name as an attribute.
 */
using System.Xml.Serialization;

namespace EscapeEngine
{
	public class LevelConfig
	{
		[XmlAttribute]
		public string LevelSceneName;
	}
}
