/*
 * Pairs a user name with a System.Drawing.Color, both set by the constructor and replaceable
 * through setters, and is marked serializable for use as ChatMessage.Sender.
 */
using System;
using System.Drawing;

namespace Communicator
{
    [Serializable]
    public sealed class User
    {
        private string _userName;
        private Color _fontColor;

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        public User(string userName, Color fontColor)
        {
            UserName = userName;
            FontColor = fontColor;
        }
    }
}
