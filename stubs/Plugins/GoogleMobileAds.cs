// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no ad network here. A banner keeps
// whether it is shown; an interstitial or rewarded video is never loaded by a request, only by a
// test's own call to Fill; showing a loaded one raises the events the scripts registered.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(), MediumRectangle = new AdSize(), FullBanner = new AdSize(), SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            readonly AdRequest request = new AdRequest();
            /// <summary>
            /// The key and value are ignored, so a built request carries no extras, unlike the real
            /// builder, which stores them in the request.
            /// </summary>
            public Builder AddExtra(string key, string value) => this;
            public AdRequest Build() => request;
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { public string Message; }
    public class Reward : EventArgs { }

    public static class MobileAds
    {
        /// <summary>
        /// This does nothing here, whereas the real plug-in starts the mobile ads SDK with the
        /// given app id.
        /// </summary>
        public static void Initialize(string appId) { }
    }

    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public string AdUnitId { get; private set; }
        public AdSize Size { get; private set; }
        public AdPosition Position { get; private set; }
        public bool Shown { get; private set; }
        public bool Destroyed { get; private set; }

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            AdUnitId = adUnitId; Size = size; Position = position;
            Shown = true;
        }
        /// <summary>
        /// The request is ignored and OnAdFailedToLoad is raised at once, inside this call, whereas
        /// the real plug-in fetches an ad over the network and reports the result later.
        /// </summary>
        public void LoadAd(AdRequest request) => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No network" });
        public void SetPosition(AdPosition position) => Position = position;
        public void Show() => Shown = !Destroyed;
        public void Hide() => Shown = false;
        public void Destroy() { Shown = false; Destroyed = true; }
    }

    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        bool loaded;
        public readonly string AdUnitId;
        public int TimesShown { get; private set; }

        public InterstitialAd(string adUnitId) { AdUnitId = adUnitId; }
        public void LoadAd(AdRequest request) => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No network" });
        public bool IsLoaded() => loaded;
        /// <summary>A test's own call: an ad arrives.</summary>
        public void Fill() { loaded = true; OnAdLoaded?.Invoke(this, EventArgs.Empty); }
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            TimesShown++;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
        public void Destroy() => loaded = false;
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;
        bool loaded;

        /// <summary>Starts again with no video and no listeners, as a new app start.</summary>
        public static void Reset() => Instance = new RewardBasedVideoAd();
        public void LoadAd(AdRequest request, string adUnitId) => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No network" });
        public bool IsLoaded() => loaded;
        /// <summary>A test's own call: a video arrives.</summary>
        public void Fill() { loaded = true; OnAdLoaded?.Invoke(this, EventArgs.Empty); }
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
