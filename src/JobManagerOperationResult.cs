/*
 * Two-valued operation result in which zero, the default, means Success.
 */
namespace IXVEVO.Interop {
public enum JobManagerOperationResult
{
  Success=0,
  Fail=1
};
}
