// Plain stand-in for the ad service: no ad network is reached; a rewarded ad is ready while the device is online.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => Application.internetReachability != NetworkReachability.NotReachable;

        /// Shows a rewarded ad and tells whether it was watched to the end.
        public static void ShowRewarded(Action<bool> finished)
        {
            bool ready = IsReady();
            if (ready) Debug.Log("ad shown");
            finished(ready);
        }
    }
}
