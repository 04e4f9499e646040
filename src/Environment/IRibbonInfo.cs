/*
 * Declares a COM-visible, IUnknown-based interface holding a WindowState (Normal 1, Minimized 2,
 * Maximized 3), set through SetState or the State property.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// COM Visible interface for RibbonInfo
    /// </summary>
    [GuidAttribute("45799185-972D-41ab-97A4-77F88E7009BB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRibbonInfo
    {
        void SetState(WindowState state);
        WindowState State { get; set; }
    }
}
