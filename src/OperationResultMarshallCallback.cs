using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Cdecl delegate taking the native operation and its result before conversion.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void OperationResultMarshallCallback(JobManager.JobOperation operation, JobManager.JobOperationResult result);
}
