/*
 * Result codes start at 1, so a zero value matches no member and is not Success.
 */
using Base.Io;


namespace Game.Io.Alliance
{
    public enum AcceptJoinAllianceResult
    {
        Success = 1,
        AllianceIsFull,
        RequestNotFound
    }
}
