/*
 * Two movement domains. Ground is zero, so it is the default.
 */
namespace Game.Io.Units
{
    public enum UnitType
    {
        Ground,
        Air
    }
}
