/*
 * Declares a cdecl delegate that matches the native progress signature, in which alerts arrive as
 * a UInt64 pause reason and page and copy counts as UInt32 values. An unchecked cast of UInt32
 * 4294967295 to int gives -1.
 */
using System;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void JobProgressChangedMarshallCallback(JobTicket.SurfaceStatus status, System.UInt64 pauseReason, double progress, double remainingTime, System.UInt32 lastPagePrinted, System.UInt32 lastCopyPrinted);
}
