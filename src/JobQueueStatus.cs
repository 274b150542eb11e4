/*
 * Queue state with two values, where zero, the default, means Running.
 */
namespace IXVEVO.Interop {
public enum JobQueueStatus
{
  Running=0,
  Paused=1
};
}
