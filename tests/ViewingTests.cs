/*
 * OpenSample analyses sample.pdf, initialises the DocumentViewerManager and creates a
 * DocumentViewer, from which page viewers and box viewers are made by page index or PageData. Box
 * viewers draw into a VideoBuffer filled with a background colour. Tests read pixels back to check
 * where the white page lands, how each pixel format stores colour, how Cancel and Abort affect
 * later draws, and how preview settings pass between box viewers. The AnalysisManager collection
 * keeps xUnit from running these tests in parallel with others in that collection.
 */
using System.Windows;
using Xunit;

namespace IXVEVO.Interop.Tests
{
    [Collection("AnalysisManager")]
    public class ViewingTests
    {
        /// <summary>
        /// Both are 32-bit values with alpha in the top byte; any probed pixel shows whether the
        /// page covered it.
        /// </summary>
        const uint White = 0xFFFFFFFF, Background = 0xFF336699;

        /// <summary>A viewer on the analysed sample.pdf (612 x 792, 842 x 595 turned, 420 x 595 points).</summary>
        static DocumentViewer OpenSample(out IDocumentDataManaged document)
        {
            // Item1 of the Analyze result supplies the document data, and the manager is
            // initialised before a viewer is created from it.
            document = AnalysisTests.Analyze(AnalysisTests.Data("sample.pdf")).Item1.GetDocumentData();
            DocumentViewerManager.InitDocumentViewerManager();
            return DocumentViewerManager.CreateDocumentViewer(document);
        }

        [Fact]
        public void APageOfAnAnalysedDocumentIsDrawnWhiteOverTheBackground()
        {
            DocumentViewer viewer = OpenSample(out IDocumentDataManaged document);
            // Index 1 is the second, turned 842 x 595 page, which GetPageIndex reports back.
            Assert.Equal(ViewerResultMN.ViewerNoError.Code, viewer.CreatePageViewer((PageData)document.GetPageByIndex(1)).Code);
            Assert.Equal(1, viewer.PageViewerMN.GetPageIndex());
            IBoxViewerManaged box = viewer.PageViewerMN.CreateBoxViewer(false);
            using (var buffer = new VideoBuffer(100, 50, PixelFormatMN.ColorBlueGreenRedA32, Background))
            {
                // 842 x 595 page in a 1000 x 1000 rect from (-100, 0): page columns 10..93, rows 0..29.
                ViewerResultMN result = box.Draw(buffer, new Rect(-100, 0, 1000, 1000));
                Assert.Equal((0, "No error"), (result.Code, result.Description));
                Assert.Empty(result.NonVisibleLayers);
                // The probes straddle each edge. The rect maps 1000 units onto 100 columns and 50
                // rows, so x scales by 0.1 and y by 0.05. The page starts 100 units in at column
                // 10 and ends near 10 + 84.2, so column 93 is the last covered; 595 x 0.05 = 29.75
                // covers rows 0..29.
                Assert.Equal(new[] { Background, White, White, Background, White, Background },
                    new[] { buffer.GetPixel(9, 0), buffer.GetPixel(10, 0), buffer.GetPixel(93, 29), buffer.GetPixel(94, 29), buffer.GetPixel(50, 29), buffer.GetPixel(50, 30) });
            }
            // Teardown reverses setup: the viewer leaves the manager, is disposed, and the manager
            // is terminated last.
            DocumentViewerManager.DeleteDocumentViewer(viewer);
            viewer.Dispose();
            DocumentViewerManager.Terminate();
        }

        [Fact]
        public void APageIndexOutOfTheDocumentMakesNoViewerAndAnswersViewerFailed()
        {
            DocumentViewer viewer = OpenSample(out _);
            // The sample has pages 0 to 2, so index 3 is out of range and no page viewer is kept.
            Assert.Equal(ViewerResultMN.ViewerFailed.Code, viewer.CreatePageViewer(3).Code);
            Assert.Null(viewer.PageViewerMN);
            // A box viewer for the same index fails the same way and leaves BoxViewerMN null.
            Assert.Equal("Viewer failed", viewer.CreateBoxViewer(3, false).Description);
            Assert.Null(viewer.BoxViewerMN);
            viewer.Dispose();
        }

