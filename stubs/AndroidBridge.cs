// Stand-in for the device bridge: an Android device is taken to play YouTube in-app.
using UnityEngine;

public static class AndroidBridge
{
	public static bool AndroidSDKVersionCanPlayYoutube ()
	{
		return Application.platform == RuntimePlatform.Android;
	}
}
