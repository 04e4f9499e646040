using System;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the Operating System information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    public class OperatingSystemInfo
    {
        #region Constructors
        public OperatingSystemInfo()
            : this(null)
        {
        }

        public OperatingSystemInfo(string version)
        {
            _version = version;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Will not throw any exceptions, since logging must
        /// be non-intrusive and fault tolerant.
        /// </summary>
        public void Initialize()
        {
            _version = System.Environment.OSVersion.VersionString;
        }
        #endregion Methods

        #region Properties
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        #endregion Properties

        #region Private Members
        private string _version;
        #endregion Private Members
    }
}
