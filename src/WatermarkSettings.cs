/*
 * Reads and writes watermark settings on the native object held in m_watermarkSettingsUM,
 * addressing each setting by a string key through private Set, Get and IsDefined helpers. Blend
 * modes and type are cast directly between managed and native enums, rectangles go through
 * TicketSettings.MappingRect, and the font colour travels as a byte tuple. Other values pass
 * through unchanged, and getters are properties. Every call dereferences the native pointer, so it
 * must be set before use.
 */
using System;
using System.Windows;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Watermark settings: text or image, font, colour, transparency, boxes. Setters return the
    /// native result through TicketSettings.CheckResultSettings; getters of unset values give the
    /// type's default (Rect.Empty for boxes).
    /// </summary>
    public partial class WatermarkSettings
    {
        private unsafe SettingResult Set(string key, object valueUM)
        {
            // The boxed value goes to native code under the key, and the native result code comes
            // back converted to a SettingResult.
            return TicketSettings.CheckResultSettings(m_watermarkSettingsUM->Set(key, valueUM));
        }

        private unsafe T Get<T>(string key)
        {
            // When the stored value is not a T, for example null, this gives default(T): null, 0,
            // 0.0 or the zero enum value.
            return m_watermarkSettingsUM->Get(key) is T valueUM ? valueUM : default(T);
        }

        private unsafe bool IsDefined(string key)
        {
            // This is the only way to tell an unset value from a stored default, such as a
            // FontSize of 0.
            return m_watermarkSettingsUM->IsDefined(key);
        }

        /// <summary>
        /// A cast, not a mapping, so the managed and native blend mode enums must share numeric
        /// values. The same holds for Type below.
        /// </summary>
        public SettingResult SetBlendModeText(WatermarkBlendMode blendModeText) { return Set("BlendModeText", (JobTicket.ITicketSettings.WatermarkBlendMode.type)blendModeText); }
        public WatermarkBlendMode BlendModeText { get { return (WatermarkBlendMode)Get<JobTicket.ITicketSettings.WatermarkBlendMode.type>("BlendModeText"); } }
        public bool IsBlendModeTextDefined() { return IsDefined("BlendModeText"); }

        public SettingResult SetBlendModeImage(WatermarkBlendMode blendModeImage) { return Set("BlendModeImage", (JobTicket.ITicketSettings.WatermarkBlendMode.type)blendModeImage); }
        public WatermarkBlendMode BlendModeImage { get { return (WatermarkBlendMode)Get<JobTicket.ITicketSettings.WatermarkBlendMode.type>("BlendModeImage"); } }
        public bool IsBlendModeImageDefined() { return IsDefined("BlendModeImage"); }

        /// <summary>
        /// The Rect becomes a native four-double tuple. The getter reads it back as a nullable
        /// tuple, so an unset box can map to a distinct result.
        /// </summary>
        public SettingResult SetBoundingBox(Rect boundingBoxMN) { return Set("BoundingBox", TicketSettings.MappingRect(boundingBoxMN)); }
        public Rect BoundingBox { get { return TicketSettings.MappingRect(Get<(double, double, double, double)?>("BoundingBox")); } }
        public bool IsBoundingBoxDefined() { return IsDefined("BoundingBox"); }

        public SettingResult SetFontName(string fontNameMN) { return Set("FontName", fontNameMN); }
        public string FontName { get { return Get<string>("FontName"); } }
        public bool IsFontNameDefined() { return IsDefined("FontName"); }

        /// <summary>
        /// The size is stored as given, with no range check or unit conversion.
        /// </summary>
        public SettingResult SetFontSize(int fontSize) { return Set("FontSize", fontSize); }
        public int FontSize { get { return Get<int>("FontSize"); } }
        public bool IsFontSizeDefined() { return IsDefined("FontSize"); }

        public SettingResult SetText(string textMN) { return Set("Text", textMN); }
        public string Text { get { return Get<string>("Text"); } }
        public bool IsTextDefined() { return IsDefined("Text"); }

        public SettingResult SetType(WatermarkType type) { return Set("Type", (JobTicket.ITicketSettings.WatermarkType.type)type); }
        public WatermarkType Type { get { return (WatermarkType)Get<JobTicket.ITicketSettings.WatermarkType.type>("Type"); } }
        public bool IsTypeDefined() { return IsDefined("Type"); }

        /// <summary>
        /// The value is stored unconverted, with no clamp, and reads 0.0 while unset.
        /// </summary>
        public SettingResult SetTransparency(double transparency) { return Set("Transparency", transparency); }
        public double Transparency { get { return Get<double>("Transparency"); } }
        public bool IsTransparencyDefined() { return IsDefined("Transparency"); }

        /// <summary>
        /// The three bytes are packed in red, green, blue order into one value tuple.
        /// </summary>
        public SettingResult SetFontColor(byte red, byte green, byte blue) { return Set("FontColor", (red, green, blue)); }

        /// <summary>
        /// Null while unset.
        /// </summary>
        public Tuple<byte, byte, byte> FontColor
        {
            get
            {
                (byte, byte, byte)? color = Get<(byte, byte, byte)?>("FontColor");
                // The value tuple converts to a reference Tuple with the same order, so Item1 is
                // red.
                return color.HasValue ? color.Value.ToTuple() : null;
            }
        }
        public bool IsFontColorDefined() { return IsDefined("FontColor"); }

        /// <summary>
        /// The path string is stored as given. No file check happens here.
        /// </summary>
        public SettingResult SetImagePath(string imagePath) { return Set("ImagePath", imagePath); }
        public string ImagePath { get { return Get<string>("ImagePath"); } }
        public bool IsImagePathDefined() { return IsDefined("ImagePath"); }

        /// <summary>
        /// Uses the same rectangle conversion as BoundingBox, both to write the value and to read
        /// it back.
        /// </summary>
        public SettingResult SetClippingPath(Rect clippingPathMN) { return Set("ClippingPath", TicketSettings.MappingRect(clippingPathMN)); }
        public Rect ClippingPath { get { return TicketSettings.MappingRect(Get<(double, double, double, double)?>("ClippingPath")); } }
        public bool IsClippingPathDefined() { return IsDefined("ClippingPath"); }
    }
}
