namespace IXVEVO.Interop {
/// <summary>
/// Managed queue snapshot: the queue's status and its jobs' ids in queue order.
/// </summary>
public delegate void JobQueueSnapshotCallback(JobQueueStatus status, int[] jobIds);
}
