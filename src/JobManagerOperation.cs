/*
 * Lists job manager operations numbered 0 to 7, with Start as the default.
 */
namespace IXVEVO.Interop {
public enum JobManagerOperation
{
  Start=0,
  Hold=1,
  Resume=2,
  Cancel=3,
  Delete=4,
  Remove=5,
  MoveAfter=6,
  Reprint=7
};
}
