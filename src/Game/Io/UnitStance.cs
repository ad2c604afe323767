/*
 * Unit behaviour stances; Agressive (0) is the default stance.
 */
namespace Game.Io
{
    public enum UnitStance
    {
        Agressive,
        Neutral,
        Defensive
    }
}
