/*
 * Each value is a single bit equal to the Wall, Building, ResourceBuilding or EventBuilding grid
 * cell flag.
 */
namespace Game.Io.Units
{
    public enum SpecialAttackTarget
    {
        Walls = 1 << 3,
        Buildings = 1 << 4,
        ResourceBuilding = 1 << 6,
        EventBuilding = 1 << 8
    }
}
