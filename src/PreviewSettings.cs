namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;



    /// <summary>
    /// Holds a borrowed pointer to native preview settings; disposing only clears the pointer and
    /// frees nothing.
    /// </summary>
    public class PreviewSettings : IPreviewSettingsManaged
    {
        private unsafe JobTicket.IPreviewSettings* m_previewSettingsUM;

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

        /// <summary>
        /// Replaces the pointer without releasing the previous one.
        /// </summary>
        public virtual unsafe void AssignPreviewSettingsUM(JobTicket.IPreviewSettings* previewSettingsUM)
        {
            this.m_previewSettingsUM = previewSettingsUM;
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
