/*
 * Outcome of trying to show an ad: failed to load, closed by the user, or rewarded.
 */
namespace Game.Ads
{
    public enum AdShowStatus
    {
        FailedToLoad,
        UserClose,
        Rewarded,
    }
}
