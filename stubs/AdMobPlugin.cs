// Stand-in for the AdMob ad plugin: no ad network, so RequestAd loads nothing; the banner's state is printed.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { SmartBanner }

	public static event Action AdLoaded;
	public static event Action InterstitialLoaded;

	private string banner;

	public void CreateBanner(string adUnitId, AdSize size, bool isTopPosition, string interstitialId, bool isTestDevice)
	{
		banner = adUnitId + " (" + size + (isTopPosition ? ", top)" : ", bottom)");
	}

	public void RequestAd()
	{
	}

	public void ShowBanner()
	{
		Debug.Log("ad banner " + banner + " shown");
	}

	public void HideBanner()
	{
		Debug.Log("ad banner " + banner + " hidden");
	}
}
