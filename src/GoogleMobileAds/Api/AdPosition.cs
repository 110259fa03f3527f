/*
 * Top or bottom placement passed to CreateBannerView when a banner is created.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
  public enum AdPosition
  {
    Top = 0, Bottom = 1
  }
}
