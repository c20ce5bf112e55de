// Stand-in for the AdMob ad plug-in (AdMob): no ads are served here. A request is logged and marks
// an interstitial ready; displaying a ready one logs it and clears it.
using System;

public static class AdMob
{
    internal static bool ready;

    public static bool isInterstitalReady() => ready;

    public static void requestInterstital(string androidId, string iosId)
    {
        Console.WriteLine($"[ads] interstitial requested ({androidId}, {iosId})");
        ready = true;
    }

    public static void displayInterstital()
    {
        if (!ready) return;
        Console.WriteLine("[ads] interstitial shown");
        ready = false;
    }

    public static void destroyBanner() => Console.WriteLine("[ads] banner removed");
}
