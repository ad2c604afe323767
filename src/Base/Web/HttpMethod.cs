/*
 * The three HTTP verbs a request can use: GET, POST and PUT.
 */
namespace Base.Web
{
    public enum HttpMethod
    {
        Get,
        Post,
        Put
    }
}
