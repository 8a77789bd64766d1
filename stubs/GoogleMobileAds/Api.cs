// Stand-in for three types of the Google Mobile Ads plug-in that IBannerClient names. There is no ad service
// here; nothing calls a member of them.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}
