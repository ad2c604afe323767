/*
 * Enums for target searches: the space searched, whether a request runs immediately or
 * asynchronously, what it looks for, and the search's outcome and validity.
 */
namespace Game.Navigation
{
    public enum NavigationSpace
    {
        Ground,
        Air
    }

    public enum SearchRequestExecutionMode
    {
        Immediate,
        Asynchronous
    }

    public enum SearchRequestType
    {
        ClosestBuilding,
        ClosestUnit,
        Area
    }

    public enum SearchResult
    {
        /// <summary>
        /// NotFinished is zero, so an unset result reads as still pending.
        /// </summary>
        NotFinished,

        NoTargetFound,
        TargetFound
    }

    public enum SearchResultType
    {
        Valid,
        Invalid,
        TargetDestroyed
    }
}  
