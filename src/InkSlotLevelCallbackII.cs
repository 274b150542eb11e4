/*
 * Declares a 16-byte native C++ callback struct whose only declared field covers its first 8
 * bytes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=16)]
public struct InkSlotLevelCallbackII
{
  private System.Int64 miq;
};
}
