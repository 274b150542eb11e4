namespace IXVEVO.Interop
{
    using System;
    using Viewing;

    /// <summary>
    /// Owns one process-wide native viewer manager through a static pointer shared by every
    /// instance.
    /// </summary>
    public class DocumentViewerManager : IDisposable
    {
        private static unsafe Viewing.IDocumentViewerManager* s_documentViewerManagerInstance;
        
        public DocumentViewerManager()
        {
        }

        private void DisposeManaged()
        {
        }

        /// <summary>
        /// Must run before any viewer is used; the default manager is set up first, then an
        /// instance is created from it.
        /// </summary>
        public static unsafe void InitDocumentViewerManager()
        {
            IDocumentViewerManager.InitDefaultDocumentViewerManager();
            
            s_documentViewerManagerInstance = IDocumentViewerManager.CreateInstance();
        }

        /// <summary>
        /// Forces destruction of every native viewer instance, not only the one held here.
        /// </summary>
        public static void Terminate()
        {
            IDocumentViewerManager.DestroyAllInstances(forceDestroy: true);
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
