// Stand-in for Unity Ads (UnityEngine.Advertisements): always ready, and no ad is shown here.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => true;
        public static void Show() => Console.WriteLine("[ads] no ad is shown here");
    }
}
