/*
 * Carries one logged event as an event type plus a payload, which is either a command record or an
 * environment snapshot. Each two-argument constructor fills one payload and leaves the other null,
 * and the default one sets General with no payload. Public setters and a parameterless constructor
 * let an XML serializer read and write instances.
 */
using Elnerex.UsageLog.Client.Environment;

namespace Elnerex.UsageLog.Client
{
    /// <summary>
    /// Manages the Event information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    public class EventInfo
    {
        #region Constructors
        /// <summary>
        /// Default form: UsageLog.LogEvent returns early on General events, so an event left at
        /// this type is not logged through that path.
        /// </summary>
        public EventInfo()
        {
            _eventType = EventType.General;
            _commandInfo = null;
            _environmentInfo = null;
        }

        public EventInfo(EventType eventType, CommandInfo commandInfo)
        {
            _eventType = eventType;
            _commandInfo = commandInfo;
            _environmentInfo = null;
        }

        /// <summary>
        /// Mirror of the command constructor: here the command payload stays null.
        /// </summary>
        public EventInfo(EventType eventType, EnvironmentInfo environmentInfo)
        {
            _eventType = eventType;
            _commandInfo = null;
            _environmentInfo = environmentInfo;
        }
        #endregion Constructors

        #region Properties
        public EventType EventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        public CommandInfo CommandInformation
        {
            get { return _commandInfo; }
            set { _commandInfo = value; }
        }

        public EnvironmentInfo EnvironmentInformation
        {
            get { return _environmentInfo; }
            set { _environmentInfo = value; }
        }
        #endregion Properties

        #region Private Members
        private EventType _eventType;
        private CommandInfo _commandInfo;
        private EnvironmentInfo _environmentInfo;
        #endregion Private Members
    }
}
