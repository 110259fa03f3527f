// Stand-in for the ad network's platform client (an ad service, not rebuilt). It shows nothing and
// prints each call with its ad unit id. A load completes on a later frame, never inside LoadAd; a
// shown interstitial is opened, then closed on the next frame, as a user closing it would.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
  internal class StandInClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
  {
    private readonly IAdListener listener;
    private string adUnitId;
    private bool loaded;
    private bool destroyed;

    public StandInClient(IAdListener listener)
    {
      this.listener = listener;
    }

    public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
    {
      this.adUnitId = adUnitId;
      Print("banner created at the " + position);
    }

    public void CreateInterstitialAd(string adUnitId)
    {
      this.adUnitId = adUnitId;
      Print("interstitial created");
    }

    public void LoadAd(AdRequest request)
    {
      Print("load");
      Host.NextFrame(() => {
        if (destroyed) return;
        loaded = true;
        Print("loaded");
        listener.FireAdLoaded();
      });
    }

    public bool IsLoaded()
    {
      return loaded;
    }

    public void ShowBannerView()
    {
      Print("show");
    }

    public void HideBannerView()
    {
      Print("hide");
    }

    public void ShowInterstitial()
    {
      Print("show");
      loaded = false;
      listener.FireAdOpened();
      Host.NextFrame(() => {
        Print("closed");
        listener.FireAdClosed();
      });
    }

    public void DestroyBannerView()
    {
      Destroy();
    }

    public void DestroyInterstitial()
    {
      Destroy();
    }

    private void Destroy()
    {
      destroyed = true;
      loaded = false;
      Print("destroy");
    }

    private void Print(string what)
    {
      Debug.Log("Ad " + adUnitId + ": " + what);
    }
  }
}
