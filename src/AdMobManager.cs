/*
 * Keeps one AdMob banner alive across scenes. Start creates a smart banner, requests an ad and
 * shows it, and the static show and hide calls toggle it through the shared hidden flag.
 */
using UnityEngine;

[RequireComponent(typeof(AdMobPlugin))]
public class AdMobManager : MonoBehaviour
{
    private const string BANNER_ID = "YOUR_ADMOB_BANNER_ID";
    private const string INTERSTITIAL_ID = "";

    private static AdMobPlugin admob;
    private static bool isTestDevice = false;

    /// <summary>
    /// Starts true so the first show_banner call really shows the banner; after that, repeated show
    /// or hide calls do nothing.
    /// </summary>
    private static bool hidden = true;

    private void Awake() {
    	DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        admob = GetComponent<AdMobPlugin>();
        admob.CreateBanner(BANNER_ID, AdMobPlugin.AdSize.SmartBanner, false, string.Empty, isTestDevice);
        admob.RequestAd();
        show_banner();
    }
    
    private void OnEnable()
    {
        // Each loaded ad calls show_banner again, which has no effect once the banner is visible.
        AdMobPlugin.AdLoaded += show_banner;
        AdMobPlugin.InterstitialLoaded += show_interstitial;
    }

    private void OnDisable()
    {
        AdMobPlugin.AdLoaded -= show_banner;
        AdMobPlugin.InterstitialLoaded -= show_interstitial;
    }

    public static void show_banner() {
    	if (hidden) {
            admob.ShowBanner();
            hidden = false;
        }
    }
    public static void hide_banner() {
    	if (!hidden) {
            admob.HideBanner();
            hidden = true;
        }
    }
    public static void show_interstitial() {

    }
}
