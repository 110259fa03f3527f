namespace GoogleMobileAds.Api
{
  /// <summary>
  /// A request for an ad, made with new AdRequest.Builder().Build().
  /// </summary>
  public class AdRequest
  {
    private AdRequest()
    {
    }

    public class Builder
    {
      public AdRequest Build()
      {
        return new AdRequest();
      }
    }
  }
}
