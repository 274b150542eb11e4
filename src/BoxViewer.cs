namespace IXVEVO.Interop
{
    using System;
    using JobTicket;
    using Viewing;

    /// <summary>
    /// Managed wrapper over a native box viewer; disposing it does nothing to the native pointer.
    /// </summary>
    public class BoxViewer : IBoxViewerManaged
    {
        internal unsafe Viewing.IBoxViewer * m_boxViewerUM;

        internal unsafe BoxViewer()
        {
           m_boxViewerUM = null;
        }

        private void DisposeManaged()
        {
        }

        /// <summary>
        /// Draws the part of the page inside rect (page units) over the whole buffer; the result
        /// carries the page's non-visible layers.
        /// </summary>
        public virtual unsafe ViewerResultMN Draw(VideoBuffer videoBufferMN, System.Windows.Rect rect)
        {
            System.Collections.Generic.List<int> nonVisibleLayers = new System.Collections.Generic.List<int>();
            ViewerResult resultUM = m_boxViewerUM->Draw(videoBufferMN.videoBufferUM, rect.X, rect.Y, rect.Width, rect.Height, nonVisibleLayers);
            ViewerResultMN resultMN = NativeModule.ConvertViewerResult(resultUM);
            resultMN.NonVisibleLayers.AddRange(nonVisibleLayers);
            return resultMN;
        }

        public virtual unsafe void Cancel()
        {
            m_boxViewerUM->Cancel();
        }

        public virtual unsafe void Abort()
        {
            m_boxViewerUM->Abort();
        }

        /// <summary>
        /// Reads give the viewer's own settings; a set copies the given settings' values into them.
        /// </summary>
        public virtual unsafe IPreviewSettingsManaged Settings
        {
            get
            {
                PreviewSettings settingsMN = new PreviewSettings();
                settingsMN.AssignPreviewSettingsUM(m_boxViewerUM->GetPreviewSettings());
                return settingsMN;
            }
            set
            {
                m_boxViewerUM->SetPreviewSettings(value.RetrievePreviewSettingsUM());
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
