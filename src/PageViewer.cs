/*
 * Wraps a native page viewer, passing GetPageIndex through and making box viewers from it. Each
 * CreateBoxViewer call wraps a new native box viewer and holds it in place of the previous one;
 * Dispose(true) disposes the held one.
 */
namespace IXVEVO.Interop
{
    using System;
    using JobTicket;

    public class PageViewer : IPageViewerManaged
    {
        internal unsafe Viewing.IPageViewer *m_pageViewerUM;

        internal BoxViewer m_boxViewerMN;

        /// <summary>
        /// Internal, so page viewers come only from this assembly, for example from
        /// DocumentViewer's CreatePageViewer, which then sets the native pointer.
        /// </summary>
        internal unsafe PageViewer()
        {
            this.m_pageViewerUM = null;

            this.m_boxViewerMN = null;
        }

        private void DisposeManaged()
        {
            m_boxViewerMN?.Dispose();
        }

        public virtual unsafe IBoxViewerManaged CreateBoxViewer(bool remoteRenderingEnabled)
        {
            m_boxViewerMN = new BoxViewer();
            m_boxViewerMN.m_boxViewerUM = m_pageViewerUM->CreateBoxViewer(remoteRenderingEnabled);
            return m_boxViewerMN;
        }

        public virtual unsafe int GetPageIndex()
        {
            return m_pageViewerUM->GetPageIndex();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
