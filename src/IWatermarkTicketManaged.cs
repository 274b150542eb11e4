/*
 * Declares a disposable watermark ticket around a raw JobTicket.IWatermarkTicket pointer and
 * exposes its settings object.
 */
using System;
namespace IXVEVO.Interop {
public interface IWatermarkTicketManaged
: IDisposable
{
  unsafe void AssignWatermarkTicketUM(JobTicket.IWatermarkTicket* watermarkTicketUM);

  unsafe JobTicket.IWatermarkTicket* RetrieveWatermarkTicketUM();

  IWatermarkSettingsManaged Settings {get;}
}
}
