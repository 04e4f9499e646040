/*
 * Wraps one EventInfo with the identifiers and time needed to record it. These are the user and
 * session ids as strings, a fresh entry id and a UTC timestamp taken at construction. UsageLog.Log
 * builds one per event from its static user and session GUIDs and passes it to the Logger.
 */
using System;

namespace Elnerex.UsageLog.Client
{
    /// <summary>
    /// Contains Log Entry information that is logged via the Log Client.
    /// </summary>
    public class LogEntry
    {
        #region Constructors
        /// <summary>
        /// With empty GUIDs, ClientGuid and SessionGuid end up null, but EntryGuid and Timestamp
        /// are still newly generated.
        /// </summary>
        public LogEntry()
            : this(Guid.Empty, Guid.Empty, null)
        {
        }

        public LogEntry(Guid userGuid, Guid sessionGuid, EventInfo eventInfo)
        {
            // Guid.Empty is stored as null. Any other value becomes its default hyphenated string
            // form.
            if (userGuid != Guid.Empty)
            {
                _userGuid = userGuid.ToString();
            }
            else
            {
                _userGuid = null;
            }

            if (sessionGuid != Guid.Empty)
            {
                _sessionGuid = sessionGuid.ToString();
            }
            else
            {
                _sessionGuid = null;
            }

            // Each construction produces a new EntryGuid and the current UTC time, so two entries
            // built from the same EventInfo still differ. The setters can overwrite both values.
            _entryGuid = Guid.NewGuid();
            _timestamp = DateTime.UtcNow;
            _eventInfo = eventInfo;
        }
        #endregion Constructors

        #region Public Members
        /// <summary>
        /// ClientGuid reads and writes the field named _userGuid.
        /// </summary>
        public string ClientGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        public string SessionGuid
        {
            get { return _sessionGuid; }
            set { _sessionGuid = value; }
        }

        public Guid EntryGuid
        {
            get { return _entryGuid; }
            set { _entryGuid = value; }
        }

        public DateTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        public EventInfo EntryInformation
        {
            get { return _eventInfo; }
            set { _eventInfo = value; }
        }
        #endregion Public Members

        #region Private Members
        /// <summary>
        /// The user and session ids are kept as strings so that null can stand for an empty GUID.
        /// </summary>
        private string _userGuid;
        private string _sessionGuid;
        private Guid _entryGuid;
        private DateTime _timestamp;
        private EventInfo _eventInfo;
        #endregion Private Members
    }
}
