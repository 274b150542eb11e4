using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    /// <summary>
    /// GENERATED CLASS. DO NOT MODIFY!
    /// </summary> 
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct ErrorManagerCallbackII
    {
        /// <summary>
        /// The struct's 16-byte size comes from the StructLayout Size, not from this single 8-byte
        /// field; keep both so the managed layout matches the native object's size.
        /// </summary>
        private Int64 nativeData;
    }
}
