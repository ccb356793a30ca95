using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// A named message with a payload that one unit sends to another (or to every unit); each unit
    /// keeps the messages it received in its queue until a MsgWait/MsgPeek node takes them.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Received messages in arrival order; Peek brings the match to the head, Shift takes it.
        /// </summary>
        public class Queue
        {
            public List<Message> items = new List<Message>();

            public void Add(Message msg)
            {
                items.Add(msg);
            }

            public void Shift()
            {
                if (items.Count > 0)
                    items.RemoveAt(0);
            }

            public void Clear()
            {
                items.Clear();
            }
        }

        public string name;
        public Unit sender;
        public DynVal payload;
        // Time.time after which the message is dropped unread; 0 keeps it until taken.
        public float expires;

        /// <summary>
        /// The payload is the sender's memory variable when one is named, else empty; a positive
        /// ttl (seconds) makes the message expire.
        /// </summary>
        public static Message Make(Unit sender, string name, ConfVarName var_payload, float ttl = 0f)
        {
            var msg = new Message();
            msg.name = name;
            msg.sender = sender;
            if (sender != null && !GameExtensions.IsEmpty(var_payload))
                msg.payload = sender.memory.GetOr(var_payload, new DynVal());
            msg.expires = ttl > 0f ? Time.time + ttl : 0f;
            return msg;
        }

        public static void Send(Message msg, Unit receiver)
        {
            if (receiver == null)
                return;
            receiver.messages.Add(msg);
        }

        /// <summary>
        /// Delivers to every unit of the location except the sender.
        /// </summary>
        public static void Broadcast(Message msg)
        {
            var units = G.self.units;
            for (int i = 0; i < units.Count; ++i)
            {
                if (units[i] != msg.sender)
                    Send(msg, units[i]);
            }
        }

        static bool IsExpired(Message msg)
        {
            return msg.expires > 0f && Time.time > msg.expires;
        }

        /// <summary>
        /// Finds the oldest live message of this name and moves it to the head of the queue, so
        /// that a following Shift removes it.
        /// </summary>
        public static bool Peek(string name, Unit receiver, out Message msg)
        {
            msg = null;
            var items = receiver.messages.items;
            for (int i = items.Count; i-- > 0; )
            {
                if (IsExpired(items[i]))
                    items.RemoveAt(i);
            }
            for (int i = 0; i < items.Count; ++i)
            {
                if (items[i].name != name)
                    continue;
                msg = items[i];
                items.RemoveAt(i);
                items.Insert(0, msg);
                return true;
            }
            return false;
        }

        public static void DiscardAll(string name, Unit receiver)
        {
            receiver.messages.items.RemoveAll(m => m.name == name);
        }
    }
}
