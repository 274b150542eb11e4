/*
 * Declares a disposable contract around a raw JobTicket.ISurfacePrintSettings pointer for one
 * surface's print settings. These cover media id and donor, media source and destination, quality,
 * econo mode, render intent and mode, color space, roll switch policy, color and gray coverage,
 * margin type, extra passes and folding style. Most settings use a setter returning SettingResult,
 * a getter and a one-byte bool Is...Defined query.
 */
using System;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
public interface ISurfacePrintSettingsManaged
: IDisposable
{
  unsafe JobTicket.ISurfacePrintSettings* RetrieveSurfacePrintSettingsUM();

  unsafe void AssignSurfacePrintSettingsUM(JobTicket.ISurfacePrintSettings* surfacePrintSettingsUM);

  SettingResult SetMediaId(string mediaIdMN);

  string GetMediaId();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaIdDefined();

  SettingResult SetMediaIdDonor(string mediaIdDonorMN);

  string GetMediaIdDonor();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaIdDonorDefined();

  SettingResult SetMediaSource(MediaSource mediaSourceMN);

  MediaSource GetMediaSource();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaSourceDefined();

  SettingResult SetPrintQuality(PrintQuality printQualityMN);

  PrintQuality GetPrintQuality();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsPrintQualityDefined();

  SettingResult SetEconoMode([MarshalAs(UnmanagedType.U1)]bool econoMode);

  /// <summary>
  /// EconoMode is read through a property rather than a Get method, and the bool is marshaled as
  /// one byte in both directions.
  /// </summary>
  bool EconoMode {[return:MarshalAs(UnmanagedType.U1)]get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsEconoModeDefined();

  SettingResult SetRenderIntent(RenderIntent renderIntentMN);

  RenderIntent GetRenderIntent();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsRenderIntentDefined();

  SettingResult SetRenderMode(RenderMode renderModeMN);

  RenderMode GetRenderMode();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsRenderModeDefined();

  /// <summary>
  /// The setter takes a string, but GetMediaDestination returns a MediaDestination value, so the
  /// value written and the value read back differ in type.
  /// </summary>
  SettingResult SetMediaDestination(string destination);

  MediaDestination GetMediaDestination();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMediaDestinationDefined();

  /// <summary>
  /// The three folding calls return void rather than SettingResult and have no getter or
  /// Is...Defined query.
  /// </summary>
  void SetFoldingStyleType(FoldingStyleType foldingStyleType);

  void SetFoldingStyleStandard(int foldingStyleId);

  /// <summary>
  /// Takes three doubles for cross fold, fanfold and margin, and two one-byte bools for
  /// compensation and tabs.
  /// </summary>
  void SetFoldingStyleCustom(double foldingCrossFold, double foldingFanfold, double foldingMargin, [MarshalAs(UnmanagedType.U1)]bool useCompensation, [MarshalAs(UnmanagedType.U1)]bool useTabs);

  SettingResult SetColorSpace(ColorSpace colorSpaceMN);

  ColorSpace GetColorSpace();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsColorSpaceDefined();

  SettingResult SetAutomaticRollSwitchPolicy(RollSwitchPolicy rollSwitchPolicyMN);

  RollSwitchPolicy GetAutomaticRollSwitchPolicy();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsAutomaticRollSwitchPolicyDefined();

  /// <summary>
  /// Color and gray coverage are kept as separate doubles, each with its own setter, getter and
  /// defined query.
  /// </summary>
  SettingResult SetCoverageColor(double pixelsColorRatio);

  double GetCoverageColor();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsCoverageColorDefined();

  SettingResult SetCoverageGray(double pixelsGrayRatio);

  double GetCoverageGray();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsCoverageGrayDefined();

  SettingResult SetMarginType(MarginSetting margin);

  /// <summary>
  /// MarginType is a get-only property that pairs with the SetMarginType method.
  /// </summary>
  MarginSetting MarginType {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsMarginTypeDefined();

  SettingResult SetExtraPasses([MarshalAs(UnmanagedType.U1)]bool extraPasses);

  [return:MarshalAs(UnmanagedType.U1)]
  bool GetExtraPasses();

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsExtraPassesDefined();
}
}
