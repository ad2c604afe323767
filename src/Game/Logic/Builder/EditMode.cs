/*
 * Builder editing states. PlaceBuilding is zero, so an unset value means placement rather than
 * Disabled.
 */
namespace Game.Logic.Builder
{
    public enum EditMode
    {
        PlaceBuilding,
        SelectedBuilding,
        MoveBuilding,
        Disabled
    }
}
