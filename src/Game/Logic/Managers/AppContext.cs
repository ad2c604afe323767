/*
 * Phases of the app lifecycle, from loading through shutdown. AppIsBeingLoaded is zero.
 */
namespace Game.Logic.Managers
{
    public enum AppContext
    {
        AppIsBeingLoaded,
        AppIsPreloading,
        AppIsRunning,
        AppIsBeingSuspended,
        AppIsBeingResumed,
        AppIsBeingShutDown
    }
}
