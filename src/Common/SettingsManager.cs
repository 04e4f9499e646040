namespace Elnerex.UsageLog.Common
{
    /// <summary>
    /// Hands out the Usage Log settings.
    /// </summary>
    public static class SettingsManager
    {
        #region Methods
        /// <summary>
        /// Gets the Usage Log settings.
        /// </summary>
        public static Settings GetSettings()
        {
            return __settings;
        }
        #endregion Methods

        #region Private Members
        private static readonly Settings __settings = new Settings();
        #endregion Private Members
    }
}
