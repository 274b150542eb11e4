/*
 * Declares a disposable surface description with geometry, output-device size limits, media type
 * and source, margins, free-form string properties and input links, plus ToXml to serialize it as
 * a string. The top-left corner, width, height, media type, media source and any keyed property
 * can each be locked through its own lock call and IsLocked query. Many values also have an
 * IsDefined query, marshaled as a one-byte bool.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {

public interface ISurfaceMN
: IDisposable
{
  int SurfaceId {get; set;}

  /// <summary>
  /// Point and Rect come from System.Windows, so corner and box coordinates are doubles.
  /// </summary>
  Point TopLeftCorner {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsTopLeftCornerDefined();

  void LockTopLeftCorner();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsTopLeftCornerLocked();

  double Width {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsWidthDefined();

  void LockWidth();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsWidthLocked();

  double Height {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsHeightDefined();

  void LockHeight();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsHeightLocked();

  double MinWidthOutputDevice {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMinWidthOutputDeviceDefined();

  double MaxWidthOutputDevice {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMaxWidthOutputDeviceDefined();

  double MinHeightOutputDevice {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMinHeightOutputDeviceDefined();

  double MaxHeightOutputDevice {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMaxHeightOutputDeviceDefined();

  Rect Box {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsBoxDefined();

  string MediaType {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaTypeDefined();

  void LockMediaType();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaTypeLocked();

  string MediaSource {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaSourceDefined();

  void LockMediaSource();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaSourceLocked();

  double TopMargin {get; set;}

  double BottomMargin {get; set;}

  double LeftMargin {get; set;}

  double RightMargin {get; set;}

  /// <summary>
  /// Keyed properties are plain string pairs, and GetPropertyAsString reads a value back as a
  /// string.
  /// </summary>
  void SetProperty(string keyMN, string valueMN);

  string GetPropertyAsString(string keyMN);

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsPropertyDefined(string keyMN);

  void LockProperty(string keyMN);

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsPropertyLocked(string keyMN);

  string Source {get; set;}

  void AddInputLink(ILinkMN linkMN);

  /// <summary>
  /// InputLinks has no setter, so the collection itself cannot be replaced; AddInputLink is the
  /// contract's own way to add a link.
  /// </summary>
  Collection<ILinkMN> InputLinks {get;}

  string ToXml();
}
}
