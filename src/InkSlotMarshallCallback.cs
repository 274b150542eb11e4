using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Cdecl delegate taking an ink slot's group index, slot index and new native status or level.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void InkSlotMarshallCallback(int groupIndex, int slotIndex, int value);
}
