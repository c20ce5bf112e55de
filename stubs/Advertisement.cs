// Stand-in for Unity Ads (UnityEngine.Advertisements): ready unless a test says otherwise, and no ad
// is shown here.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>(host) Whether an ad is ready; a fresh start sets it.</summary>
        public static bool ready = true;

        public static bool IsReady() => ready;
        public static void Show() => Console.WriteLine("[ads] no ad is shown here");
    }
}
