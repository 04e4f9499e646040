using System;
using System.Globalization;
using System.ServiceProcess;

namespace Elnerex.UsageLog.Common.Utilities
{
    /// <summary>
    /// General helpers.
    /// </summary>
    public static class Utils
    {
        #region Methods
        /// <summary>
        /// Parses a date and time that MindManager wrote to the registry
        /// (yyyy-MM-dd HH:mm:ss, UTC). Throws on bad or null input.
        /// </summary>
        public static DateTime ParseMmRegistryDateTime(string rawDateTime)
        {
            return DateTime.ParseExact(rawDateTime, MmRegistryDateTimeFormat, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        /// <summary>
        /// Starts the Log Sender service when it is stopped.
        /// </summary>
        public static void StartLogSenderService()
        {
            using (ServiceController controller = new ServiceController(LogSenderServiceName))
            {
                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    controller.Start();
                }
            }
        }

        /// <summary>
        /// Stops the Log Sender service when it is running.
        /// </summary>
        public static void StopLogSenderService()
        {
            using (ServiceController controller = new ServiceController(LogSenderServiceName))
            {
                if (controller.Status == ServiceControllerStatus.Running)
                {
                    controller.Stop();
                }
            }
        }
        #endregion Methods

        #region Public Members
        public const string LogSenderServiceName = "ElnerexUsageLogSender";
        #endregion Public Members

        #region Private Members
        private const string MmRegistryDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        #endregion Private Members
    }
}
