namespace IXVEVO.Interop {
/// <summary>
/// Managed notice of one change of the queue and the id of the job it concerns (0 for the queue).
/// </summary>
public delegate void JobQueueChangesCallback(JobQueueChangeType change, int jobId);
}
