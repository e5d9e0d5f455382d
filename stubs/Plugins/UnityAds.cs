// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network here. No placement is ready
// unless a test's own call makes it so; showing a ready one reports Finished to its callback.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        const string DefaultPlacement = "video";
        static readonly HashSet<string> ready = new HashSet<string>();
        public static int TimesShown { get; private set; }

        public static void Initialize(string gameId) { }
        public static bool IsReady() => IsReady(DefaultPlacement);
        public static bool IsReady(string placementId) => ready.Contains(placementId);
        public static void Show() => Show(DefaultPlacement, null);
        public static void Show(string placementId, ShowOptions options)
        {
            bool shown = ready.Remove(placementId);
            if (shown) TimesShown++;
            options?.resultCallback?.Invoke(shown ? ShowResult.Finished : ShowResult.Failed);
        }

        /// <summary>A test's own call: an ad for this placement arrives ("video" when none is named).</summary>
        public static void Fill(string placementId = DefaultPlacement) => ready.Add(placementId);
        public static void Reset() { ready.Clear(); TimesShown = 0; }
    }
}
