using System;
using System.IO;
using Microsoft.Win32;
using Elnerex.UsageLog.Common.Utilities;

namespace Elnerex.UsageLog.Common
{
    /// <summary>
    /// Usage Log settings. Each value is read from the registry
    /// (HKCU Software\Elnerex\UsageLog\) when asked for, with a
    /// default when it is absent.
    /// </summary>
    public class Settings
    {
        #region Methods
        /// <summary>
        /// Gets the folder that holds the log files.
        /// </summary>
        public string GetLogFolderPath()
        {
            object value = RegistryUtils.ReadHkcuRegistryValue(SettingsKey, "LogFolder");
            if (value != null)
            {
                return Convert.ToString(value);
            }

            return Path.Combine(System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.LocalApplicationData), "Elnerex", "UsageLog");
        }

        /// <summary>
        /// Gets the path of the current log file.
        /// </summary>
        public string GetLogFilePath()
        {
            return Path.Combine(GetLogFolderPath(), LogFilename);
        }

        /// <summary>
        /// Gets a new file name for an archived log file.
        /// </summary>
        public string GetLogArchiveFilename()
        {
            return String.Format("UsageLog_{0:yyyyMMddHHmmssfffffff}.xml", DateTime.UtcNow);
        }

        /// <summary>
        /// Gets the number of log entries buffered before they are written.
        /// </summary>
        public int GetLogBufferSize()
        {
            return Convert.ToInt32(RegistryUtils.ReadHkcuRegistryValue(SettingsKey, "LogBufferSize") ?? 10);
        }

        /// <summary>
        /// Gets the size, in characters, at which the log file is archived.
        /// </summary>
        public long GetLogFileSizeLimit()
        {
            return Convert.ToInt64(RegistryUtils.ReadHkcuRegistryValue(SettingsKey, "LogFileSizeLimit") ?? 1048576);
        }

        /// <summary>
        /// Gets the size, in megabytes, past which the oldest log file is deleted.
        /// </summary>
        public long GetLogFolderSizeLimit()
        {
            return Convert.ToInt64(RegistryUtils.ReadHkcuRegistryValue(SettingsKey, "LogFolderSizeLimit") ?? 10);
        }

        /// <summary>
        /// Gets the user's Guid, creating and saving it the first time.
        /// </summary>
        public Guid GetUserGuid()
        {
            object value = RegistryUtils.ReadHkcuRegistryValue(SettingsKey, "UserGuid");
            if (value != null)
            {
                return new Guid(Convert.ToString(value));
            }

            Guid userGuid = Guid.NewGuid();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                key.SetValue("UserGuid", userGuid.ToString());
            }
            return userGuid;
        }
        #endregion Methods

        #region Private Members
        private const string SettingsKey = "Software\\Elnerex\\UsageLog\\";
        private const string LogFilename = "UsageLog.xml";
        #endregion Private Members
    }
}
