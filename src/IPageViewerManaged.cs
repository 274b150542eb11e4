/*
 * Declares a page viewer that creates box viewers and reports its page index.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;

namespace IXVEVO.Interop
{
    public interface IPageViewerManaged : IDisposable
    {
        IBoxViewerManaged CreateBoxViewer([MarshalAs(UnmanagedType.U1)] bool remoteRenderingEnabled);

        int GetPageIndex();
    }
}
