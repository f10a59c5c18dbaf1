namespace EscapeEngine
{
	public static class GameConstants
	{
		/// <summary>
		/// Resource of the loading screen shown while a level loads.
		/// </summary>
		public const string LoadingPrefabName = "LoadingScreen";
		/// <summary>
		/// A walkthrough's video id is appended to it.
		/// </summary>
		public const string kYouTubePrefix = "https://www.youtube.com/watch?v=";
	}
}
