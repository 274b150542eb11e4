using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    public partial class AnalysisCallbackManaged
    {
        /// <summary>
        /// The caller's native callback structure, copied when constructed into unmanaged memory,
        /// where a garbage collection does not move it.
        /// </summary>
        internal unsafe AnalysisCallbackII* nativeCallbackUM = (AnalysisCallbackII*)Marshal.AllocHGlobal(sizeof(AnalysisCallbackII));

        private unsafe void FreeHolder()
        {
            Marshal.FreeHGlobal((IntPtr)nativeCallbackUM);
            nativeCallbackUM = null;
        }
    }
}
