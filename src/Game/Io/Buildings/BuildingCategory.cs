/*
 * Building categories built from EntityCategory bits, so values cast directly between the two
 * enums. For example, Resource is Building (16) | ResourceBuilding (64) = 80. Wall (8) and
 * Decoration (2) lack the Building bit.
 */
namespace Game.Io.Buildings
{
    public enum BuildingCategory
    {
        None = (int)EntityCategory.Building,
        Resource = (int)(EntityCategory.Building | EntityCategory.ResourceBuilding),
        Defensive = (int)(EntityCategory.Building | EntityCategory.DefensiveBuilding),
        Event = (int)(EntityCategory.Building | EntityCategory.EventBuilding),
        Wall = (int)EntityCategory.Wall,
        Decoration = (int)EntityCategory.Decoration
    }
}
