/*
 * One pack read from XML: an open flag and its Level elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EscapeEngine
{
	public class PackConfig
	{
		[XmlAttribute]
		public bool IsPackOpen;
		[XmlElement("Level")]
		public List<LevelConfig> Levels;
	}
}
