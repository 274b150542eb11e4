/*
 * Job states in which NotStarted is -1 and the rest count up from WaitingForDisk at 0 to
 * WaitingToConnect at 13, so the default value is WaitingForDisk.
 */
namespace IXVEVO.Interop {
public enum JobStatus
{
  NotStarted=-1,
  WaitingForDisk=0,
  WaitingToRender,
  Rendering,
  WaitingToPrint,
  AboutToPrint,
  Printing,
  Printed,
  Paused,
  Canceling,
  Canceled,
  OnHold,
  Failed,
  Servicing,
  WaitingToConnect
};
}
