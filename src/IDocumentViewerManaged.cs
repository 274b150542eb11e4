using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Viewing;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Creates page and box viewers for a document. Each create method comes in two forms, one
    /// taking page data and one taking a page index.
    /// </summary>
    public interface IDocumentViewerManaged : IDisposable
    {
        /// <summary>
        /// Creates a native Viewer for a page.
        /// </summary>
        ViewerResultMN CreatePageViewer(PageData pageDataMN);

        /// <summary>
        /// Creates a managed Viewer for a page.
        /// </summary>
        ViewerResultMN CreatePageViewer(uint pageIndex);

        /// <summary>
        /// Creates a native Viewer for a box.
        /// </summary>
        ViewerResultMN CreateBoxViewer(PageData pageDataMN, [MarshalAs(UnmanagedType.U1)] bool remoteRenderingEnabled);

        /// <summary>
        /// Creates a managed Viewer for a box.
        /// </summary>
        ViewerResultMN CreateBoxViewer(uint pageIndex, [MarshalAs(UnmanagedType.U1)] bool remoteRenderingEnabled);

        /// <summary>
        /// Sets a native Viewer as a member of the document viewer, which accesses it during viewing operations.
        /// </summary>
        /// <param name="documentViewerUM">Pointer to native Viewer.</param>
        unsafe void AssignDocumentViewerUM(Viewing.IDocumentViewer* documentViewerUM);

        /// <summary>
        /// Retrieves the native Viewer assigned to this managed DocumentViewer.
        /// Practical when only a managed handler is known but the native one is needed.
        /// </summary>
        /// <returns>Pointer to document viewer document.</returns>
        unsafe Viewing.IDocumentViewer* RetrieveDocumentViewerUM();

        /// <summary>
        /// Gets the page viewer. 
        /// </summary>
        IPageViewerManaged PageViewerMN
        {
            // The page viewer set up by CreatePageViewer.
            get;
        }

        /// <summary>
        /// Gets the box viewer. 
        /// </summary>
        IBoxViewerManaged BoxViewerMN
        {
            // The box viewer set up by CreateBoxViewer.
            get;
        }
    }
}
