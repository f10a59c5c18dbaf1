/*
 * Root of the packs XML; its Pack elements become the pack list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EscapeEngine
{
	public class PacksConfig
	{
		[XmlElement("Pack")]
		public List<PackConfig> Packs;
	}
}
