/*
 * Join policies are numbered from 1, so an unset 0 matches neither member.
 */
namespace Game.Io.Alliance
{
    public enum AllianceType
    {
        OpenForAll = 1,
        RequestsOnly,
    }
}
