// Stand-in for the game's ad and store SDK wrapper: no ads and no store here; each call prints one line and does nothing else.
using System;

public static class TsAdsManager
{
    public static void ShowUnityAd() { Console.WriteLine("[ads] Unity ad (stand-in: nothing shown)"); }
    public static void ShowChartboost() { Console.WriteLine("[ads] Chartboost ad (stand-in: nothing shown)"); }
    public static void RateUs() { Console.WriteLine("[store] rate us (stand-in: no store opened)"); }
}
