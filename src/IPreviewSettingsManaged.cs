/*
 * Declares a disposable contract that exchanges a raw JobTicket.IPreviewSettings pointer with
 * unsafe callers and gets, sets and checks two preview settings, render mode and output color
 * space, each through a setter that returns SettingResult.
 */
using System;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {

public interface IPreviewSettingsManaged
: IDisposable
{
  unsafe JobTicket.IPreviewSettings* RetrievePreviewSettingsUM();

  unsafe void AssignPreviewSettingsUM(JobTicket.IPreviewSettings* previewSettingsUM);

  SettingResult SetRenderMode(RenderMode renderModeMN);

  RenderMode GetRenderMode();

  /// <summary>
  /// MarshalAs U1 sends the bool across as a single byte.
  /// </summary>
  [return:MarshalAs(UnmanagedType.U1)]
  bool IsRenderModeDefined();

  SettingResult SetOutputColorSpace(string outputProfileMN);

  string GetOutputColorSpace();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsOutputColorSpaceDefined();
}
}
