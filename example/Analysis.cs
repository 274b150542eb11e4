/*
 * Runs a document through the analysis manager, printing what each analysis callback reports and
 * keeping the page count that one of them supplies. Afterwards it fetches the document data and
 * prints each page's label and font counts, for as many pages as that count gave. It then asks the
 * analyzer for thumbnails, again printing each callback. The job ticket callback hands its ticket
 * to JobTickets.Keep, which is what JobTickets.Run later works on, so this step has to come first.
 */
using System;

namespace IXVEVO.Interop.Example
{
    internal static class Analysis
    {
        /// <summary>
        /// Analyses a document file and makes thumbnails of its pages, printing what comes back. The
        /// analysis manager stays started for what follows; the analyzer holds the document's data.
        /// Returns null when the analysis gave no document.
        /// </summary>
        internal static IAnalyzerManaged Run(string path)
        {
            // The manager is started before any analyzer is created from it.
            AnalysisManager.InitAnalysisManager();
            IAnalyzerManaged analyzer = AnalysisManager.CreateAnalyzer(path);
            int pageCount = 0;
            using (var ticket = new AnalysisTicket())
            using (var callback = new AnalysisCallback())
            {
                callback.OnDocumentName = name => Console.WriteLine("Document: " + name);
                callback.OnDocumentFormat = format => Console.WriteLine("Format: " + format);
                // The assignment inside the message stores the count for the page loop below; if
                // this callback never fires, pageCount stays 0 and no page is printed.
                callback.OnPageCount = count => Console.WriteLine("Pages: " + (pageCount = count));
                callback.OnJobTicket = jobTicket => { Console.WriteLine("Job ticket: {0} document(s)", jobTicket.NumberOfDocuments()); JobTickets.Keep(jobTicket); };
                callback.OnPageEnd = index => Console.WriteLine("Page analysed: " + index);
                callback.OnAnalysisComplete = () => Console.WriteLine("Analysis complete");
                callback.OnAnalysisError = error => Console.WriteLine("Analysis error: " + error);
                // The ticket and callback objects are both disposed as soon as Analyze returns and
                // the using block ends.
                analyzer.Analyze(ticket, callback, false);
            }

            IDocumentDataManaged document = analyzer.GetDocumentData();
            if (document == null)
            {
                return null;
            }
            // Pages are fetched by index 0 to pageCount - 1; a reported count of 3 gives pages 0,
            // 1 and 2.
            for (int index = 0; index < pageCount; index++)
            {
                IPageDataManaged page = document.GetPageByIndex(index);
                Console.WriteLine("Page {0}: label {1}, {2} fonts not embedded, {3} missing", index, page.Label,
                    page.NumberOfNotEmbeddedFonts(), page.NumberOfMissingFonts());
            }

            using (var thumbnails = new ThumbnailCallback())
            {
                thumbnails.OnThumbnailComplete = (index, width, height) => Console.WriteLine("Thumbnail of page {0}: {1}x{2}", index, width, height);
                thumbnails.OnCreationComplete = () => Console.WriteLine("Thumbnails complete");
                thumbnails.OnThumbnailError = error => Console.WriteLine("Thumbnail error: " + error);
                // Thumbnails are requested on the document fetched above; the callback object is
                // disposed right after this call returns.
                analyzer.CreateThumbnail(document, 0, new[] { 96 }, thumbnails, false);
            }
            // The analyzer comes back still holding the document data, so Program can pass it to
            // the viewing step.
            return analyzer;
        }
    }
}
