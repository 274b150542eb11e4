/*
 * Managed delegate that passes a new JobStatus together with a HoldReason.
 */
namespace IXVEVO.Interop {
public delegate void JobStatusChangedCallback(JobStatus status, HoldReason holdReason);
}
