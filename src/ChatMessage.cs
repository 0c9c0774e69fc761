/*
 * Holds one chat message: its sender, a target name, the text, a MessageType and an optional
 * image, stamped with the local time at construction. It is marked serializable, and its Sender
 * field holds a User, which is marked serializable too.
 */
using System;
using System.Drawing;

namespace Communicator
{
    [Serializable]
    public sealed class ChatMessage
    {
        private User _sender;
        private string _sendTo;
        private DateTime _sentAt;
        private string _text;
        private MessageType _type;
        private Image _image;

        public User Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        public string SendTo
        {
            get { return _sendTo; }
            set { _sendTo = value; }
        }

        public DateTime SentAt
        {
            get { return _sentAt; }
            set { _sentAt = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public MessageType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// Text-only messages go through this overload, which passes a null image, so Image stays
        /// null unless the five-argument constructor is given one.
        /// </summary>
        public ChatMessage(User sender, string sendTo, string text, MessageType type)
            : this(sender, sendTo, text, type, null)
        { }

        public ChatMessage(User sender, string sendTo, string text, MessageType type, Image image)
        {
            Sender = sender;
            SendTo = sendTo;
            // Records the construction moment in local time via DateTime.Now, not UTC; the public
            // setter can replace it later.
            SentAt = DateTime.Now;
            Text = text;
            Type = type;
            Image = image;
        }
    }
}
