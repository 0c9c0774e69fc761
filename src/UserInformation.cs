/*
 * Stores a user's details: a numeric id, a user name, a name, the last connection date and a
 * connected flag, all set by one constructor and mutable afterwards. It is marked serializable on
 * its own.
 */
using System;

namespace Communicator
{
    [Serializable]
    public sealed class UserInformation
    {
        /// <summary>
        /// No uniqueness or range check is made, so any int, including zero or a negative value, is
        /// accepted.
        /// </summary>
        private int _id;
        private string _userName;
        private string _name;
        /// <summary>
        /// The value is stored as given, with no time zone conversion or default, so the caller
        /// decides whether it is local time or UTC.
        /// </summary>
        private DateTime _lastConnectionDate;
        private bool _isConnected;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public DateTime LastConnectionDate
        {
            get { return _lastConnectionDate; }
            set { _lastConnectionDate = value; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }

        public UserInformation(int id, string userName, string name, DateTime lastConnectionDate, bool isConnected)
        {
            Id = id;
            UserName = userName;
            Name = name;
            LastConnectionDate = lastConnectionDate;
            IsConnected = isConnected;
        }
    }
}
