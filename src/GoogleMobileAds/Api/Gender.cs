/*
 * Gender values; Unknown is zero, so it is the default value.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
  public enum Gender
  {
    Unknown = 0, Male = 1, Female = 2
  }
}
