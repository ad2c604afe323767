/*
 * Uses the explicit numbers 800, 802 and 803. Casting any other number gives an undeclared value.
 */
namespace Game.Presentation
{
    public enum SoldierWatchUnitType
    {
        RiffleUnit = 800,
        PCMLUnit = 802,
        SpecialUnit = 803
    }
}
