/*
 * Donation outcome codes: Success is 1 and Fail is 2; 0 matches neither.
 */
using Base.Io;


namespace Game.Io.Messages.Alliance
{
    public enum DonateEventResult
    {
        Success = 1,
        Fail = 2
    }
}
