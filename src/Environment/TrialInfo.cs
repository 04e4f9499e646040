using System;
using Elnerex.UsageLog.Common.Utilities;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the MindManager information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    public class TrialInfo
    {
        #region Constructors
        public TrialInfo()
            : this(false, 0)
        {
        }

        public TrialInfo(bool expired, int daysRemaining)
        {
            _expired = expired;
            _daysRemaining = daysRemaining;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Will not throw any exceptions, since logging must
        /// be non-intrusive and fault tolerant.
        /// </summary>
        public void Initialize()
        {
            try
            {
                string rawInstallTime = (string)RegistryUtils
                .ReadHklmRegistryValue(
                    "Software\\Elnerex\\MindManager\\8\\Installer\\",
                    "InstallTime");

                DateTime installTime = Utils.ParseMmRegistryDateTime(rawInstallTime);

                // 1 Month = 30 days
                TimeSpan trialPeriod = new TimeSpan(30, 0, 0, 0);
                TimeSpan daysRemaining = trialPeriod - (DateTime.UtcNow - installTime);

                _expired = (daysRemaining.Days <= 0);
                _daysRemaining = (_expired ? 0 : daysRemaining.Days);
            }
            catch
            {
            }
        }
        #endregion Methods

        #region Properties
        public bool Expired
        {
            get { return _expired; }
            set { _expired = value; }
        }

        public int DaysRemaining
        {
            get { return _daysRemaining; }
            set { _daysRemaining = value; }
        }
        #endregion Properties

        #region Private Members
        private bool _expired;
        private int _daysRemaining;
        #endregion Private Members
    }
}
