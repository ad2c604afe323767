/*
 * Invitation outcomes; Success is 0 and therefore the default value.
 */
namespace Game.Io.Messages.Facebook
{
    public enum InvitationResult
    {
        Success,
        PlayerNotFound,
        InvitationAlreadyCompleted,
    }
}
