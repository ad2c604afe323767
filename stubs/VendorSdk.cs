// Stand-ins for the vendor SDK types that the SDK files of the game name (ads, play services,
// messaging, tests). Nothing calls their members, so they are empty types.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : System.EventArgs
    {
    }

    public class CustomNativeEventArgs : System.EventArgs
    {
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}

namespace DeltaDNA.Messaging
{
    public class PopupEventArgs : System.EventArgs
    {
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }
}

namespace UnityTest
{
    public enum TestResultState
    {
    }
}
