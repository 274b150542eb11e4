/*
 * Declares a disposable contract around a raw JobTicket.IJobTicket pointer that builds and queries
 * a whole job. Through it, callers add documents from an analyzer, surfaces, page-to-surface
 * links, watermarks and their mark links, and a print process and a rip process. Rip and print
 * settings are looked up per surface or per link, either by ticket object or by integer index.
 */
using System;
namespace IXVEVO.Interop {

public interface IPrintingJobTicket
: IDisposable
{
  IDocumentTicketManaged AddDocument(IAnalyzerManaged analyzerMN);

  unsafe void AssignJobTicketUM(JobTicket.IJobTicket* jobTicket);

  unsafe JobTicket.IJobTicket* RetrieveJobTicketUM();

  IJobSettingsManaged GetSettings();

  /// <summary>
  /// This overload takes a surface index plus a link index within that surface, whereas the ticket
  /// overloads need no index.
  /// </summary>
  ILinkRipSettingsManaged GetRipSettings(int surfaceIndex, int linkIndex);

  ILinkRipSettingsManaged GetRipSettings(ILinkTicketManaged linkTicketMN);

  ISurfaceRipSettingsManaged GetRipSettings(ISurfaceTicketManaged surfaceTicketMN);

  ISurfacePrintSettingsManaged GetPrintSettings(int surfaceIndex);

  ISurfacePrintSettingsManaged GetPrintSettings(ISurfaceTicketManaged surfaceTicketMN);

  IDocumentTicketManaged GetDocument(int documentIndex);

  int NumberOfDocuments();

  IPageTicketManaged GetPage(IDocumentTicketManaged documentTicketMN, int pageIndex);

  IPrintTicketManaged AddPrintProcess();

  IPrintTicketManaged GetPrintTicket();

  IRipTicketManaged AddRipProcess();

  IRipTicketManaged GetRipTicket();

  /// <summary>
  /// Uuid is a read-write property here, whereas surface tickets use separate SetUuid and GetUuid
  /// methods.
  /// </summary>
  string Uuid {get; set;}

  IWatermarkTicketManaged AddWatermark();

  int NumberOfWatermarks {get;}

  IWatermarkTicketManaged GetWatermark(int index);

  ILinkTicketManaged AddMarkLink(IWatermarkTicketManaged watermarkTicketMN, ISurfaceTicketManaged surfaceTicketMN);

  int GetNumberOfMarkLinks(ISurfaceTicketManaged surfaceTicketMN);

  ILinkTicketManaged GetMarkLink(ISurfaceTicketManaged surfaceTicketMN, int index);

  ILinkTicketManaged AddLink(IPageTicketManaged pageMN, ISurfaceTicketManaged surfaceMN);

  ISurfaceTicketManaged AddSurface();
}
}
