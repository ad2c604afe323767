/*
 * Kinds of defensive structure; Building (0) is the default value.
 */
using Base.Io;

namespace Game.Io.Buildings
{
    public enum DefenseBuildingType
    {
        Building,
        Trap,
        Wall,
        Event
    }
}
