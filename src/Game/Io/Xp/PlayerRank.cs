/*
 * Ranks run from Private at zero up to General. Undefined is -1, so an unset field reads as
 * Private, not Undefined.
 */
namespace Game.Io.Xp
{
    public enum PlayerRank
    {
        Undefined = -1,
        Private,
        PrivateFirstClass,
        Corporal,
        Sergeant,
        Lieutenant,
        Captain,
        Major,
        Colonel,
        General
    }
}
