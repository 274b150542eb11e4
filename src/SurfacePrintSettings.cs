/*
 * Wraps one native surface print settings object through a pointer, and reads and writes its
 * settings with three private helpers that address each setting by a string key. FromUM builds the
 * wrapper from a native pointer. Every setting call dereferences the stored pointer, so it must be
 * assigned before use and must not be used after Dispose clears it. Enum settings are translated
 * both ways by TicketSettings mappings, except margin type, which is cast. Strings, booleans,
 * doubles and the folding tuple pass through unchanged. Media destination is written through its
 * own native method, and the three folding setters discard the native result.
 */
using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// A surface's print settings: media, quality, intent, render mode, destination, folding, colour
    /// space, roll switch, coverage, margins, extra passes. Setters convert through the
    /// TicketSettings mappings and return the native result through CheckResultSettings; getters of
    /// unset values give the type's default, or what the native zero value maps to.
    /// </summary>
    public class SurfacePrintSettings : ISurfacePrintSettingsManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.ISurfacePrintSettings* m_surfacePrintSettingsUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal SurfacePrintSettings()
        {
        }

        /// <summary>
        /// Wraps native surface print settings; null for none.
        /// </summary>
        internal static unsafe SurfacePrintSettings FromUM(JobTicket.ISurfacePrintSettings* surfacePrintSettingsUM)
        {
            // A null native pointer gives no wrapper at all, rather than one whose setting calls
            // would dereference null.
            if (surfacePrintSettingsUM == null)
            {
                return null;
            }
            SurfacePrintSettings surfacePrintSettings = new SurfacePrintSettings();
            // The wrapper holds the pointer only after this call. A bare constructed instance has
            // a null pointer and cannot serve any setting.
            surfacePrintSettings.AssignSurfacePrintSettingsUM(surfacePrintSettingsUM);
            return surfacePrintSettings;
        }

        /// <summary>
        /// The Set, Get and IsDefined helpers read the field directly, so overriding this method
        /// does not change which native object they use.
        /// </summary>
        public virtual unsafe JobTicket.ISurfacePrintSettings* RetrieveSurfacePrintSettingsUM()
        {
            return m_surfacePrintSettingsUM;
        }

        /// <summary>
        /// The helpers use this value from the next call onwards. Assigning null leaves the wrapper
        /// unusable for settings.
        /// </summary>
        public virtual unsafe void AssignSurfacePrintSettingsUM(JobTicket.ISurfacePrintSettings* surfacePrintSettingsUM)
        {
            m_surfacePrintSettingsUM = surfacePrintSettingsUM;
        }

        private unsafe SettingResult Set(string key, object valueUM)
        {
            // The boxed value goes to native code under the key, and the native result code comes
            // back converted to a SettingResult.
            return TicketSettings.CheckResultSettings(m_surfacePrintSettingsUM->Set(key, valueUM));
        }

        private unsafe T Get<T>(string key)
        {
            // When the stored value is not a T, for example null, this returns default(T): null
            // for strings, false, 0.0, or the zero value of a native enum, which is then mapped.
            // So GetCoverageColor on an unset key gives 0.0.
            return m_surfacePrintSettingsUM->Get(key) is T valueUM ? valueUM : default(T);
        }

        private unsafe bool IsDefined(string key)
        {
            // This is the only way to tell an unset value from a stored one that equals the
            // default. EconoMode, for example, reads false in both cases.
            return m_surfacePrintSettingsUM->IsDefined(key);
        }

        /// <summary>
        /// Media identifiers are plain strings, stored without mapping or checks.
        /// </summary>
        public SettingResult SetMediaId(string mediaIdMN) { return Set("MediaId", mediaIdMN); }
        public string GetMediaId() { return Get<string>("MediaId"); }
        public bool IsMediaIdDefined() { return IsDefined("MediaId"); }

        public SettingResult SetMediaIdDonor(string mediaIdDonorMN) { return Set("MediaIdDonor", mediaIdDonorMN); }
        public string GetMediaIdDonor() { return Get<string>("MediaIdDonor"); }
        public bool IsMediaIdDonorDefined() { return IsDefined("MediaIdDonor"); }

        /// <summary>
        /// MappingMediaSource is overloaded for both directions: managed to native here, and native
        /// to managed in the getter below.
        /// </summary>
        public SettingResult SetMediaSource(MediaSource mediaSourceMN) { return Set("MediaSource", TicketSettings.MappingMediaSource(mediaSourceMN)); }
        public MediaSource GetMediaSource() { return TicketSettings.MappingMediaSource(Get<JobTicket.ITicketSettings.MediaSource.type>("MediaSource")); }
        public bool IsMediaSourceDefined() { return IsDefined("MediaSource"); }

        public SettingResult SetPrintQuality(PrintQuality printQualityMN) { return Set("PrintQuality", TicketSettings.MappingPrintQuality(printQualityMN)); }
        public PrintQuality GetPrintQuality() { return TicketSettings.MappingPrintQuality(Get<JobTicket.ITicketSettings.PrintQuality.type>("PrintQuality")); }
        public bool IsPrintQualityDefined() { return IsDefined("PrintQuality"); }

        public SettingResult SetEconoMode(bool econoMode) { return Set("EconoMode", econoMode); }
        /// <summary>
        /// Exposed as a property, unlike its neighbours, and it reads false both when turned off
        /// and when unset.
        /// </summary>
        public bool EconoMode { get { return Get<bool>("EconoMode"); } }
        public bool IsEconoModeDefined() { return IsDefined("EconoMode"); }

        public SettingResult SetRenderIntent(RenderIntent renderIntentMN) { return Set("RenderIntent", TicketSettings.MappingRenderIntent(renderIntentMN)); }
        public RenderIntent GetRenderIntent() { return TicketSettings.MappingRenderIntent(Get<JobTicket.ITicketSettings.RenderIntent.type>("RenderIntent")); }
        public bool IsRenderIntentDefined() { return IsDefined("RenderIntent"); }

        public SettingResult SetRenderMode(RenderMode renderModeMN) { return Set("RenderMode", TicketSettings.MappingRenderMode(renderModeMN)); }
        public RenderMode GetRenderMode() { return TicketSettings.MappingRenderMode(Get<JobTicket.ITicketSettings.RenderMode.type>("RenderMode")); }
        public bool IsRenderModeDefined() { return IsDefined("RenderMode"); }

        /// <summary>
        /// The native side takes the destination by name.
        /// </summary>
        public unsafe SettingResult SetMediaDestination(string destination)
        {
            // Unlike the getter below, which reads the "MediaDestination" key as a native enum and
            // maps it, the setter passes a free string to a dedicated native method.
            return TicketSettings.CheckResultSettings(m_surfacePrintSettingsUM->SetMediaDestination(destination));
        }
        /// <summary>
        /// An unset destination gives whatever the native zero value maps to, not an error.
        /// </summary>
        public MediaDestination GetMediaDestination() { return TicketSettings.MappingMediaDestination(Get<JobTicket.ITicketSettings.MediaDestination.type>("MediaDestination")); }
        public bool IsMediaDestinationDefined() { return IsDefined("MediaDestination"); }

        /// <summary>
        /// The native result is dropped, so callers cannot see a rejected value. No getter or
        /// IsDefined exists for any folding key.
        /// </summary>
        public void SetFoldingStyleType(FoldingStyleType foldingStyleType) { Set("FoldingStyle", TicketSettings.MappingFoldingType(foldingStyleType)); }

        /// <summary>
        /// A standard style is chosen by integer id under its own key, separate from the
        /// FoldingStyle type key.
        /// </summary>
        public void SetFoldingStyleStandard(int foldingStyleId) { Set("FoldingStyleId", foldingStyleId); }

        public void SetFoldingStyleCustom(double foldingCrossFold, double foldingFanfold, double foldingMargin, bool useCompensation, bool useTabs)
        {
            // All five values travel as one boxed value tuple. Its order (cross fold, fanfold,
            // margin, compensation, tabs) is the only thing that links each field to its meaning.
            Set("FoldingCustom", (foldingCrossFold, foldingFanfold, foldingMargin, useCompensation, useTabs));
        }

        public SettingResult SetColorSpace(ColorSpace colorSpaceMN) { return Set("ColorSpace", TicketSettings.MappingColorSpace(colorSpaceMN)); }
        public ColorSpace GetColorSpace() { return TicketSettings.MappingColorSpace(Get<JobTicket.ITicketSettings.ColorSpace.type>("ColorSpace")); }
        public bool IsColorSpaceDefined() { return IsDefined("ColorSpace"); }

        public SettingResult SetAutomaticRollSwitchPolicy(RollSwitchPolicy rollSwitchPolicyMN) { return Set("AutomaticRollSwitchPolicy", TicketSettings.MappingRollSwitchPolicy(rollSwitchPolicyMN)); }
        public RollSwitchPolicy GetAutomaticRollSwitchPolicy() { return TicketSettings.MappingRollSwitchPolicy(Get<JobTicket.ITicketSettings.RollSwitchPolicy.type>("AutomaticRollSwitchPolicy")); }
        public bool IsAutomaticRollSwitchPolicyDefined() { return IsDefined("AutomaticRollSwitchPolicy"); }

        /// <summary>
        /// The ratio is stored as given, with no range check or conversion. The getter returns 0.0
        /// while it is unset.
        /// </summary>
        public SettingResult SetCoverageColor(double pixelsColorRatio) { return Set("CoverageColor", pixelsColorRatio); }
        public double GetCoverageColor() { return Get<double>("CoverageColor"); }
        public bool IsCoverageColorDefined() { return IsDefined("CoverageColor"); }

        public SettingResult SetCoverageGray(double pixelsGrayRatio) { return Set("CoverageGray", pixelsGrayRatio); }
        public double GetCoverageGray() { return Get<double>("CoverageGray"); }
        public bool IsCoverageGrayDefined() { return IsDefined("CoverageGray"); }

        /// <summary>
        /// A direct cast rather than a TicketSettings mapping, so the managed and native margin
        /// enums must share numeric values. The getter casts back the same way.
        /// </summary>
        public SettingResult SetMarginType(MarginSetting margin) { return Set("MarginType", (JobTicket.ITicketSettings.MarginSetting.type)margin); }
        public MarginSetting MarginType { get { return (MarginSetting)Get<JobTicket.ITicketSettings.MarginSetting.type>("MarginType"); } }
        public bool IsMarginTypeDefined() { return IsDefined("MarginType"); }

        /// <summary>
        /// A plain boolean key. Reading false does not show whether it was set, so use
        /// IsExtraPassesDefined for that.
        /// </summary>
        public SettingResult SetExtraPasses(bool extraPasses) { return Set("ExtraPasses", extraPasses); }
        public bool GetExtraPasses() { return Get<bool>("ExtraPasses"); }
        public bool IsExtraPassesDefined() { return IsDefined("ExtraPasses"); }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only drops the stored pointer; the native settings belong to the print ticket.
                m_surfacePrintSettingsUM = null;
            }
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            // After this the pointer is null, so setting calls must wait until a new pointer is
            // assigned.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
