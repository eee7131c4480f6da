// Stand-in for the AdMob plug-in (GoogleMobileAds.Api). No ad network answers here, so it prints
// what it is asked and no ad ever loads, unless a test's own call makes the rewarded video loaded
// or its load fail.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd();

        bool loaded;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public void LoadAd(AdRequest request, string adUnitId) =>
            Console.WriteLine("AdMob: rewarded video requested for " + adUnitId);

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine("AdMob: rewarded video shown");
            loaded = false;
        }

        /// <summary>A test's own call: the network answers with a video.</summary>
        public void MakeLoaded() => loaded = true;

        /// <summary>A test's own call: the network answers with an error.</summary>
        public void FailToLoad(string message) =>
            OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });

        internal static void Reset() => Instance = new RewardBasedVideoAd();
    }

    public enum AdPosition
    {
        Top,
        Bottom
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) =>
            Console.WriteLine("AdMob: banner " + adUnitId + " requested at the " + position);

        public void Destroy()
        {
        }
    }
}
