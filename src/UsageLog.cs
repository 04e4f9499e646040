using System;
using System.Runtime.InteropServices;
using Elnerex.UsageLog.Common;
using Elnerex.UsageLog.Common.Utilities;
using Elnerex.UsageLog.Client.Environment;

namespace Elnerex.UsageLog.Client
{
    /// <summary>
    /// Main entry point to Elnerex.UsageLog.Client. This class
    /// is accessible outside of .Net and hence marked as COMVisible.
    /// </summary>
    [Guid("4DFC7C6B-F298-4289-85CE-236476F1C72A")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ProgId("MmUsageLogger.1")]
    [ComVisible(true)]
    public class UsageLog : IDisposable, ILogger
    {
        #region Constructors
        public UsageLog()
        {
            _logger = null;
            _logBufferSize = 0;
            _isInitialized = false;
            _language = String.Empty;
        }

        static UsageLog()
        {
            InitializeGuids();
        }

        public void Dispose()
        {
            if (_logger != null)
            {
                _logger.Dispose();
            }
            _logger = null;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Initializes the UsageLog class and logs startup information.
        /// </summary>
        public void Start()
        {
            Initialize();
            LogStartupCommandInformation();
            LogStartupEnvironmentInformation();
        }

        /// <summary>
        /// Logs shutdown information.
        /// </summary>
        public void ShutDown()
        {
            LogShutdownCommandInformation();
        }

        /// <summary>
        /// Logs the provided Event Type that has Command
        /// information.
        /// </summary>
        /// <param name="eventType">
        /// The type of Event that occurred.
        /// </param>
        /// <param name="commandInfo">
        /// Command information associated with an Event.
        /// </param>
        public void LogEvent(EventType eventType, CommandInfo commandInfo)
        {
            if (eventType == EventType.General)
            {
                return;
            }

            EventInfo info = new EventInfo(eventType, commandInfo);
            Log(info);
        }

        /// <summary>
        /// Logs the command information.
        /// </summary>
        /// <param name="commandID">
        /// ID of the Command.
        /// </param>
        /// <param name="commandName">
        /// Name of the Command.
        /// </param>
        /// <param name="sourceID">
        /// ID of where the command is issued from.
        /// </param>
        /// <param name="sourceDesc">
        /// Description of where the command is issued from.
        /// </param>
        /// <param name="contextUI">
        /// User Interface that the Command is issued from.
        /// </param>
        /// <param name="RibbonTabID">
        /// Tab in which the Command is issued from.
        /// </param>
        public void LogCommandEvent(string commandID, string commandName,
            string sourceID, string sourceDesc, CommandContextUI contextUI, 
            string RibbonTabID, string RibbonTabURI, string previousRibbonTabId,
            string TaskPaneId, string PreviousTaskPaneId, string contextMenu, 
            bool keyBoardUsed, string language)
        {
            CommandContext context = new CommandContext(contextUI, previousRibbonTabId, 
                RibbonTabURI, RibbonTabID, TaskPaneId, PreviousTaskPaneId, 
                contextMenu);

            CommandInfo cmdInfo = new CommandInfo(commandID, commandName, sourceID,
                sourceDesc, context, keyBoardUsed, language);

            EventInfo info = new EventInfo(EventType.Command, cmdInfo);
            Log(info);
        }

        /// <summary>
        /// Logs the provided EnvironmentInfo as an Event.
        /// </summary>
        /// <param name="environmentInfo">
        /// EnvironmentInfo, which includes information about
        /// environment variables..
        /// </param>
        public void LogEnvironment(IEnvironmentInfo environmentInfo)
        {
            EventInfo info = new EventInfo(EventType.Environment, environmentInfo as EnvironmentInfo);
            Log(info);
        }

        /// <summary>
        /// Starts the Log Service.
        /// </summary>
        public void StartLogService()
        {
            try
            {
                Common.Utilities.Utils.StartLogSenderService();
            } 
            catch
            { 
            }
        }

        /// <summary>
        /// Stops the Log Service.
        /// </summary>
        public void StopLogService()
        {
            try
            {
                Common.Utilities.Utils.StopLogSenderService();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Archives the currently logged usage information.
        /// </summary>
        internal void Archive()
        {
            _logger.Archive();
        }
        #endregion Methods

        #region Properties
        internal static Guid UserGuid
        {
            get { return __userGuid; }
            private set { __userGuid = value; }
        }

        internal static Guid SessionGuid
        {
            get { return __sessionGuid; }
            private set { __sessionGuid = value; }
        }
        #endregion Properties

        #region Private Methods
        private void Initialize()
        {
            _language = Convert.ToString(RegistryUtils.ReadHklmRegistryValue("Software\\Elnerex\\MindManager\\8\\Settings\\", "ResourceLanguage"));
            InitializeLogger();
        }

        private void Log(EventInfo info)
        {
            if (!_isInitialized)
            {
                return;
            }

            // Log the event.
            _logger.Log(new LogEntry(UserGuid,
                SessionGuid, info));
        }

        private static void InitializeGuids()
        {
            __userGuid = SettingsManager.GetSettings().GetUserGuid();
            __sessionGuid = Guid.NewGuid();
        }

        /// <summary>
        /// Initializes Logger if it has not been already done.
        /// </summary>
        private void InitializeLogger()
        {
            try
            {
                _logBufferSize = SettingsManager.GetSettings().GetLogBufferSize();

                if (_logger == null)
                {
                    _logger = new Logger(__userGuid.ToString(), _logBufferSize);
                }

                _isInitialized = true;
            }
            catch
            {
                _isInitialized = false;
            }
        }

        /// <summary>
        /// Logs the Command Information for Usage
        /// Logging Startup. 
        /// </summary>
        private void LogStartupCommandInformation()
        {
            CommandContext context = new CommandContext(CommandContextUI.Application, 
                null, null, null, null, null, null);

            CommandInfo cmdInfo = new CommandInfo(Startup, ApplicationStartup, null,
                Application, context, false, _language);

            EventInfo info = new EventInfo(EventType.Command, cmdInfo);
            Log(info);
        }

        /// <summary>
        /// Logs the Command Information for Usage
        /// Logging Shutdown. 
        /// </summary>
        private void LogShutdownCommandInformation()
        {
            CommandContext context = new CommandContext(CommandContextUI.Application, 
                null, null, null, null, null, null);

            CommandInfo cmdInfo = new CommandInfo(Shutdown, ApplicationShutdown, null,
                Application, context, false, _language);

            EventInfo info = new EventInfo(EventType.Command, cmdInfo);
            Log(info);
        }

        /// <summary>
        /// Logs environment information.
        /// </summary>
        private void LogStartupEnvironmentInformation()
        {
            EnvironmentInfo environmentInfo = new EnvironmentInfo();
            environmentInfo.Initialize();

            EventInfo info = new EventInfo(EventType.Environment, environmentInfo);
            Log(info);
        }
        #endregion Private Methods

        #region Private Members
        private Logger _logger;
        private int _logBufferSize;
        private bool _isInitialized;
        private string _language;

        private static Guid __userGuid;
        private static Guid __sessionGuid;

        private const string Startup = "Startup";
        private const string Shutdown = "Shutdown";
        private const string Application = "Application";
        private const string ApplicationStartup = "Application Startup";
        private const string ApplicationShutdown = "Application Shutdown";
        #endregion Private Members
    }
}
