using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Cdecl delegate taking the native queue status and the native array of job ids.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate void JobQueueSnapshotMarshallCallback(JobManager.IJobQueue.Status status, int* jobIds, int count);
}
