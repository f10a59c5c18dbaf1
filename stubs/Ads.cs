// Stand-in for the Vungle and MoPub ad plug-ins: there is no ad server here, so no ad is ever available.
using System;
using UnityEngine;

public class VungleMenuController : MonoBehaviour
{
	public Action OnAdClosedEvent;
	public Action OnAdUnavailableEvent;

	public void PlayVungleVideo ()
	{
		Debug.Log("Vungle: no ad");
		OnAdUnavailableEvent?.Invoke();
	}
}

public static class VungleAndroid
{
	public static void onPause ()
	{
	}

	public static void onResume ()
	{
	}
}

public static class MoPubController
{
	public static Action OnInterstitialDismissedEvent;
	public static Action OnInterstitialClickedEvent;
	public static Action OnInterstitialFailedEvent;

	public static void ShowInterstitialAd ()
	{
		Debug.Log("MoPub: no ad");
		OnInterstitialFailedEvent?.Invoke();
	}
}
