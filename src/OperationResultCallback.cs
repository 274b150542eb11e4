namespace IXVEVO.Interop {
/// <summary>
/// Managed notice of a job manager operation and its result.
/// </summary>
public delegate void OperationResultCallback(JobManagerOperation operation, JobManagerOperationResult result);
}
