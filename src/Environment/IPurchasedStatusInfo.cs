/*
 * Declares a COM-visible, IUnknown-based interface with a fixed GUID that exposes a single
 * read-write purchased-status flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    // ComVisible interface for PurchaseStatusInfo
    [GuidAttribute("6FB1C935-C32C-4982-888F-DE2125DB7795")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPurchasedStatusInfo
    {
        bool PurchasedStatus { get; set; }
    }
}
