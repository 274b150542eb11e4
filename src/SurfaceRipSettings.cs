/*
 * Wraps native surface rip settings behind a managed interface, keeping only their pointer, which
 * comes from FromUM or through AssignSurfaceRipSettingsUM. Each public accessor reads or writes
 * one named key through the private Set, Get and IsDefined helpers, so every key string must match
 * the native name. All accessors dereference the stored pointer: it must be assigned before any of
 * them runs, and none may run after Dispose clears it.
 */
using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// A surface's rip settings: render mode, rasterization, resolution and copies. Setters convert
    /// through the TicketSettings mappings and return the native result through
    /// CheckResultSettings.
    /// </summary>
    public class SurfaceRipSettings : ISurfaceRipSettingsManaged
    {
        /// <summary>
        /// The communication resource (UM)
        /// </summary>
        internal unsafe JobTicket.ISurfaceRipSettings* m_surfaceRipSettingsUM = null;

        /// <summary>
        /// Constructor
        /// </summary>
        internal SurfaceRipSettings()
        {
        }

        /// <summary>
        /// Wraps native surface rip settings; null for none.
        /// </summary>
        internal static unsafe SurfaceRipSettings FromUM(JobTicket.ISurfaceRipSettings* surfaceRipSettingsUM)
        {
            // A null native object gives null instead of a wrapper around null, so callers can
            // test for settings that do not exist.
            if (surfaceRipSettingsUM == null)
            {
                return null;
            }
            SurfaceRipSettings surfaceRipSettings = new SurfaceRipSettings();
            surfaceRipSettings.AssignSurfaceRipSettingsUM(surfaceRipSettingsUM);
            return surfaceRipSettings;
        }

        public virtual unsafe JobTicket.ISurfaceRipSettings* RetrieveSurfaceRipSettingsUM()
        {
            return m_surfaceRipSettingsUM;
        }

        public virtual unsafe void AssignSurfaceRipSettingsUM(JobTicket.ISurfaceRipSettings* surfaceRipSettingsUM)
        {
            m_surfaceRipSettingsUM = surfaceRipSettingsUM;
        }

        /// <summary>
        /// The value is boxed as object; the enum setters hand it over already mapped to its native
        /// type.
        /// </summary>
        private unsafe SettingResult Set(string key, object valueUM)
        {
            return TicketSettings.CheckResultSettings(m_surfaceRipSettingsUM->Set(key, valueUM));
        }

        private unsafe T Get<T>(string key)
        {
            // An unset key, or a value boxed as another type, gives default(T) instead of
            // throwing: 0 for Copies, and the zero value of the native enum for the mapped
            // getters, which the mapping then converts.
            return m_surfaceRipSettingsUM->Get(key) is T valueUM ? valueUM : default(T);
        }

        private unsafe bool IsDefined(string key)
        {
            return m_surfaceRipSettingsUM->IsDefined(key);
        }

        /// <summary>
        /// Each setting comes as a set, get and defined trio under one key; the get alone cannot
        /// tell an unset value from a default one.
        /// </summary>
        public SettingResult SetRenderMode(RenderMode renderModeMN) { return Set("RenderMode", TicketSettings.MappingRenderMode(renderModeMN)); }
        public RenderMode GetRenderMode() { return TicketSettings.MappingRenderMode(Get<JobTicket.ITicketSettings.RenderMode.type>("RenderMode")); }
        public bool IsRenderModeDefined() { return IsDefined("RenderMode"); }

        public SettingResult SetRasterizationMode(RasterizationMode rasterizationModeMN) { return Set("RasterizationMode", TicketSettings.MappingRasterizationMode(rasterizationModeMN)); }
        public RasterizationMode GetRasterizationMode() { return TicketSettings.MappingRasterizationMode(Get<JobTicket.ITicketSettings.RasterizationMode.type>("RasterizationMode")); }
        public bool IsRasterizationModeDefined() { return IsDefined("RasterizationMode"); }

        public SettingResult SetRenderingResolution(RenderingResolution renderResolutionMN) { return Set("RenderingResolution", TicketSettings.MappingRenderingResolution(renderResolutionMN)); }
        public RenderingResolution GetRenderingResolution() { return TicketSettings.MappingRenderingResolution(Get<JobTicket.ITicketSettings.RenderingResolution.type>("RenderingResolution")); }
        public bool IsRenderingResolutionDefined() { return IsDefined("RenderingResolution"); }

        public SettingResult SetCopies(uint numberOfCopies) { return Set("Copies", numberOfCopies); }
        /// <summary>
        /// A copy count of 0 is also what an unset key returns, so IsCopiesDefined is the way to
        /// tell the two apart.
        /// </summary>
        public uint GetCopies() { return Get<uint>("Copies"); }
        public bool IsCopiesDefined() { return IsDefined("Copies"); }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed and unmanaged resources</param>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only drops the stored pointer; the native settings belong to the rip ticket.
                m_surfaceRipSettingsUM = null;
            }
        }

        /// <summary>
        /// Implement IDisposable
        /// </summary>
        public void Dispose()
        {
            // Passing true clears the pointer; SuppressFinalize then keeps the finalizer from
            // running again for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
