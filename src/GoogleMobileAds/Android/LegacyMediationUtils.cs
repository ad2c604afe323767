using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Android
{
    using UnityCanRequestAdCallback =
        System.Action<bool, System.Collections.Generic.Dictionary<string, string>>;
}
