using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

// The tests share the registry settings and the log folder: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elnerex.UsageLog.Client.Tests
{
    /// <summary>
    /// Points the log folder at a temporary folder of the test's own, sets
    /// registry values for the test and puts them back afterwards.
    /// </summary>
    public abstract class LogFolderTest : IDisposable
    {
        /// <summary>
        /// These paths are relative to a hive root; the same Settings path is used under both
        /// LocalMachine and CurrentUser.
        /// </summary>
        protected const string SettingsKey = "Software\\Elnerex\\UsageLog\\";
        protected const string MmSettingsKey = "Software\\Elnerex\\MindManager\\8\\Settings\\";
        protected const string MmInstallerKey = "Software\\Elnerex\\MindManager\\8\\Installer\\";

        protected LogFolderTest()
        {
            // A fresh GUID per test keeps one test's log files out of another's; "N" gives 32 hex
            // digits with no hyphens.
            _logFolder = Path.Combine(Path.GetTempPath(), "UsageLogTest_" + Guid.NewGuid().ToString("N"));
            // Set through SetValue, so the user's own LogFolder value comes back on Dispose.
            SetValue(Registry.CurrentUser, SettingsKey, "LogFolder", _logFolder);
        }

        public void Dispose()
        {
            // Undone newest first: if one value is set twice, the restore made first, holding the
            // true original, runs last and wins.
            foreach (Action restore in Enumerable.Reverse(_restores))
            {
                restore();
            }
            // The folder may never have been created if nothing was logged.
            if (Directory.Exists(_logFolder))
            {
                Directory.Delete(_logFolder, true);
            }
        }

        protected string LogFolder
        {
            get { return _logFolder; }
        }

        /// <summary>
        /// Sets a registry value (null deletes it) until the test ends.
        /// </summary>
        protected void SetValue(RegistryKey root, string key, string name, object value)
        {
            using (RegistryKey subKey = root.CreateSubKey(key))
            {
                // A null here means the value did not exist, so the restore deletes it again.
                object previous = subKey.GetValue(name);
                _restores.Add(() => WriteValue(root, key, name, previous));
            }
            // The old value is captured before it is overwritten.
            WriteValue(root, key, name, value);
        }

        /// <summary>
        /// The LogEntry elements of every log file in the log folder, oldest file first.
        /// </summary>
        protected List<XElement> ReadEntries()
        {
            // XElement.Parse needs a single root, and a file may hold several LogEntry elements,
            // so the text is wrapped. GetFiles throws if the folder was never created.
            return new DirectoryInfo(_logFolder).GetFiles()
                .OrderBy(file => file.LastWriteTimeUtc)
                .SelectMany(file => XElement.Parse("<Log>" + File.ReadAllText(file.FullName) + "</Log>").Elements("LogEntry"))
                .ToList();
        }

        /// <summary>
        /// The CommandInformation elements of the logged entries.
        /// </summary>
        protected List<XElement> ReadCommands()
        {
            // Entries without CommandInformation, such as environment entries, are dropped; every
            // entry must still have EntryInformation.
            return ReadEntries().Select(entry => entry.Element("EntryInformation").Element("CommandInformation"))
                .Where(command => command != null).ToList();
        }

        private static void WriteValue(RegistryKey root, string key, string name, object value)
        {
            using (RegistryKey subKey = root.CreateSubKey(key))
            {
                if (value == null)
                {
                    // false makes deleting a value that is already absent a no-op rather than an
                    // error.
                    subKey.DeleteValue(name, false);
                }
                else
                {
                    subKey.SetValue(name, value);
                }
            }
        }

        private readonly string _logFolder;
        private readonly List<Action> _restores = new List<Action>();
    }
}
