using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Cdecl delegate taking the surface index and the native surface status before conversion.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void SurfaceStatusChangedMarshallCallback(System.UInt32 surfaceIndex, JobTicket.SurfaceStatus status);
}
