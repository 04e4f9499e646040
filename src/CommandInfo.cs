namespace Elnerex.UsageLog.Client
{
    /// <summary>
    /// Class to hold Command info.
    /// </summary>
    public class CommandInfo
    {
        private string _id;
        private string _name;
        private string _sourceID;
        private string _sourceName;
        private string _language;

        private CommandContext _commandContext;
        private bool _keyBoardUsed;
        
        /// <summary>
        /// Class to hold Command info.
        /// </summary>
        public CommandInfo()
        {
            _id = null;     
            _name = null;
            _sourceID = null;
            _sourceName = null;
            _commandContext = null;
            _keyBoardUsed = false;
            _language = null;        
        }

        /// <summary>
        /// Class to hold Command info.
        /// </summary>
        public CommandInfo(string id, string name, string sourceID, string sourceName, CommandContext context, bool keyboardUsed, string language)
        {
            _id = id;
            _name = name;
            _sourceID = sourceID;
            _sourceName = sourceName;
            _commandContext = context;
            _keyBoardUsed = keyboardUsed;
            _language = language;
        }

        /// <summary>
        /// Gets or sets the Command ID
        /// </summary>
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Gets or sets the Command Name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Gets or sets the Language
        /// </summary>
        public string Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
            }
        }

        /// <summary>
        /// Gets or sets the source ID
        /// </summary>
        public string SourceID
        {
            get
            {
                return _sourceID;
            }
            set
            {
                _sourceID = value;
            }
        }

        /// <summary>
        /// Gets or sets the source Name
        /// </summary>
        public string SourceName
        {
            get
            {
                return _sourceName;
            }
            set
            {
                _sourceName = value;
            }
        }

        /// <summary>
        /// Gets or sets the command context
        /// </summary>
        public CommandContext CommandContext
        {
            get
            {
                return _commandContext;
            }
            set
            {
                _commandContext = value;
            }
        }

        /// <summary>
        /// Gets or sets the accelerator flag
        /// </summary>
        public bool KeyBoardUsed
        {
            get
            {
                return _keyBoardUsed;
            }
            set
            {
                _keyBoardUsed = value;
            }
        }

    }
}
