/*
 * Cdecl signature for reporting a page count as an unsigned value, where the managed callback
 * takes an int.
 */
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate void SetPageCountMarshallCallback(IAnalysisTicket* analysisTicketUM, uint numPages);
}
