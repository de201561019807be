// Stand-in for the DorbeVan ad service: no ads are fetched or shown; each call prints one line
// naming the ad asked for.
using System;

public class DorbeVan
{
    public enum TeldetixAdPostion
    {
        Bottom
    }

    public static void ShowInterstitial()
    {
        Console.WriteLine("ad: interstitial");
    }

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        Console.WriteLine("ad: banner at " + position);
    }
}
