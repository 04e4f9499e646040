/*
 * Declares the COM-visible, IUnknown-based interface that groups the environment snapshot objects
 * (operating system, memory, disk, video, windows, toolbars, ribbons, task pane, purchase and
 * sign-in state) into one set of read-write properties. ILogger.LogEnvironment takes this
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// COM Visible interface for EnvironmentInfo
    /// </summary>
    [GuidAttribute("ECD1FAE9-70B8-4fe9-A63B-CAB3CAD4731A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnvironmentInfo
    {
        OperatingSystemInfo OperatingSystem { get; set; }
        PhysicalMemoryInfo PhysicalMemory { get; set; }
        /// <summary>
        /// HardDiskInfo holds zeros until its Initialize sums size and free space over the drives
        /// its query matches, and it falls back to zero when access is denied.
        /// </summary>
        HardDiskInfo HardDisk { get; set; }
        VideoInfo Video { get; set; }
        MindManagerInfo MindManager { get; set; }
        WindowInfo MindManagerWindow { get; set; }
        WindowInfo WorkspaceManagerWindow { get; set; }
        QatInfo MindManagerQat { get; set; } 
        AddInsInfo AddInsInfo { get;set; }
        QatInfo WorkspaceManagerQat { get; set; }
        RibbonInfo MindManagerRibbon { get; set; }
        RibbonInfo WorkspaceManagerRibbon { get; set; }
        PanAndZoomInfo PanAndZoom { get; set; }
        PurchasedStatusInfo PurchasedState { get; set; }
        TaskPaneInfo TaskPane { get; set; }
        AutomaticSignInInfo AutomaticSignIn { get; set; }
    }
}
