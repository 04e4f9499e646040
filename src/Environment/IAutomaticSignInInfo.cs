/*
 * Declares a COM-visible interface, with a fixed GUID and IUnknown-only binding, that exposes one
 * read-write automatic sign-in flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// COM Visible Interface for AutomaticSignInInfo
    /// </summary>
    [GuidAttribute("0131C536-D79F-4e76-B9B0-838A81365FBA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAutomaticSignInInfo
    {
        bool AutomaticSignIn { get; set; }
    }
}
