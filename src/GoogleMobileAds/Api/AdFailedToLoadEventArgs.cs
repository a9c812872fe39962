namespace GoogleMobileAds.Api
{
using System;

// Event arguments passed when an ad fails to load.
public class AdFailedToLoadEventArgs : EventArgs
{
    // Gets or sets the load error.
    public string Message { get; set; }
}
}
