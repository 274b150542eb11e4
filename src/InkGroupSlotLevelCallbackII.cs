/*
 * Declares a native C++ callback struct that is 16 bytes wide, with only its first 8 bytes exposed
 * as a field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=16)]
public struct InkGroupSlotLevelCallbackII
{
  private System.Int64 mis;
};
}
