/*
 * Declares a COM-visible, IUnknown-based interface with a fixed GUID holding a window's
 * WindowState, set through SetState or the State property.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// COM Visible interface for WindowInfo
    /// </summary>
    [GuidAttribute("7CFC7C68-42EA-4f4e-8968-A91E28FCA2D3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWindowInfo
    {
        void SetState(WindowState state);
        WindowState State { get; set; }
    }
}
