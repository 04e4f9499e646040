/*
 * Declares a COM-visible, IUnknown-based interface that records the active task pane as a string,
 * set either through SetActivePane or the ActivePane property.
 */
using System;
using System.Runtime.InteropServices;


namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// COM Visible interface for TaskPaneInfo
    /// </summary>
    [GuidAttribute("F14E11BB-E950-4de7-B61B-2F36413C8549")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITaskPaneInfo
    {
        void SetActivePane(string activePane);
        string ActivePane { get; set; }
    }
}
