/*
 * Wraps one native link rip settings object by keeping a single pointer, set either by FromUM or
 * by AssignLinkRipSettingsUM. Each setting has a Set, Get and IsDefined method, and all three go
 * through the private helpers Set, Get<T> and IsDefined with a string key. Where the managed type
 * differs from the native one (Rect, Rotation, Vector and the enums), the TicketSettings mappings
 * convert the value in both directions. Because Get returns default(T) both when a key is missing
 * and when its value has another type, only IsXDefined tells an unset value apart from a stored
 * zero or false. The pointer must be assigned before any accessor is called, and Dispose sets it
 * back to null.
 */
using System;
using System.Windows;

namespace IXVEVO.Interop
{
    /// <summary>
    /// A link's rip settings: contents box, rotation, scale and shift, output box, overprint,
    /// pantone, output and render intent, source colour management, and for a mark link the
    /// watermark rotation. Setters convert through the TicketSettings mappings and return the native
    /// result through CheckResultSettings; getters of unset values give the type's default
    /// (Rect.Empty for boxes).
    /// </summary>
    public class LinkRipSettings : ILinkRipSettingsManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.ILinkRipSettings* m_linkRipSettingsUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal LinkRipSettings()
        {
        }

        /// <summary>
        /// Wraps native link rip settings; null for none.
        /// </summary>
        internal static unsafe LinkRipSettings FromUM(JobTicket.ILinkRipSettings* linkRipSettingsUM)
        {
            // A null native pointer gives a null wrapper rather than an object around a null
            // pointer, so callers test the result for null instead of failing on the first
            // accessor.
            if (linkRipSettingsUM == null)
            {
                return null;
            }
            LinkRipSettings linkRipSettings = new LinkRipSettings();
            // The wrapper only stores the pointer and takes no reference, so its lifetime depends
            // on whoever owns the native object.
            linkRipSettings.AssignLinkRipSettingsUM(linkRipSettingsUM);
            return linkRipSettings;
        }

        public virtual unsafe JobTicket.ILinkRipSettings* RetrieveLinkRipSettingsUM()
        {
            return m_linkRipSettingsUM;
        }

        /// <summary>
        /// Replaces the pointer without releasing the previous one; every later Set, Get and
        /// IsDefined call goes to the new object.
        /// </summary>
        public virtual unsafe void AssignLinkRipSettingsUM(JobTicket.ILinkRipSettings* linkRipSettingsUM)
        {
            m_linkRipSettingsUM = linkRipSettingsUM;
        }

        /// <summary>
        /// The value is passed to the native Set as an object, so numbers, bools and tuples are
        /// boxed; the native result is turned into a SettingResult by CheckResultSettings.
        /// </summary>
        private unsafe SettingResult Set(string key, object valueUM)
        {
            return TicketSettings.CheckResultSettings(m_linkRipSettingsUM->Set(key, valueUM));
        }

        private unsafe T Get<T>(string key)
        {
            // The type test does two jobs: a missing key and a value of some other type both fall
            // back to default(T). For example, an unset ContentsScaleFactorLength reads as 0.0,
            // PantoneEmulation as false, and a box as a null nullable tuple.
            return m_linkRipSettingsUM->Get(key) is T valueUM ? valueUM : default(T);
        }

        private unsafe bool IsDefined(string key)
        {
            return m_linkRipSettingsUM->IsDefined(key);
        }

        public SettingResult SetContentsBox(Rect contentsBoxMN) { return Set("ContentsBox", TicketSettings.MappingRect(contentsBoxMN)); }
        /// <summary>
        /// Get asks for a nullable four-double tuple, so an unset box arrives at MappingRect as
        /// null instead of as four zeros.
        /// </summary>
        public Rect GetContentsBox() { return TicketSettings.MappingRect(Get<(double, double, double, double)?>("ContentsBox")); }
        public bool IsContentsBoxDefined() { return IsDefined("ContentsBox"); }

        public SettingResult SetContentsRotation(Rotation rotationMN) { return Set("ContentsRotation", TicketSettings.MappingRotation(rotationMN)); }
        /// <summary>
        /// When unset, the native enum's zero value is passed to MappingRotation, so the result is
        /// whatever rotation that value maps to.
        /// </summary>
        public Rotation GetContentsRotation() { return TicketSettings.MappingRotation(Get<JobTicket.ITicketSettings.Rotation.type>("ContentsRotation")); }
        public bool IsContentsRotationDefined() { return IsDefined("ContentsRotation"); }

        public SettingResult SetContentsScaleFactorLength(double contentsScaleFactorLengthMN) { return Set("ContentsScaleFactorLength", contentsScaleFactorLengthMN); }
        public double GetContentsScaleFactorLength() { return Get<double>("ContentsScaleFactorLength"); }
        public bool IsContentsScaleFactorLengthDefined() { return IsDefined("ContentsScaleFactorLength"); }

