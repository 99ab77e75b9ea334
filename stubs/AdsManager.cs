using UnityEngine;

/// <summary>
/// Stand-in for the ad networks, which can't be had here: each call that would show an ad prints
/// "ad: " and its own name instead, and no banner is ever shown, so HideBanner has nothing to hide.
/// </summary>
public class AdsManager {

	public static AdsManager Instance { get; } = new AdsManager ();

	public void ShowHeyzappAmobunityStartapp () {
		Debug.Log ("ad: ShowHeyzappAmobunityStartapp");
	}
	public void ShowUnityAdmobStartapp () {
		Debug.Log ("ad: ShowUnityAdmobStartapp");
	}
	public void ShowInterstitial () {
		Debug.Log ("ad: ShowInterstitial");
	}
	public void ShowbackpressAdd () {
		Debug.Log ("ad: ShowbackpressAdd");
	}
	public void ShowStartappSplash () {
		Debug.Log ("ad: ShowStartappSplash");
	}
	public void HideBanner () {
	}
}
