/*
 * Declares a disposable contract around a raw JobTicket.ISurfaceTicket pointer for one surface:
 * its content box, uuid, margins, output and content output color spaces, crop marks, and the
 * index of its document.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {

public interface ISurfaceTicketManaged
: IDisposable
{
  unsafe void AssignSurfaceTicketUM(JobTicket.ISurfaceTicket* surfaceTicketUM);

  unsafe JobTicket.ISurfaceTicket* RetrieveSurfaceTicketUM();

  SettingResult SetSurfaceContentBox(Rect surfaceContentBoxMN);

  Rect GetSurfaceContentBox();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsSurfaceContentBoxDefined();

  void SetUuid(string uuid);

  string GetUuid();

  /// <summary>
  /// Takes all four margins in one call, in top, bottom, left, right order, and they are read back
  /// together through the get-only SurfaceMargins.
  /// </summary>
  SettingResult SetSurfaceMargins(double topMargin, double bottomMargin, double leftMargin, double rightMargin);

  Margins SurfaceMargins {get;}

  SettingResult SetOutputColorSpace(string outputProfile);

  string GetOutputColorSpace();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsOutputColorSpaceDefined();

  SettingResult SetCropMarks(CropMarks cropMarksMN);

  CropMarks GetCropMarks();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsCropMarksDefined();

  SettingResult SetContentOutputColorSpace(string outputColorSpace);

  string GetContentOutputColorSpace();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsContentOutputColorSpaceDefined();

  int RetrieveDocumentIndex();
}
}
