using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Cdecl delegate the native paper list calls when its lists change.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void MediaTypesMarshallCallback();
}