        [Fact]
        public void EachPixelFormatReadsBackWhatWasDrawn()
        {
            DocumentViewer viewer = OpenSample(out IDocumentDataManaged document);
            // Page 2 is 420 x 595. An 840-wide rect over a 2 x 1 buffer gives each pixel 420
            // units, so pixel 0 is page and pixel 1 lies past it.
            viewer.CreateBoxViewer((PageData)document.GetPageByIndex(2), false);
            foreach (PixelFormatMN format in new[] { PixelFormatMN.ColorARedGreenBlue32, PixelFormatMN.ColorRedGreenBlue32, PixelFormatMN.ColorRedGreenBlue24,
                PixelFormatMN.ColorBlueGreenRedA32, PixelFormatMN.ColorBlueGreenRed32, PixelFormatMN.ColorBlueGreenRed24, PixelFormatMN.ColorGA8 })
            {
                // The fill carries alpha 0x80, so the read-back shows whether a format keeps
                // alpha.
                using (var buffer = new VideoBuffer(2, 1, format, 0x80336699))
                {
                    Assert.Equal(0, viewer.BoxViewerMN.Draw(buffer, new Rect(0, 0, 840, 10)).Code);
                    // Only these three formats keep the fill's alpha; the others read it back as
                    // opaque 0xFF.
                    bool alpha = format == PixelFormatMN.ColorARedGreenBlue32 || format == PixelFormatMN.ColorBlueGreenRedA32 || format == PixelFormatMN.ColorGA8;
                    // ColorGA8 reads back gray, the same byte in each colour channel, with the
                    // fill's alpha.
                    uint background = format == PixelFormatMN.ColorGA8 ? 0x805D5D5D : 0x336699 | (alpha ? 0x80000000 : 0xFF000000);
                    Assert.Equal((White, background), (buffer.GetPixel(0, 0), buffer.GetPixel(1, 0)));
                }
            }
            // This buffer is built without a fill colour, and its invalid format makes Draw fail.
            using (var invalid = new VideoBuffer(2, 1, PixelFormatMN.ColorInvalid))
            {
                Assert.Equal(ViewerResultMN.ViewerFailed.Code, viewer.BoxViewerMN.Draw(invalid, new Rect(0, 0, 840, 10)).Code);
            }
            viewer.Dispose();
        }

        [Fact]
        public void CancelEndsTheNextDrawAndAbortEveryDraw()
        {
            DocumentViewer viewer = OpenSample(out _);
            viewer.CreateBoxViewer(0, false);
            IBoxViewerManaged box = viewer.BoxViewerMN;
            using (var buffer = new VideoBuffer(4, 4, PixelFormatMN.ColorRedGreenBlue24))
            {
                // Cancel acts once: the next Draw answers ViewerCanceled, and the one after draws
                // normally.
                box.Cancel();
                Assert.Equal(ViewerResultMN.ViewerCanceled.Code, box.Draw(buffer, new Rect(0, 0, 612, 792)).Code);
                Assert.Equal(ViewerResultMN.ViewerNoError.Code, box.Draw(buffer, new Rect(0, 0, 612, 792)).Code);
                // Abort lasts: every later Draw answers ViewerCanceled.
                box.Abort();
                Assert.Equal(ViewerResultMN.ViewerCanceled.Code, box.Draw(buffer, new Rect(0, 0, 612, 792)).Code);
                Assert.Equal(ViewerResultMN.ViewerCanceled.Code, box.Draw(buffer, new Rect(0, 0, 612, 792)).Code);
            }
            viewer.Dispose();
        }

        [Fact]
        public void PreviewSettingsAreKeptByTheBoxViewerAndCopiedToAnother()
        {
            DocumentViewer viewer = OpenSample(out _);
            viewer.CreateBoxViewer(0, false);
            // A new box viewer starts with no render mode defined, and setting the same mode twice
            // answers NoChange the second time.
            IPreviewSettingsManaged settings = viewer.BoxViewerMN.Settings;
            Assert.False(settings.IsRenderModeDefined());
            Assert.Equal(SettingResult.Ok, settings.SetRenderMode(RenderMode.TrueGrayscale));
            Assert.Equal(SettingResult.NoChange, settings.SetRenderMode(RenderMode.TrueGrayscale));
            Assert.Equal(SettingResult.Ok, settings.SetOutputColorSpace("Coated FOGRA39"));

            // This replaces BoxViewerMN with a viewer for page 1, while the first viewer's
            // settings stay reachable through the settings variable.
            viewer.CreateBoxViewer(1, false);
            IBoxViewerManaged other = viewer.BoxViewerMN;
            Assert.False(other.Settings.IsOutputColorSpaceDefined());
            // Assigning carries the render mode, its defined flag and the output colour space over
            // to the other viewer.
            other.Settings = settings;
            Assert.Equal((RenderMode.TrueGrayscale, true, "Coated FOGRA39"),
                (other.Settings.GetRenderMode(), other.Settings.IsRenderModeDefined(), other.Settings.GetOutputColorSpace()));
            viewer.Dispose();
        }
    }
}
