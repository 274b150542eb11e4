/*
 * Declares a disposable holder that takes and returns a raw JobTicket.IRipSettings pointer.
 */
using System;
namespace IXVEVO.Interop {
public interface IRipSettingsManaged
: IDisposable
{
  unsafe JobTicket.IRipSettings* RetrieveRipSettingsUM();

  unsafe void AssignRipSettingsUM(JobTicket.IRipSettings* ripSettingsUM);
}
}
