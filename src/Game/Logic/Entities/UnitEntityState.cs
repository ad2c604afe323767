/*
 * Unknown is fixed at zero, Attack through Revive follow from one, and Global comes last.
 */
namespace Game.Logic.Entities
{
    public enum UnitEntityState
    {
        Unknown = 0,

        Attack,
        Death,
        Idle,
        Move,
        Rescue, 
        Wait,
        Revive,

        Global
    };
}
