/*
 * Keeps one multicast delegate per event name in a static dictionary. AddListener chains a handler
 * onto it, and RemoveListener unchains it and drops the name once no handler remains. Broadcast
 * invokes the chain for one name and does nothing for a name without listeners.
 */
using System.Collections.Generic;

namespace GalvaTra
{
    /// <summary>
    /// Events by name: listeners are added and removed per name, Broadcast calls them all.
    /// </summary>
    public static class Messenger
    {
        private static Dictionary<string, Callback> _events = new Dictionary<string, Callback>();

        public static void AddListener(string eventType, Callback handler)
        {
            Callback callbacks;
            _events.TryGetValue(eventType, out callbacks);
            // A missing name leaves callbacks null, and null + handler is the handler alone; a
            // handler added twice runs twice per Broadcast.
            _events[eventType] = callbacks + handler;
        }

        public static void RemoveListener(string eventType, Callback handler)
        {
            Callback callbacks;
            if (_events.TryGetValue(eventType, out callbacks))
            {
                callbacks -= handler;
                if (callbacks == null)
                {
                    _events.Remove(eventType);
                }
                else
                {
                    _events[eventType] = callbacks;
                }
            }
        }

        public static void Broadcast(string eventType)
        {
            Callback callbacks;
            if (_events.TryGetValue(eventType, out callbacks))
            {
                callbacks();
            }
        }
    }
}
