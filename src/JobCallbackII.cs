/*
 * Declares a 40-byte native C++ callback struct in which only the first 8 bytes are a declared
 * field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=40)]
public struct JobCallbackII
{
  private System.Int64 mke;
};
}
