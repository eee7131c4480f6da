using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ad helper: an AdMob banner on every screen, and a Unity Ads video on the way back
/// when one is ready.
/// </summary>
public class ElneRex
{
    public enum BannerPosition { Top, BOTTOM }

    public static string banner_id = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
    static string placementId = "video";
    static BannerView bannerView;

    /// <summary>
    /// One banner shows at a time, so the one of the screen before is taken down first.
    /// </summary>
    public static void ShowAddBanner (BannerPosition position)
    {
        if (bannerView != null)
            bannerView.Destroy ();
        bannerView = new BannerView (banner_id, AdSize.Banner, position == BannerPosition.Top ? AdPosition.Top : AdPosition.Bottom);
        bannerView.LoadAd (new AdRequest.Builder ().Build ());
    }

    public static void ShowUnityAd ()
    {
        if (Advertisement.IsReady (placementId))
            Advertisement.Show (placementId);
    }
}
