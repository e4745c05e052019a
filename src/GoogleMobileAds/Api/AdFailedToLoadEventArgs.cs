/*
 * Event data carrying a message for an ad that failed to load.
 */
#region

using System;

#endregion

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
