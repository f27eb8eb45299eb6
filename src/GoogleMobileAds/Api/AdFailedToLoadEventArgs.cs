/*
 * Event data carrying the message when an ad fails to load.
 */
namespace GoogleMobileAds.Api
{
  using System;

  public class AdFailedToLoadEventArgs : EventArgs
  {
    public AdFailedToLoadEventArgs() {}

    public string Message { get; set; }
  }
}
