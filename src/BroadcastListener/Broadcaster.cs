using System.Collections.Generic;

namespace BroadcastListener.Interfaces
{
    public interface IMessageListener1
    {
        void OnListen(string message, Classes.SenderInfo sender);
    }
}

namespace BroadcastListener.Classes
{
    /// <summary>
    /// Who sent a broadcast, what it asks for and its details.
    /// </summary>
    public class SenderInfo
    {
        public string SenderName { get; set; }
        public string Function { get; set; }
        public string Details { get; set; }

        public SenderInfo(string sender, string msg, string data = "")
        {
            SenderName = sender;
            Function = msg;
            Details = data;
        }
    }

    /// <summary>
    /// In-process message bus: every registered listener hears every broadcast.
    /// </summary>
    public class Broadcaster
    {
        private readonly List<Interfaces.IMessageListener1> listeners = new List<Interfaces.IMessageListener1>();

        public void AddListener(Interfaces.IMessageListener1 listener)
        {
            if (!listeners.Contains(listener))
                listeners.Add(listener);
        }

        public void RemoveListener(Interfaces.IMessageListener1 listener)
        {
            listeners.Remove(listener);
        }

        public void Broadcast(string message, SenderInfo sender)
        {
            // A copy, because a listener may remove itself (or close a window) while it listens.
            foreach (var listener in listeners.ToArray())
                listener.OnListen(message, sender);
        }
    }

    public static class Factory
    {
        private static readonly Broadcaster broadcaster = new Broadcaster();

        public static Broadcaster Broadcaster()
        {
            return broadcaster;
        }
    }
}
