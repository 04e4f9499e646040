/*
 * Gathers the application version, install date, colour scheme and trial status. Each registry
 * read sits in its own try block, so one failure leaves only that field at its earlier value. The
 * version and install time come through ReadHklmRegistryValue and the colour scheme through
 * ReadHkcuRegistryValue. EnvironmentInfo.Initialize creates one of these and calls Initialize on
 * it.
 */
using System;
using Elnerex.UsageLog.Common.Utilities;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the MindManager information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    public class MindManagerInfo
    {
        #region Constructors
        /// <summary>
        /// The defaults are a null version, DateTime.MinValue, MmColorScheme.Unknown and no trial
        /// info. These values remain whenever the matching read fails on a default instance.
        /// </summary>
        public MindManagerInfo()
            : this(null, DateTime.MinValue, MmColorScheme.Unknown, null)
        {
        }

        public MindManagerInfo(string version, DateTime installationDate, 
            MmColorScheme colorScheme, TrialInfo trialInfo)
        {
            _version = version;
            _installationDate = installationDate;
            _colorScheme = colorScheme;
            _trialInfo = trialInfo;
        }
        #endregion Constructors

        #region Methods
        public void Initialize()
        {
            try
            {
                // Convert.ToString turns a null result into an empty string. For example, reads of
                // 8, 0 and 12 give Version "8.0.12", while three null reads give "..".
                string majorVersion = Convert.ToString(RegistryUtils.ReadHklmRegistryValue(
                    "Software\\Elnerex\\MindManager\\8\\Settings\\",
                    "ProductVersionMajor"));

                string minorVersion = Convert.ToString(RegistryUtils.ReadHklmRegistryValue(
                    "Software\\Elnerex\\MindManager\\8\\Settings\\",
                    "ProductVersionMinor"));

                string buildVersion = Convert.ToString(RegistryUtils.ReadHklmRegistryValue(
                    "Software\\Elnerex\\MindManager\\8\\Settings\\",
                    "ProductVersionBuild"));

                _version = String.Format("{0}.{1}.{2}", majorVersion, minorVersion, buildVersion);
            }
            catch
            {
            }

            try
            {
                // The direct string cast throws if the stored value has another type. The catch
                // then leaves _installationDate unchanged, and parsing is left to
                // Utils.ParseMmRegistryDateTime.
                string rawInstallTime = (string)RegistryUtils.ReadHklmRegistryValue(
                    "Software\\Elnerex\\MindManager\\8\\Installer\\",
                    "InstallTime");

                _installationDate = Utils.ParseMmRegistryDateTime(rawInstallTime);
            }
            catch
            {
            }

            try
            {
                // The result is unboxed straight to the enum, which succeeds only for a boxed
                // value of the enum's underlying type. Otherwise the cast throws and ColorScheme
                // keeps its earlier value.
                _colorScheme = (MmColorScheme)RegistryUtils.ReadHkcuRegistryValue(
                    "Software\\Elnerex\\MindManager\\8\\Settings\\",
                    "ColorScheme");
            }
            catch
            {
            }

            try
            {
                // TrialInfo is assigned before its Initialize runs, and that method catches its
                // own errors. So Trial is never left null by this step, and at worst it holds
                // Expired false with zero days remaining.
                _trialInfo = new TrialInfo();
                _trialInfo.Initialize();
            }
            catch
            {
            }
        }
        #endregion Methods

        #region Properties
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public DateTime InstallationDate
        {
            get { return _installationDate; }
            set { _installationDate = value; }
        }

        public MmColorScheme ColorScheme
        {
            get { return _colorScheme; }
            set { _colorScheme = value; }
        }

        public TrialInfo Trial
        {
            get { return _trialInfo; }
            set { _trialInfo = value; }
        }
        #endregion Properties

        #region Private Members
        private string _version;
        private DateTime _installationDate;
        private MmColorScheme _colorScheme;
        private TrialInfo _trialInfo;
        #endregion Private Members
    }
}
