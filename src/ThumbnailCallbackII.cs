using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Native thumbnail callback object of 48 bytes: 8 bytes, then one Cdecl function pointer per marshall
/// delegate of the owning class, in the order of its GCHandle fields.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=48)]
public struct ThumbnailCallbackII
{
  private System.Int64 mke;
};
}
