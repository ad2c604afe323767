/*
 * Error codes grouped in ranges: the server First and End values bound 500 to 599, the validation
 * pair bounds 400 to 499, and the specific codes fall inside those ranges.
 */
namespace Game.Net
{
    enum CommunicationError
    {
        ServerMaintenance = 503,
        ServerInternalErrorFirst = 500,
        ServerTimeoutError = 555,
        ServerInternalErrorEnd = 599,

        ServerValidationErrorFirst = 400,
        ClientVersionUnsupported = 444,
        ClientHackedVersion = 423,
        FactionWarSeasonEnd = 424,
        ServerValidationErrorEnd = 499,
        
        /// <summary>
        /// The values 600 and 606 lie outside both bounded ranges.
        /// </summary>
        PlayerConcurentError = 600,
        PlayerUnrecoverableError = 606
    };
}
