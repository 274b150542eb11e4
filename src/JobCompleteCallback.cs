/*
 * Managed delegate type that takes only a JobResult.
 */
namespace IXVEVO.Interop {
public delegate void JobCompleteCallback(JobResult result);
}
