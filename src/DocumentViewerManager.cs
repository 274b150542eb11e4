/*
 * Holds one native document viewer manager in a static field shared by all callers, and opens and
 * deletes document viewers through it. InitDocumentViewerManager must run first, because the
 * create and delete calls dereference that field. Terminate force-destroys the native instances.
 * Instances of the class hold no state, and their Dispose does nothing.
 */
namespace IXVEVO.Interop
{
    using System;
    using Viewing;

    public class DocumentViewerManager : IDisposable
    {
        private static unsafe Viewing.IDocumentViewerManager* s_documentViewerManagerInstance;
        
        public DocumentViewerManager()
        {
        }

        private void DisposeManaged()
        {
        }

        public static unsafe void InitDocumentViewerManager()
        {
            IDocumentViewerManager.InitDefaultDocumentViewerManager();
            
            // Stored statically, so every DocumentViewer created or deleted afterwards goes
            // through this one instance.
            s_documentViewerManagerInstance = IDocumentViewerManager.CreateInstance();
        }

        public static void Terminate()
        {
            IDocumentViewerManager.DestroyAllInstances(forceDestroy: true);
        }

        /// <summary>
        /// Opens a viewer on an analysed document with the instance made by
        /// InitDocumentViewerManager.
        /// </summary>
        public static unsafe DocumentViewer CreateDocumentViewer(IDocumentDataManaged documentDataMN)
        {
            DocumentViewer documentViewerMN = new DocumentViewer();
            documentViewerMN.AssignDocumentViewerUM(
                s_documentViewerManagerInstance->CreateDocumentViewer(documentDataMN.RetrieveDocumentDataUM()));
            return documentViewerMN;
        }

        /// <summary>
        /// Destroys the viewer's native side, with its page and box viewers; a viewer already
        /// deleted is left as it is.
        /// </summary>
        public static unsafe void DeleteDocumentViewer(DocumentViewer documentViewerMN)
        {
            if (documentViewerMN.RetrieveDocumentViewerUM() != null)
            {
                s_documentViewerManagerInstance->DeleteDocumentViewer(documentViewerMN.RetrieveDocumentViewerUM());
                // Clearing the pointer is what turns a repeated delete, such as a second
                // DocumentViewer.Dispose, into a no-op.
                documentViewerMN.AssignDocumentViewerUM(null);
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
