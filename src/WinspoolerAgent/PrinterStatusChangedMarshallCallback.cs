using System.Runtime.InteropServices;
namespace IXVEVO.Interop.WinspoolerAgent {
/// <summary>
/// Cdecl delegate the spooler agent calls through the printer's adapter with the native queue status.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate void PrinterStatusChangedMarshallCallback(IXVEVO.Native.AgentCallbackAdapter* adapter, int status);
}
