/*
 * Rename outcomes; unlike CreateAllianceResult, Success here is 0, not 1.
 */
namespace Game.Io.Messages.Builder
{
    public enum RenameResult
    {
        Success,
        NameIsOccupied,
        WrongNameFormat,
        NameIsDirty,
    }
}
