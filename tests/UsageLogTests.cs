/*
 * Checks UsageLog's start-up and shut-down entries, that nothing is logged before Start, how the
 * file and folder size limits archive and delete log files, the log sender service, and how
 * TrialInfo reads the install time. Each test sets registry values through SetValue, which
 * LogFolderTest undoes on Dispose, and reads the resulting XML back from a temporary log folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Xml.Linq;
using Elnerex.UsageLog.Client.Environment;
using Elnerex.UsageLog.Common.Utilities;
using Microsoft.Win32;
using Xunit;

namespace Elnerex.UsageLog.Client.Tests
{
    /// <summary>
    /// Start, shut down, the log folder's bounds and the log sender service,
    /// through UsageLog as MindManager calls it.
    /// </summary>
    public class UsageLogTests : LogFolderTest
    {
        [Fact]
        public void Start_LogsStartupCommandAndEnvironment()
        {
            // The install time is written truncated to whole seconds, so slightly more than ten
            // days have passed when TrialInfo reads it; the DaysRemaining check below expects 19
            // for it.
            DateTime installTime = DateTime.UtcNow.AddDays(-10);
            // HKLM values give the language and the three version parts, expected back as "de" and
            // "8.2.173".
            SetValue(Registry.LocalMachine, MmSettingsKey, "ResourceLanguage", "de");
            SetValue(Registry.LocalMachine, MmSettingsKey, "ProductVersionMajor", 8);
            SetValue(Registry.LocalMachine, MmSettingsKey, "ProductVersionMinor", 2);
            SetValue(Registry.LocalMachine, MmSettingsKey, "ProductVersionBuild", 173);
            SetValue(Registry.LocalMachine, MmInstallerKey, "InstallTime",
                installTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            // Stored as the enum's int value, expected back by name.
            SetValue(Registry.CurrentUser, MmSettingsKey, "ColorScheme", (int)MmColorScheme.Silver);

            using (UsageLog usageLog = new UsageLog())
            {
                usageLog.Start();
            }

            // Single: Start logs exactly one command entry, Startup.
            XElement command = ReadCommands().Single();
            Assert.Equal("Startup", (string)command.Element("ID"));
            Assert.Equal("Application Startup", (string)command.Element("Name"));
            Assert.Equal("de", (string)command.Element("Language"));

            XElement environment = ReadEntries().Last().Element("EntryInformation").Element("EnvironmentInformation");
            // Host-dependent values are checked only for presence or a positive size.
            Assert.False(string.IsNullOrEmpty((string)environment.Element("OperatingSystem").Element("Version")));
            Assert.True((ulong)environment.Element("PhysicalMemory").Element("Total") > 0);
            Assert.True((ulong)environment.Element("HardDisk").Element("Total") > 0);
            Assert.NotEmpty(environment.Element("Video").Element("Displays").Elements("Display"));
            XElement mindManager = environment.Element("MindManager");
            Assert.Equal("8.2.173", (string)mindManager.Element("Version"));
            // Only the first 19 characters, the date and time to the second, are compared, so any
            // fraction or zone suffix after them is ignored.
            Assert.Equal(installTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                ((string)mindManager.Element("InstallationDate")).Substring(0, 19));
            Assert.Equal("Silver", (string)mindManager.Element("ColorScheme"));
            Assert.Equal("false", (string)mindManager.Element("Trial").Element("Expired"));
            Assert.Equal("19", (string)mindManager.Element("Trial").Element("DaysRemaining"));
        }

        [Fact]
        public void ShutDown_ThenDispose_WritesShutdownCommand()
        {
            UsageLog usageLog = new UsageLog();
            usageLog.Start();
            usageLog.ShutDown();
            usageLog.Dispose();

            XElement command = ReadCommands().Last();
            Assert.Equal("Shutdown", (string)command.Element("ID"));
            Assert.Equal("Application Shutdown", (string)command.Element("Name"));
        }

        [Fact]
        public void NothingIsLoggedBeforeStart()
        {
            using (UsageLog usageLog = new UsageLog())
            {
                // Logged before Start, so it must be dropped.
                usageLog.LogCommandEvent("Early", "Early", null, null, CommandContextUI.RibbonButton,
                    null, null, null, null, null, null, false, "en");
                usageLog.Start();
            }

            Assert.Equal(new[] { "Startup" }, ReadCommands().Select(command => (string)command.Element("ID")));
            // Two entries: the Startup command and the environment entry that Start writes; the
            // early command adds none.
            Assert.Equal(2, ReadEntries().Count);
        }

        [Fact]
        public void FileSizeLimit_ArchivesTheLogFileAndKeepsEveryEntry()
        {
            // A buffer of one writes each entry at once, and a 1500-character limit is small
            // enough that a few entries push the file into an archive.
            SetValue(Registry.CurrentUser, SettingsKey, "LogBufferSize", 1);
            SetValue(Registry.CurrentUser, SettingsKey, "LogFileSizeLimit", 1500);

            StartAndLogFiveCommands();

            // Several files exist, yet ReadEntries, sorting files by last write time, still yields
            // every command in logged order.
            Assert.True(Directory.GetFiles(LogFolder).Length > 2);
            Assert.Equal(new[] { "Startup", "Command0", "Command1", "Command2", "Command3", "Command4" },
                ReadCommands().Select(command => (string)command.Element("ID")));
        }

        [Fact]
        public void FolderSizeLimit_DeletesTheOldestFile()
        {
            SetValue(Registry.CurrentUser, SettingsKey, "LogBufferSize", 1);
            SetValue(Registry.CurrentUser, SettingsKey, "LogFileSizeLimit", 1500);
            // With a 0 MB limit the test expects old files to be deleted until at most two remain,
            // taking the file that held Startup with them.
            SetValue(Registry.CurrentUser, SettingsKey, "LogFolderSizeLimit", 0);

            StartAndLogFiveCommands();

            Assert.True(Directory.GetFiles(LogFolder).Length <= 2);
            Assert.DoesNotContain("Startup", ReadCommands().Select(command => (string)command.Element("ID")));
            Assert.Contains("Command4", ReadCommands().Select(command => (string)command.Element("ID")));
        }

        [Fact]
        public void StartAndStopLogService_StartAndStopTheLogSender()
        {
            UsageLog usageLog = new UsageLog();
            // Statuses live in a process-wide dictionary keyed by name, so this separate
            // controller sees changes made through UsageLog; Start throws unless the service is
            // Stopped.
            ServiceController controller = new ServiceController(Utils.LogSenderServiceName);

            usageLog.StartLogService();
            Assert.Equal(ServiceControllerStatus.Running, controller.Status);

            // Stopping at the end leaves the shared status Stopped, so a later StartLogService
            // does not throw.
            usageLog.StopLogService();
            Assert.Equal(ServiceControllerStatus.Stopped, controller.Status);
        }

        [Fact]
        public void Trial_PastThirtyDaysIsExpired_UnreadableInstallTimeKeepsDefaults()
        {
            // Forty days back is past the thirty-day trial, so it expires with no days left.
            SetValue(Registry.LocalMachine, MmInstallerKey, "InstallTime",
                DateTime.UtcNow.AddDays(-40).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            TrialInfo expired = new TrialInfo();
            expired.Initialize();
            Assert.True(expired.Expired);
            Assert.Equal(0, expired.DaysRemaining);

            // Not in the yyyy-MM-dd HH:mm:ss form written above, so the constructor's values,
            // false and 7, are expected to stay.
            SetValue(Registry.LocalMachine, MmInstallerKey, "InstallTime", "11/12/2026");
            TrialInfo unreadable = new TrialInfo(false, 7);
            unreadable.Initialize();
            Assert.False(unreadable.Expired);
            Assert.Equal(7, unreadable.DaysRemaining);
        }

        /// <summary>
        /// Start, then five commands named Command0 to Command4; the files are read only after
        /// Dispose.
        /// </summary>
        private static void StartAndLogFiveCommands()
        {
            using (UsageLog usageLog = new UsageLog())
            {
                usageLog.Start();
                for (int i = 0; i < 5; i++)
                {
                    usageLog.LogCommandEvent("Command" + i, "Command", null, null, CommandContextUI.RibbonButton,
                        null, null, null, null, null, null, false, "en");
                }
            }
        }
    }
}
