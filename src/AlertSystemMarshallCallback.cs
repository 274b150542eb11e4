using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Cdecl delegate taking the native alert severity and alert word before conversion.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void AlertSystemMarshallCallback(int severity, ulong alerts);
}
