/*
 * Declares a disposable contract around a raw JobTicket.IWatermarkSettings pointer covering a
 * watermark's type, text, font, image path, text and image blend modes, transparency, bounding box
 * and clipping path. Each setting pairs a Set method returning SettingResult with a get-only
 * property and an Is...Defined query, so values change only through the setters.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
public interface IWatermarkSettingsManaged
: IDisposable
{
  unsafe void AssignWatermarkSettingsUM(JobTicket.IWatermarkSettings* watermarkSettingsUM);

  unsafe JobTicket.IWatermarkSettings* RetrieveWatermarkSettingsUM();

  SettingResult SetBlendModeText(WatermarkBlendMode blendModeText);

  WatermarkBlendMode BlendModeText {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsBlendModeTextDefined();

  SettingResult SetBlendModeImage(WatermarkBlendMode blendModeImage);

  WatermarkBlendMode BlendModeImage {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsBlendModeImageDefined();

  /// <summary>
  /// The bounding box and the clipping path are both System.Windows.Rect values with double
  /// coordinates.
  /// </summary>
  SettingResult SetBoundingBox(Rect boundingBoxMN);

  Rect BoundingBox {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsBoundingBoxDefined();

  SettingResult SetFontName(string fontNameMN);

  string FontName {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsFontNameDefined();

  SettingResult SetFontSize(int fontSize);

  int FontSize {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsFontSizeDefined();

  SettingResult SetText(string textMN);

  string Text {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsTextDefined();

  SettingResult SetType(WatermarkType type);

  WatermarkType Type {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsTypeDefined();

  SettingResult SetTransparency(double transparency);

  double Transparency {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsTransparencyDefined();

  /// <summary>
  /// The color is set as three bytes, each from 0 to 255, in red, green, blue order, and is read
  /// back as one three-byte Tuple.
  /// </summary>
  SettingResult SetFontColor(byte red, byte green, byte blue);

  Tuple<byte, byte, byte> FontColor {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsFontColorDefined();

  SettingResult SetImagePath(string imagePath);

  string ImagePath {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsImagePathDefined();

  SettingResult SetClippingPath(Rect clippingPathMN);

  Rect ClippingPath {get;}

  [return:MarshalAs(UnmanagedType.U1)]
  bool IsClippingPathDefined();
}
}
