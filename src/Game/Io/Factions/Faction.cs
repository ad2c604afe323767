/*
 * Factions; None (0) is the default, so an unset value reads as no faction.
 */
namespace Game.Io.Factions
{
    public enum Faction
    {
        None,
        Flames,
        Clouds
    }
}
