// Stand-in for the ad SDK (not rebuilt): no ad is fetched or drawn; an interstitial shows until closed.
public class AppControllerAds { public static bool PutOffLogs; }

public class CrossPromotion
{
    public static CrossPromotion cp = new();
    bool showing;
    public void ShowInterstitial() => showing = true;
    public bool InterstitialShowing() => showing;
    public void CloseInterstitial() => showing = false;
}
