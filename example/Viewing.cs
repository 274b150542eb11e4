/*
 * Starts the document viewer manager, builds a viewer over the analyser's document data, opens a
 * viewer for page 0 and a box viewer from it, then draws into an 8 by 8 buffer and prints one row
 * of pixels. The manager is started before any viewer exists and terminated only after the viewer
 * is deleted.
 */
using System;
using System.Windows;

namespace IXVEVO.Interop.Example
{
    internal static class Viewing
    {
        /// <summary>
        /// Draws the first page of the analysed document, and a little around it, into a small
        /// video buffer, printing the result and a row of pixels.
        /// </summary>
        internal static void Run(IAnalyzerManaged analyzer)
        {
            DocumentViewerManager.InitDocumentViewerManager();
            DocumentViewer viewer = DocumentViewerManager.CreateDocumentViewer(analyzer.GetDocumentData());
            ViewerResultMN result = viewer.CreatePageViewer(0);
            Console.WriteLine("Page viewer: {0} {1}", result.Code, result.Description);
            IBoxViewerManaged box = viewer.PageViewerMN.CreateBoxViewer(false);
            Console.WriteLine("Preview render mode grayscale: " + box.Settings.SetRenderMode(RenderMode.Grayscale));
            // The using block disposes the buffer before the viewer is deleted.
            using (var buffer = new VideoBuffer(8, 8, PixelFormatMN.ColorBlueGreenRedA32))
            {
                // The rectangle spans -100 to 900 on each axis, so it reaches past the page's
                // origin on both sides.
                result = box.Draw(buffer, new Rect(-100, -100, 1000, 1000));
                Console.WriteLine("Draw: {0} {1}, {2} non-visible layer(s)", result.Code, result.Description, result.NonVisibleLayers.Count);
                // Row 4 is a middle row of the eight; each pixel prints as eight hex digits.
                for (int x = 0; x < buffer.Width; x++)
                {
                    Console.Write("{0:X8} ", buffer.GetPixel(x, 4));
                }
                Console.WriteLine();
            }
            DocumentViewerManager.DeleteDocumentViewer(viewer);
            DocumentViewerManager.Terminate();
        }
    }
}
