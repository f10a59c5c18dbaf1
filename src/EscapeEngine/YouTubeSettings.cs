/*
 * Holds one public string field, the YouTube public key.
 */
namespace EscapeEngine
{
	public class YouTubeSettings
	{
		public string YouTubePublicKey;
	}
}
