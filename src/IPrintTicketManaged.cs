/*
 * Declares a disposable contract around a raw JobTicket.IPrintTicket pointer that adds surfaces
 * and hands out job-level print settings, per-surface print settings and a default surface set.
 * Surface settings objects can also be created, deleted or passed to ApplyToAll.
 */
using System;
namespace IXVEVO.Interop {
public interface IPrintTicketManaged
: IDisposable
{
  unsafe JobTicket.IPrintTicket* RetrievePrintTicketUM();

  unsafe void AssignPrintTicketUM(JobTicket.IPrintTicket* printTicketUM);

  /// <summary>
  /// With a surface ticket this overload returns surface-level settings; the parameterless overload
  /// returns job-level IPrintSettingsManaged.
  /// </summary>
  ISurfacePrintSettingsManaged GetSettings(ISurfaceTicketManaged surfaceTicketMN);

  IPrintSettingsManaged GetSettings();

  void AddSurface(ISurfaceTicketManaged surfaceTicketMN);

  ISurfacePrintSettingsManaged GetDefaultSurfaceSettings();

  void ApplyToAll(ISurfacePrintSettingsManaged surfacePrintSettingsMN);

  ISurfacePrintSettingsManaged CreateSurfacePrintSettings();

  void DeleteSurfacePrintSettings(ISurfacePrintSettingsManaged surfacePrintSettingsMN);
}
}
