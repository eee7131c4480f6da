// Stand-in for Unity Ads (UnityEngine.Advertisements). No ad network answers here, so it prints what
// it is asked and no video is ever ready, unless a test's own call makes one ready with the result
// that the test chose.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static readonly Dictionary<string, ShowResult> ready = new Dictionary<string, ShowResult>();

        public static bool IsReady(string placementId) => ready.ContainsKey(placementId);

        /// <summary>Shows the video that is ready, once; one that is not ready fails.</summary>
        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            Console.WriteLine("Unity Ads: video " + placementId + " shown");
            if (!ready.Remove(placementId, out ShowResult result))
                result = ShowResult.Failed;
            showOptions?.resultCallback?.Invoke(result);
        }

        /// <summary>A test's own call: a video is ready, and watching it ends with that result.</summary>
        public static void MakeReady(string placementId, ShowResult result) => ready[placementId] = result;

        internal static void Reset() => ready.Clear();
    }
}
