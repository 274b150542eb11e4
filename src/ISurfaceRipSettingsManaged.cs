/*
 * Declares a disposable contract around a raw JobTicket.ISurfaceRipSettings pointer for one
 * surface's render mode, rasterization mode, rendering resolution and copy count. Each of these
 * has a SettingResult setter, a getter and a one-byte bool Is...Defined query.
 */
using System;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
public interface ISurfaceRipSettingsManaged
: IDisposable
{
  unsafe JobTicket.ISurfaceRipSettings* RetrieveSurfaceRipSettingsUM();

  unsafe void AssignSurfaceRipSettingsUM(JobTicket.ISurfaceRipSettings* surfaceRipSettingsUM);

  SettingResult SetRenderMode(RenderMode renderModeMN);

  RenderMode GetRenderMode();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsRenderModeDefined();

  SettingResult SetRasterizationMode(RasterizationMode rasterizationModeMN);

  RasterizationMode GetRasterizationMode();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsRasterizationModeDefined();

  SettingResult SetRenderingResolution(RenderingResolution renderResolutionMN);

  RenderingResolution GetRenderingResolution();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsRenderingResolutionDefined();

  /// <summary>
  /// The copy count is a uint, so a negative count needs an explicit cast, and an unchecked cast of
  /// -1 gives 4294967295.
  /// </summary>
  SettingResult SetCopies(uint numberOfCopies);

  uint GetCopies();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsCopiesDefined();
}
}
