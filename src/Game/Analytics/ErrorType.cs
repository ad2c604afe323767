/*
 * Request error kinds for analytics; None (0) is the default value.
 */
namespace Game.Analytics
{
    public enum ErrorType
    {
        None,
        Http,
        TimeOut
    }
}
