/*
 * Wraps a native document viewer and makes page and box viewers from it, either from page data or
 * from a page index, holding the latest of each as a managed wrapper.
 * DocumentViewerManager.CreateDocumentViewer assigns the native pointer, and every Create call
 * dereferences it, so it must be assigned first. Disposing deletes the native viewer through the
 * manager, then disposes the held page and box viewers.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Windows;
    using Viewing;

    public class DocumentViewer : IDocumentViewerManaged
    {
        /// <summary>
        /// Set only through AssignDocumentViewerUM, and set back to null by
        /// DocumentViewerManager.DeleteDocumentViewer.
        /// </summary>
        internal unsafe Viewing.IDocumentViewer* m_documentViewerUM;

        /// <summary>
        /// Holds the latest page viewer from a Create call whose native pointer came back non-null;
        /// null until then.
        /// </summary>
        internal PageViewer m_pageViewerMN;

        /// <summary>
        /// Holds the latest box viewer made the same way; null until one is made.
        /// </summary>
        internal BoxViewer m_boxViewerMN;

        public unsafe DocumentViewer()
        {
            m_documentViewerUM = null;

            m_pageViewerMN = null;
        }

        private unsafe void DisposeManaged()
        {
            // The manager nulls the native pointer after deleting it, so a second Dispose skips
            // the native delete.
            DocumentViewerManager.DeleteDocumentViewer(this);

            // Null-conditional calls, because either viewer may never have been created.
            m_pageViewerMN?.Dispose();

            m_boxViewerMN?.Dispose();
        }

        public virtual unsafe void AssignDocumentViewerUM(Viewing.IDocumentViewer* documentViewerUM)
        {
            this.m_documentViewerUM = documentViewerUM;
        }

        public virtual unsafe Viewing.IDocumentViewer* RetrieveDocumentViewerUM()
        {
            return this.m_documentViewerUM;
        }

        public virtual unsafe ViewerResultMN CreatePageViewer(PageData pageDataMN)
        {
            Viewing.IPageViewer* pageViewerUM;
            // The native call writes the new viewer through the address of the local, and
            // KeepPageViewer checks that pointer, not the result code, to decide whether to wrap
            // it.
            ViewerResult resultUM = m_documentViewerUM->CreatePageViewer(pageDataMN.RetrievePageDataUM(), &pageViewerUM);
            return this.KeepPageViewer(resultUM, pageViewerUM);
        }

        public virtual unsafe ViewerResultMN CreatePageViewer(uint pageIndex)
        {
            Viewing.IPageViewer* pageViewerUM;
            ViewerResult resultUM = m_documentViewerUM->CreatePageViewer(pageIndex, &pageViewerUM);
            return this.KeepPageViewer(resultUM, pageViewerUM);
        }

        public virtual unsafe ViewerResultMN CreateBoxViewer(PageData pageDataMN, bool remoteRenderingEnabled)
        {
            Viewing.IBoxViewer* boxViewerUM;
            // remoteRenderingEnabled is passed through unchanged; nothing here reads it.
            ViewerResult resultUM = m_documentViewerUM->CreateBoxViewer(pageDataMN.RetrievePageDataUM(), remoteRenderingEnabled, &boxViewerUM);
            return this.KeepBoxViewer(resultUM, boxViewerUM);
        }

        public virtual unsafe ViewerResultMN CreateBoxViewer(uint pageIndex, bool remoteRenderingEnabled)
        {
            Viewing.IBoxViewer* boxViewerUM;
            ViewerResult resultUM = m_documentViewerUM->CreateBoxViewer(pageIndex, remoteRenderingEnabled, &boxViewerUM);
            return this.KeepBoxViewer(resultUM, boxViewerUM);
        }

        /// <summary>
        /// A viewer the native side made replaces the one held; on an error the held one stays.
        /// </summary>
        private unsafe ViewerResultMN KeepPageViewer(ViewerResult resultUM, Viewing.IPageViewer* pageViewerUM)
        {
            if (pageViewerUM != null)
            {
                m_pageViewerMN = new PageViewer();
                m_pageViewerMN.m_pageViewerUM = pageViewerUM;
            }
            return NativeModule.ConvertViewerResult(resultUM);
        }

        private unsafe ViewerResultMN KeepBoxViewer(ViewerResult resultUM, Viewing.IBoxViewer* boxViewerUM)
        {
            if (boxViewerUM != null)
            {
                m_boxViewerMN = new BoxViewer();
                m_boxViewerMN.m_boxViewerUM = boxViewerUM;
            }
            return NativeModule.ConvertViewerResult(resultUM);
        }

        /// <summary>
        /// Returns null until a page viewer has been created.
        /// </summary>
        public virtual IPageViewerManaged PageViewerMN
        {
            get { return this.m_pageViewerMN; }
        }

        public virtual IBoxViewerManaged BoxViewerMN
        {
            get { return this.m_boxViewerMN; }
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
