/*
 * Declares a 16-byte native C++ callback struct in which only the first 8 bytes are a declared
 * field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=16)]
public struct JobQueueChangesCallbackII
{
  private System.Int64 mcn;
};
}
