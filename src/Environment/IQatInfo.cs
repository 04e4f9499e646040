/*
 * Declares a COM-visible, IUnknown-based interface for a string array of toolbar contents,
 * settable through SetContents or the Contents property.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// COM Visible interface for QatInfo
    /// </summary>
    [GuidAttribute("FDC268DE-793A-411a-B6EF-F09A51A8D961")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IQatInfo
    {
        void SetContents(string[] contents);
        string[] Contents { get; set; }
    }
}
