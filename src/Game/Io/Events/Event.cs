/*
 * An empty class with no members and no behaviour.
 */
namespace Game.Io.Events
{
    public class Event
    {
    }
}
