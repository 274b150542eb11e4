using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Native media types callback object of 16 bytes: 8 bytes, then one Cdecl function pointer per marshall
/// delegate of the owning class, in the order of its GCHandle fields.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=16)]
public struct MediaTypesCallbackII
{
  private System.Int64 mke;
};
}
