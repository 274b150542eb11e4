/*
 * Declares a disposable contract around a raw JobTicket.IRipTicket pointer for creating and
 * enumerating surfaces, links from a surface to a page, and mark links from a surface to a
 * watermark. Rip settings exist at ticket, surface and link level. For surface and link level,
 * defaults can be fetched, and settings objects created, deleted or passed to ApplyToAll.
 */
using System;
namespace IXVEVO.Interop {
public interface IRipTicketManaged
: IDisposable
{
  unsafe JobTicket.IRipTicket* RetrieveRipTicketUM();

  unsafe void AssignRipTicketUM(JobTicket.IRipTicket* ripTicketUM);

  ISurfaceRipSettingsManaged GetSettings(ISurfaceTicketManaged surfaceTicketMN);

  ILinkRipSettingsManaged GetSettings(ILinkTicketManaged linkTicketMN);

  IRipSettingsManaged GetSettings();

  ISurfaceTicketManaged CreateSurface();

  int GetNumberOfSurfaces();

  ISurfaceTicketManaged GetSurface(int surfaceIndex);

  /// <summary>
  /// There are two CreateLink overloads: this one takes a page ticket, and the next takes a
  /// document ticket plus a page index within it.
  /// </summary>
  ILinkTicketManaged CreateLink(ISurfaceTicketManaged surfaceTicketMN, IPageTicketManaged pageTicketMN);

  ILinkTicketManaged CreateLink(ISurfaceTicketManaged surfaceTicketMN, IDocumentTicketManaged documentTicketMN, int pageIndex);

  /// <summary>
  /// Link counts are taken per surface, and GetLink reads its linkIndex within the surface it is
  /// given.
  /// </summary>
  int GetNumberOfLinks(ISurfaceTicketManaged surfaceTicketMN);

  ILinkTicketManaged GetLink(ISurfaceTicketManaged surfaceTicketMN, int linkIndex);

  ILinkRipSettingsManaged GetDefaultLinkSettings();

  ISurfaceRipSettingsManaged GetDefaultSurfaceSettings();

  void ApplyToAll(ILinkRipSettingsManaged linkRipSettingsMN);

  void ApplyToAll(ISurfaceRipSettingsManaged surfaceRipSettingsMN);

  ISurfaceRipSettingsManaged CreateSurfaceRipSettings();

  void DeleteSurfaceRipSettings(ISurfaceRipSettingsManaged surfaceRipSettingsMN);

  ILinkRipSettingsManaged CreateLinkRipSettings();

  void DeleteLinkRipSettings(ILinkRipSettingsManaged linkRipSettingsMN);

  ILinkTicketManaged CreateMarkLink(ISurfaceTicketManaged surfaceTicketMN, IWatermarkTicketManaged watermarkTicketMN);

  int GetNumberOfMarkLinks(ISurfaceTicketManaged surfaceTicketMN);

  ILinkTicketManaged GetMarkLink(ISurfaceTicketManaged surfaceTicketMN, int index);
}
}
