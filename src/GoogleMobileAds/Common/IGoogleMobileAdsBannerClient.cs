/*
 * Banner contract: a view built from unit ID, size and position that loads requests, shows, hides
 * and is destroyed.
 */
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
  internal interface IGoogleMobileAdsBannerClient
  {
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    void LoadAd(AdRequest request);

    void ShowBannerView();

    void HideBannerView();

    void DestroyBannerView();
  }
}
