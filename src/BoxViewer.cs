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
