/*
 * Wraps a native preview settings pointer. It translates render mode between the managed and
 * native enums and turns native result codes into SettingResult values through TicketSettings. It
 * never frees the pointer: disposing only clears it. BoxViewer's Settings getter creates one and
 * assigns the viewer's settings, and its setter reads the pointer back out.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;



    public class PreviewSettings : IPreviewSettingsManaged
    {
        private unsafe JobTicket.IPreviewSettings* m_previewSettingsUM;

        /// <summary>
        /// Internal, and an instance can be used only after AssignPreviewSettingsUM; until then the
        /// pointer is null.
        /// </summary>
        internal PreviewSettings()
        {
        }

        private void DisposeManaged()
        {
            unsafe {
                this.m_previewSettingsUM = (null);
            }
        }

        public virtual unsafe JobTicket.IPreviewSettings* RetrievePreviewSettingsUM()
        {
            return this.m_previewSettingsUM;
        }

        public virtual unsafe void AssignPreviewSettingsUM(JobTicket.IPreviewSettings* previewSettingsUM)
        {
            this.m_previewSettingsUM = previewSettingsUM;
        }

        public virtual unsafe SettingResult SetRenderMode(RenderMode renderModeMN)
        {
            // The managed mode is mapped to its native value before the call, and the native
            // result is checked and turned into a SettingResult.
            return TicketSettings.CheckResultSettings(
                m_previewSettingsUM->SetRenderMode(TicketSettings.MappingRenderMode(renderModeMN)));
        }

        /// <summary>
        /// The same TicketSettings.MappingRenderMode name maps in the native-to-managed direction
        /// here.
        /// </summary>
        public virtual unsafe RenderMode GetRenderMode()
        {
            return TicketSettings.MappingRenderMode(m_previewSettingsUM->GetRenderMode());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsRenderModeDefined()
        {
            return m_previewSettingsUM->IsRenderModeDefined();
        }

        public virtual unsafe SettingResult SetOutputColorSpace(string outputProfileMN)
        {
            return TicketSettings.CheckResultSettings(m_previewSettingsUM->SetOutputColorSpace(outputProfileMN));
        }

        public virtual unsafe string GetOutputColorSpace()
        {
            return m_previewSettingsUM->GetOutputColorSpace();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsOutputColorSpaceDefined()
        {
            return m_previewSettingsUM->IsOutputColorSpaceDefined();
        }

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if(disposing)
            {
                this.m_previewSettingsUM = null;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
