/*
 * Debug grid overlays. None is zero, so it is the default.
 */
namespace Game.Presentation
{
    public enum DebugGridType
    {
        None,
        Debug,
        ThreatGround,
        ThreatAir
    };
}
