/*
 * Socket failure codes numbered from 1001, one each for connect, send, receive and timeout.
 */
namespace Base.Net
{
    public enum SocketError
    {
        ConnectionError = 1001,
        SendError = 1002,
        ReceiveError = 1003,
        TimeoutError = 1004
    }
}
