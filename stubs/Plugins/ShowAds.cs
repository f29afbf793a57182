// A plain stand-in for the ad service's plugin, not the service: no ad is shown and nothing is
// paid; the calls are only counted, and the Player's show prints the counts.
public static class ShowAds
{
    public static int interstitials, banners;

    public static void ShowInterstitial() { interstitials++; }
    public static void ShowBanner() { banners++; }
}
