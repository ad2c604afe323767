using System.Collections.Generic;

namespace Game.Io
{
    /// <summary>
    /// The kind of a game entity. Its values travel as ints, so members keep their numbers.
    /// </summary>
    public enum EntityType
    {
        None = 0,
        RiffleUnit = 800,
        PCMLUnit = 802,
        SpecialUnit = 803
    }

    public struct EntityTypeComparer : IEqualityComparer<EntityType>
    {
        public bool Equals(EntityType x, EntityType y)
        {
            return x == y;
        }

        public int GetHashCode(EntityType obj)
        {
            return (int)obj;
        }
    }
}
