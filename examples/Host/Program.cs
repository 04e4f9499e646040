/*
 * Drives the Usage Log client the way a host application would. It starts the log service and the
 * logger, then logs two command events and a full environment snapshot. It also logs one command
 * through the generic LogEvent call. It then shuts the logger down, disposes it, stops the service
 * and prints where the log file lives.
 */
using System;
using Elnerex.UsageLog.Client;
using Elnerex.UsageLog.Client.Environment;
using Elnerex.UsageLog.Common;

namespace Host
{
    /// <summary>
    /// Plays MindManager's part: creates UsageLog and the host-side
    /// environment classes, as MindManager does through COM, and calls them.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            UsageLog usageLog = new UsageLog();
            usageLog.StartLogService();
            usageLog.Start();

            // The two calls fill opposite slots: this one gives the ribbon tab arguments and
            // leaves the pane arguments null, while the next one does the reverse and passes true
            // for the flag.
            usageLog.LogCommandEvent("Insert.Topic", "Insert Topic", "RibbonButton.InsertTopic", "Home Ribbon",
                CommandContextUI.RibbonButton, "TabHome", "mm://ribbon/home", "TabInsert",
                null, null, null, false, "en");
            usageLog.LogCommandEvent("Edit.Copy", "Copy", "Shortcut.CtrlC", "Keyboard",
                CommandContextUI.KeyBoardShortCut, null, null, null,
                "PaneLibrary", "PaneMapParts", null, true, "en");

            // Every part of the snapshot is created and set before the single LogEnvironment call,
            // so the logged state is the combined one: for example, the MindManager window is
            // maximized while the Workspace Manager ribbon is minimized.
            EnvironmentInfo environmentInfo = new EnvironmentInfo();
            environmentInfo.MindManagerWindow = new WindowInfo();
            environmentInfo.MindManagerWindow.SetState(WindowState.Maximized);
            environmentInfo.WorkspaceManagerWindow = new WindowInfo();
            environmentInfo.WorkspaceManagerWindow.SetState(WindowState.Minimized);
            environmentInfo.MindManagerQat = new QatInfo();
            environmentInfo.MindManagerQat.SetContents(new string[] { "Save", "Undo", "Redo" });
            environmentInfo.WorkspaceManagerQat = new QatInfo();
            environmentInfo.WorkspaceManagerQat.SetContents(new string[] { "Open" });
            environmentInfo.MindManagerRibbon = new RibbonInfo();
            environmentInfo.MindManagerRibbon.SetState(WindowState.Normal);
            environmentInfo.WorkspaceManagerRibbon = new RibbonInfo();
            environmentInfo.WorkspaceManagerRibbon.SetState(WindowState.Minimized);
            environmentInfo.PanAndZoom = new PanAndZoomInfo();
            environmentInfo.PanAndZoom.Visible = true;
            environmentInfo.TaskPane = new TaskPaneInfo();
            environmentInfo.TaskPane.SetActivePane("PaneLibrary");
            environmentInfo.AddInsInfo = new AddInsInfo();
            environmentInfo.AddInsInfo.SetAddIns(new string[] { "Outlook Linker", "Excel Linker" });
            environmentInfo.PurchasedState = new PurchasedStatusInfo();
            environmentInfo.PurchasedState.PurchasedStatus = false;
            environmentInfo.AutomaticSignIn = new AutomaticSignInInfo();
            environmentInfo.AutomaticSignIn.AutomaticSignIn = true;
            usageLog.LogEnvironment(environmentInfo);

            // Only the UI kind is given; all six other context values are null.
            CommandContext context = new CommandContext(CommandContextUI.QuickAccessToolBar,
                null, null, null, null, null, null);
            usageLog.LogEvent(EventType.Command, new CommandInfo("File.Save", "Save", "Qat.Save",
                "Quick Access Toolbar", context, false, "en"));

            usageLog.ShutDown();
            usageLog.Dispose();
            usageLog.StopLogService();

            // The path is read fresh from the registry: the HKCU LogFolder value, or
            // LocalApplicationData\Elnerex\UsageLog when it is absent, joined with UsageLog.xml.
            Console.WriteLine(SettingsManager.GetSettings().GetLogFilePath());
            return 0;
        }
    }
}
