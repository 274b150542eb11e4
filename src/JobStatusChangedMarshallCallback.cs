/*
 * Cdecl delegate that takes a JobManager job state and a hold reason, both in their JobManager
 * types.
 */
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void JobStatusChangedMarshallCallback(JobManager.JobStates newJobStatus, JobManager.HoldReason holdReason);
}
