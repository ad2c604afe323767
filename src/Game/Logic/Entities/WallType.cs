/*
 * Wall pieces named by the sides they join. _Count equals twelve, the number of pieces before it,
 * and Invalid lies past it.
 */
namespace Game.Logic.Entities
{
    public enum WallType
    {
        Center = 0,

        EW,
        NS,
        ESW,
        SWN,
        NEW,
        NES,
        NESW,

        SW,
        ES,
        WN,
        NE,

        _Count,

        Invalid
    };
}
