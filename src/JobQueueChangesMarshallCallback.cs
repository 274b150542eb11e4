using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Cdecl delegate taking the native change type and the job id before conversion.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void JobQueueChangesMarshallCallback(JobManager.IJobQueue.ChangeType change, int jobId);
}
