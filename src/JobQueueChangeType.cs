/*
 * Kinds of job queue change numbered 0 to 4, with StatusChanged as the default.
 */
namespace IXVEVO.Interop {
public enum JobQueueChangeType
{
  StatusChanged=0,
  JobAdded=1,
  JobChanged=2,
  JobMoved=3,
  JobDeleted=4
};
}
