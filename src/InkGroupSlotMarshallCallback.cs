using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Cdecl delegate taking an ink group's index and its new native status or level.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void InkGroupSlotMarshallCallback(int groupIndex, int value);
}
