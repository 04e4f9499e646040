using Microsoft.Win32;

namespace Elnerex.UsageLog.Common.Utilities
{
    /// <summary>
    /// Reads registry values.
    /// </summary>
    public static class RegistryUtils
    {
        #region Methods
        /// <summary>
        /// Reads a value under HKEY_LOCAL_MACHINE; null when the key or the value is absent.
        /// </summary>
        public static object ReadHklmRegistryValue(string key, string name)
        {
            return ReadRegistryValue(Registry.LocalMachine, key, name);
        }

        /// <summary>
        /// Reads a value under HKEY_CURRENT_USER; null when the key or the value is absent.
        /// </summary>
        public static object ReadHkcuRegistryValue(string key, string name)
        {
            return ReadRegistryValue(Registry.CurrentUser, key, name);
        }
        #endregion Methods

        #region Private Methods
        private static object ReadRegistryValue(RegistryKey root, string key, string name)
        {
            using (RegistryKey subKey = root.OpenSubKey(key))
            {
                return subKey != null ? subKey.GetValue(name) : null;
            }
        }
        #endregion Private Methods
    }
}
