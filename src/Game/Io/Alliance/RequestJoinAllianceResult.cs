/*
 * Join request outcomes: Success is 1 and AlreadyRequested is 2; 0 is undefined.
 */
namespace Game.Io.Alliance
{
    public enum RequestJoinAllianceResult
    {
        Success = 1,
        AlreadyRequested
    }
}
