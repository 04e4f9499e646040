/*
 * Declares a COM-visible, IUnknown-based interface with a fixed GUID that exposes one read-write
 * pan-and-zoom visibility flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// COM Visible interface for PanAndZoomInfo
    /// </summary>
    [GuidAttribute("F3E13B51-30FF-41db-92AB-5C9A89D18861")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPanAndZoomInfo
    {
        bool Visible { get; set; }
    }
}
