/*
 * Creation outcomes are numbered 1 to 5; 0 is undefined and cannot mean Success.
 */
using Base.Io;


namespace Game.Io.Alliance
{
    public enum CreateAllianceResult
    {
        Success = 1,
        NameIsOccupied,
        WrongNameFormat,
        NameIsDirty,
        DescriptionTooLong,
    }
}
