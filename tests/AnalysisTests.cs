/*
 * Tests the analysis flow end to end on sample files: the Analyze helper starts the manager, runs
 * one analysis and records each callback as a text line, and the Thumbnails helper does the same
 * for thumbnail creation on an analysed document. Each test compares the recorded lines with the
 * expected sequence, then checks the document data. Because Analyze calls InitAnalysisManager
 * every time, a test that calls Terminate leaves the manager to be started again by the next
 * Analyze.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace IXVEVO.Interop.Tests
{
    /// <summary>The analysis manager is one per process: tests that start or end it share this collection.</summary>
    [Collection("AnalysisManager")]
    public class AnalysisTests
    {
        /// <summary>
        /// Walks up from the test binary's directory to the first folder holding data/name; if none
        /// has it, the bare relative path is returned, so a missing file still reaches the analyzer
        /// and reports FileNotFound.
        /// </summary>
        internal static string Data(string name)
        {
            for (var dir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, "data", name))) return Path.Combine(dir.FullName, "data", name);
            return Path.Combine("data", name);
        }

        /// <summary>Analyses the file, recording every callback as a line.</summary>
        internal static (IAnalyzerManaged, List<string>) Analyze(string path, System.Action<IAnalyzerManaged, AnalysisCallback> listen = null)
        {
            // Called on every run so that tests may Terminate the shared manager and the next test
            // still finds it started.
            AnalysisManager.InitAnalysisManager();
            var analyzer = AnalysisManager.CreateAnalyzer(path);
            var events = new List<string>();
            using (var ticket = new AnalysisTicket())
            using (var callback = new AnalysisCallback())
            {
                callback.OnDocumentName = n => events.Add("name " + n);
                callback.OnDocumentFormat = f => events.Add("format " + f);
                callback.OnPageCount = c => events.Add("pages " + c);
                // Reports the ticket's document count and whether page indexes 2 and 3 exist in
                // its first document; for the three-page sample this gives "1 True False".
                callback.OnJobTicket = t => events.Add($"ticket {t.NumberOfDocuments()} {t.GetPage(t.GetDocument(0), 2) != null} {t.GetPage(t.GetDocument(0), 3) != null}");
                callback.OnPageEnd = i => events.Add("end " + i);
                callback.OnPageNotSupported = i => events.Add("unsupported " + i);
                callback.OnAnalysisComplete = () => events.Add("complete");
                callback.OnAnalysisError = e => events.Add("error " + e);
                // Runs after the recording handlers are set, so a listener can replace any of them
                // or act on the analyzer before Analyze starts.
                listen?.Invoke(analyzer, callback);
                analyzer.Analyze(ticket, callback, false);
            }
            // The callback wrappers are disposed here but the analyzer is not: the caller owns it
            // and its document data.
            return (analyzer, events);
        }

        static List<string> Thumbnails(IAnalyzerManaged analyzer, uint pages, int[] sizes, System.Action<ThumbnailCallback> listen = null)
        {
            var events = new List<string>();
            using (var callback = new ThumbnailCallback())
            {
                callback.OnSnapshotsAvailable = () => events.Add("snapshots");
                callback.OnThumbnailComplete = (i, w, h) => events.Add($"thumbnail {i} {w}x{h}");
                callback.OnPageThumbnailsFinished = i => events.Add("finished " + i);
                callback.OnCreationComplete = () => events.Add("complete");
                callback.OnThumbnailError = e => events.Add("error " + e);
                listen?.Invoke(callback);
                // The test expects a pages value of 0 to cover all three pages and a value of 2 to
                // stop after pages 0 and 1.
                analyzer.CreateThumbnail(analyzer.GetDocumentData(), pages, sizes, callback, false);
            }
            return events;
        }

        [Fact]
        public void AnalysingTheSamplePdfReportsItsPagesThenItsDataAnswers()
        {
            var (analyzer, events) = Analyze(Data("sample.pdf"));
            // A page end is reported for each of the three pages before the ticket, and "complete"
            // comes last.
            Assert.Equal(new[] { "name sample.pdf", "format PDF", "pages 3", "end 0", "end 1", "end 2", "ticket 1 True False", "complete" }, events);

            IDocumentDataManaged document = analyzer.GetDocumentData();
            Assert.Equal(-1, document.GetPermissions());
            IPageDataManaged first = document.GetPageByIndex(0), second = document.GetPageByIndex(1);
            Assert.Equal(new[] { "i", "ii", "A-1" }, new[] { first.Label, second.Label, document.GetPageByIndex(2).Label });
            Assert.Equal(1u, second.GetPageIndex());
            Assert.Equal(2u, second.NumberOfNotEmbeddedFonts());
            Assert.Equal("Frutiger-Roman", second.MissingFontByIndex(0));
            Assert.Equal(0u, first.NumberOfMissingFonts());
            Assert.Equal("Helvetica", first.NotEmbeddedSystemFontByIndex(0).FontName);
            Assert.False(first.HasFormatErrors());
            analyzer.Dispose();
            // Ends the per-process manager only after the analyzer is disposed.
            AnalysisManager.Terminate();
        }

        [Fact]
        public void MetadataIsKeptPerPageAndRefusedForAPageOutsideTheDocument()
        {
            IDocumentDataManaged document = Analyze(Data("sample.pdf")).Item1.GetDocumentData();
            // A page index of -1 is accepted alongside real pages, while index 3 lies outside the
            // three pages and makes the whole call fail.
            Assert.True(document.SetMetadata("urn:x", "x", "title", new[] { System.Tuple.Create(-1, "Doc"), System.Tuple.Create(2, "Last") }));
            Assert.False(document.SetMetadata("urn:x", "x", "title", new[] { System.Tuple.Create(3, "None") }));
            Assert.Equal(new[] { "Doc", null, "Last" }, new[] { -1, 1, 2 }.Select(i => document.GetMetadata("urn:x", "title", i)));
        }

        [Fact]
        public void ThumbnailsFollowEachPageFoundAtEachSize()
        {
            var (analyzer, _) = Analyze(Data("sample.pdf"));
            // The thumbnail's longer side equals the size asked, for example 64 gives 49x64 for
            // the first page and 64x45 for the landscape second page; "snapshots" and "finished"
            // close each page.
            Assert.Equal(new[]
            {
                "thumbnail 0 49x64", "thumbnail 0 99x128", "snapshots", "finished 0",
                "thumbnail 1 64x45", "thumbnail 1 128x90", "snapshots", "finished 1", "complete"
            }, Thumbnails(analyzer, 2, new[] { 64, 128 }));
            // Entries 6 to 8 are the third page's events when all pages are drawn.
            Assert.Equal(new[] { "thumbnail 2 45x64", "snapshots", "finished 2" }, Thumbnails(analyzer, 0, new[] { 64 }).GetRange(6, 3));
        }

        [Theory]
        [InlineData("missing.pdf", AnalysisError.FileNotFound)]
        [InlineData("unknown.bin", AnalysisError.FileFormatUnknown)]
        public void AFileThatCannotBeAnalysedReportsOnlyItsError(string name, AnalysisError error)
        {
            var (analyzer, events) = Analyze(Data(name));
            Assert.Equal(new[] { "error " + error }, events);
            // A failed analysis leaves no document data, so a later thumbnail request fails at
            // once.
            Assert.Null(analyzer.GetDocumentData());
            Assert.Equal(new[] { "error Failed" }, Thumbnails(analyzer, 0, new[] { 64 }));
        }

        [Fact]
        public void CancelFromACallbackEndsAnalysisAndThumbnailsWithCanceled()
        {
            // Replacing OnPageEnd means no "end" lines are recorded; the cancel during the first
            // page end stops the run before the ticket.
            var (analyzer, events) = Analyze(Data("sample.pdf"), (a, callback) => callback.OnPageEnd = i => a.Cancel());
            Assert.Equal(new[] { "name sample.pdf", "format PDF", "pages 3", "error Canceled" }, events);
            Assert.Null(analyzer.GetDocumentData());

            // A cancel while nothing runs is dropped.
            (analyzer, _) = Analyze(Data("sample.pdf"), (a, callback) => a.Cancel());
            Assert.Equal(new[] { "thumbnail 0 49x64", "error Canceled" }, Thumbnails(analyzer, 0, new[] { 64, 128 }, callback =>
            {
                ThumbnailCompleteCallback record = callback.OnThumbnailComplete;
                // The wrapped handler still records the thumbnail and then cancels, so only the
                // first size of the first page appears.
                callback.OnThumbnailComplete = (i, w, h) => { record(i, w, h); analyzer.Cancel(); };
            }));
        }
    }
}
