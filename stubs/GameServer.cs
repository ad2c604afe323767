// Stand-in for the game's server: it keeps, in arrival order, each message the client sends (its
// name and values), for a run or a test to read. It sends no answers.
using System.Collections.Generic;

namespace GameServer
{
    public class Message
    {
        public string Name;
        public object[] Values;

        public override string ToString()
        {
            return Name + "(" + string.Join(", ", Values) + ")";
        }
    }

    public static class Server
    {
        public static readonly List<Message> Received = new List<Message>();

        public static void Receive(string name, params object[] values)
        {
            Received.Add(new Message { Name = name, Values = values });
        }
    }
}
