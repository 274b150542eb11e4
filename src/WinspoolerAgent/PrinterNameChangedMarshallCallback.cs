using System.Runtime.InteropServices;
namespace IXVEVO.Interop.WinspoolerAgent {
/// <summary>
/// Cdecl delegate the spooler agent calls through the printer's adapter with the new name (UTF-16).
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate void PrinterNameChangedMarshallCallback(IXVEVO.Native.AgentCallbackAdapter* adapter, char* name);
}
