/*
 * Deployable states range from ConstructionQueued (0, the default) to InPillbox (6).
 */
namespace Game.Io
{
    public enum DeployableState
    {
        ConstructionQueued = 0,
        Constructing,
        Ready,
        Tired,
        RearmQueued,
        Rearming,
        InPillbox
    }
}
