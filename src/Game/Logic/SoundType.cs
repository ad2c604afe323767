/*
 * Two sound cues: PlaceBuilding is zero and PickBuilding is one.
 */
namespace Game.Logic
{
    public enum SoundType
    {
        PlaceBuilding,
        PickBuilding
    }
}