        public SettingResult SetContentsScaleFactorWidth(double contentsScaleFactorWidthMN) { return Set("ContentsScaleFactorWidth", contentsScaleFactorWidthMN); }
        public double GetContentsScaleFactorWidth() { return Get<double>("ContentsScaleFactorWidth"); }
        public bool IsContentsScaleFactorWidthDefined() { return IsDefined("ContentsScaleFactorWidth"); }

        public SettingResult SetOutputBox(Rect outputBoxMN) { return Set("OutputBox", TicketSettings.MappingRect(outputBoxMN)); }
        public Rect GetOutputBox() { return TicketSettings.MappingRect(Get<(double, double, double, double)?>("OutputBox")); }
        public bool IsOutputBoxDefined() { return IsDefined("OutputBox"); }

        /// <summary>
        /// The vector is stored as a plain (X, Y) tuple; for example, a shift of (2.5, -1) is
        /// stored as (2.5, -1.0).
        /// </summary>
        public SettingResult SetContentsShift(Vector contentsShiftMN) { return Set("ContentsShift", (contentsShiftMN.X, contentsShiftMN.Y)); }
        public Vector GetContentsShift()
        {
            (double x, double y) shift = Get<(double, double)>("ContentsShift");
            return new Vector(shift.x, shift.y);
        }
        public bool IsContentsShiftDefined() { return IsDefined("ContentsShift"); }

        public SettingResult SetEnableOverprintPreview(BooleanPlusDefault enableOverprintPreviewMN) { return Set("EnableOverprintPreview", TicketSettings.MappingBooleanPlusDefault(enableOverprintPreviewMN)); }

        /// <summary>
        /// Default while unset.
        /// </summary>
        public BooleanPlusDefault GetEnableOverprintPreview()
        {
            // IsDefined is checked first because Get on an unset key returns the native enum's
            // zero value, which MappingBooleanPlusDefault would turn into an ordinary mapped value
            // instead of Default.
            return IsEnableOverprintPreviewDefined() ? TicketSettings.MappingBooleanPlusDefault(Get<JobTicket.ITicketSettings.BooleanPlusDefault.type>("EnableOverprintPreview")) : BooleanPlusDefault.Default;
        }
        public bool IsEnableOverprintPreviewDefined() { return IsDefined("EnableOverprintPreview"); }

        public SettingResult SetPantoneEmulation(bool pantoneEmulation) { return Set("PantoneEmulation", pantoneEmulation); }
        public bool GetPantoneEmulation() { return Get<bool>("PantoneEmulation"); }
        public bool IsPantoneEmulationDefined() { return IsDefined("PantoneEmulation"); }

        public SettingResult SetPreserveOutputIntent(bool preserveOutputIntent) { return Set("PreserveOutputIntent", preserveOutputIntent); }
        public bool GetPreserveOutputIntent() { return Get<bool>("PreserveOutputIntent"); }
        public bool IsPreserveOutputIntentDefined() { return IsDefined("PreserveOutputIntent"); }

        public SettingResult SetRenderIntent(RenderIntent renderIntentMN) { return Set("RenderIntent", TicketSettings.MappingRenderIntent(renderIntentMN)); }
        public RenderIntent GetRenderIntent() { return TicketSettings.MappingRenderIntent(Get<JobTicket.ITicketSettings.RenderIntent.type>("RenderIntent")); }
        public bool IsRenderIntentDefined() { return IsDefined("RenderIntent"); }

        public SettingResult SetSourceColorManagement(bool sourceColorManagement) { return Set("SourceColorManagement", sourceColorManagement); }
        public bool GetSourceColorManagement() { return Get<bool>("SourceColorManagement"); }
        public bool IsSourceColorManagementDefined() { return IsDefined("SourceColorManagement"); }

        /// <summary>
        /// Only a mark link's settings take it; a page link's answer WrongKey.
        /// </summary>
        public SettingResult SetWatermarkRotation(double rotation) { return Set("WatermarkRotation", rotation); }
        /// <summary>
        /// Reads 0.0 when the value is unset, as it is on a page link that refused the set.
        /// </summary>
        public double GetWatermarkRotation() { return Get<double>("WatermarkRotation"); }
        public bool IsWatermarkRotationDefined() { return IsDefined("WatermarkRotation"); }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual unsafe void Dispose(bool disposing)
        {
            // With disposing false nothing happens. Dispose(true) only clears the pointer, so any
            // accessor called afterwards dereferences null.
            if (disposing)
            {
                // Only drops the stored pointer; the native settings belong to the rip ticket.
                m_linkRipSettingsUM = null;
            }
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The pointer has already been dropped, so there is nothing left for finalization to
            // do.
            GC.SuppressFinalize(this);
        }
    }
}
