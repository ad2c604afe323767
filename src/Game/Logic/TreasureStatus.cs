/*
 * NotInitialized is fixed at zero, so unset values read as uninitialized.
 */
namespace Game.Logic
{
    public enum TreasureStatus
    {
        NotInitialized = 0,
        Ready,
        Opened
    }
}
