namespace EscapeEngine
{
	/// <summary>
	/// One YouTube video id per level of the full level list.
	/// </summary>
	public class WalkthroughLinks
	{
		public string[] Links;
	}
}
