/*
 * DescriptionTooLong is set to 5, the same value it has in CreateAllianceResult.
 */
using Base.Io;


namespace Game.Io.Alliance
{
    public enum UpdateAllianceResult
    {
        Success = 1,
        DescriptionTooLong = 5
    }
}
