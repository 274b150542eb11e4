using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    /// <summary>
    /// GENERATED CLASS. DO NOT MODIFY!
    /// </summary> 
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct ExtractCallbackII
    {
        /// <summary>
        /// The 32-byte size comes from the StructLayout Size; this 8-byte field only gives the
        /// struct a body, so changing the Size changes what native code sees.
        /// </summary>
        private Int64 nativeData;
    }
}
