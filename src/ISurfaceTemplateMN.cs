/*
 * Declares a disposable surface template with maximum width and height, media source and type, a
 * media-source protection flag, keyed string properties and a source string.
 */
using System;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {

public interface ISurfaceTemplateMN
: IDisposable
{
  double MaximumWidth {get; set;}

  double MaximumHeight {get; set;}

  string MediaSource {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaSourceDefined();

  string MediaType {get; set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaTypeDefined();

  /// <summary>
  /// Both the getter and the setter marshal the bool as one byte.
  /// </summary>
  bool MediaSourceProtected {[return:MarshalAs(UnmanagedType.U1)]get; [param:MarshalAs(UnmanagedType.U1)]set;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaSourceProtectedDefined();

  void SetProperty(string keyMN, string valueMN);

  string GetPropertyAsString(string keyMN);

  string Source {get; set;}
}
}
