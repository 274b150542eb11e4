/*
 * Tests the job ticket that analysis hands over: AnalysedTicket analyses the sample PDF and keeps
 * the ticket from the OnJobTicket callback, and each test then builds documents, surfaces, links,
 * watermarks and settings on it and reads them back through the ticket's lookups. The tests share
 * the analysis manager collection because every one of them starts an analysis.
 */
using System;
using System.Windows;
using Xunit;

namespace IXVEVO.Interop.Tests
{
    [Collection("AnalysisManager")]
    public class JobTicketTests
    {
        /// <summary>
        /// Analyses the sample PDF and keeps the job ticket it hands over (the callback's wrapper is
        /// disposed when the callback returns, so the listener takes the native ticket over).
        /// </summary>
        internal static unsafe (IAnalyzerManaged, IPrintingJobTicket) AnalysedTicket()
        {
            // Stays null if the analysis never calls OnJobTicket; the callback runs inside
            // Analyze, so the ticket is set by the time Analyze returns.
            PrintingJobTicket ticket = null;
            var (analyzer, _) = AnalysisTests.Analyze(AnalysisTests.Data("sample.pdf"), (a, callback) => callback.OnJobTicket = t =>
            {
                ticket = new PrintingJobTicket();
                ticket.AssignJobTicketUM(t.RetrieveJobTicketUM());
            });
            return (analyzer, ticket);
        }

        [Fact]
        public void JobTicketHoldsDocumentsSurfacesLinksAndWatermarks()
        {
            var (analyzer, ticket) = AnalysedTicket();
            // Adding the already analysed sample again makes it the ticket's second document.
            IDocumentTicketManaged again = ticket.AddDocument(analyzer);
            ISurfaceTicketManaged surface = ticket.AddSurface();
            ticket.AddLink(ticket.GetPage(again, 2), surface);
            ticket.AddMarkLink(ticket.AddWatermark(), surface);
            ticket.Uuid = "job-1";
            surface.SetSurfaceMargins(10, 10, 5, 0);
            surface.SetCropMarks(CropMarks.HpCutLines);

            Assert.Equal(2, ticket.NumberOfDocuments());
            Assert.Same(analyzer, again.GetDocumentAnalyzer());
            Assert.Equal(AnalysisTests.Data("sample.pdf"), ticket.GetDocument(0).RetrieveDocumentPath());
            ILinkTicketManaged link = ticket.AddRipProcess().GetLink(surface, 0);
            // The link points at page 2 of document 1, the one added again, and the surface
            // reports that same document index.
            Assert.Equal(new object[] { 1, 2, 1 }, new object[] { link.RetrieveDocument().DocumentIndex, link.PageIndex, surface.RetrieveDocumentIndex() });
            Assert.Equal(1, ticket.NumberOfWatermarks);
            Assert.Equal(1, ticket.GetNumberOfMarkLinks(surface));
            // A mark link carries a watermark instead of a document.
            Assert.Null(ticket.GetMarkLink(surface, 0).RetrieveDocument());
            Assert.NotNull(ticket.GetMarkLink(surface, 0).Watermark);
            Assert.Equal("job-1", ticket.Uuid);
            // The only surface added is index 0, so the RIP ticket reads back the margins and crop
            // marks set on it.
            ISurfaceTicketManaged read = ticket.GetRipTicket().GetSurface(0);
            Assert.Equal(CropMarks.HpCutLines, read.GetCropMarks());
            // Of the four margins set, the test reads back bottom 10, left 5 and right 0.
            Assert.Equal(new[] { 10.0, 5.0, 0.0 }, new[] { read.SurfaceMargins.BottomMargin, read.SurfaceMargins.LeftMargin, read.SurfaceMargins.RightMargin });
        }

        [Fact]
        public void LinksAndMarkLinksLandOnTheSurfaceGivenSecond()
        {
            var (_, ticket) = AnalysedTicket();
            ISurfaceTicketManaged first = ticket.AddSurface(), second = ticket.AddSurface();
            IWatermarkTicketManaged watermark = ticket.AddWatermark();
            ticket.AddLink(ticket.GetPage(ticket.GetDocument(0), 0), second);
            ticket.AddMarkLink(watermark, second);

            IRipTicketManaged rip = ticket.GetRipTicket();
            // Links count only on the surface they were added to; the first surface has none.
            Assert.Equal(new[] { 0, 1 }, new[] { rip.GetNumberOfLinks(first), rip.GetNumberOfLinks(second) });
            Assert.Equal(new[] { 0, 1 }, new[] { ticket.GetNumberOfMarkLinks(first), ticket.GetNumberOfMarkLinks(second) });
        }

        [Fact]
        public void LookupsOutsideTheTicketGiveNull()
        {
            var (_, ticket) = AnalysedTicket();
            Assert.Null(ticket.GetPrintSettings(0));
            Assert.Null(ticket.GetRipSettings(0, 0));
            // An analyzer that was created but never analysed cannot be added as a document, so
            // AddDocument gives null.
            using (var analyzer = AnalysisManager.CreateAnalyzer(AnalysisTests.Data("sample.pdf")))
                Assert.Null(ticket.AddDocument(analyzer));
        }

        [Fact]
        public void JobSettingsKeepWhatIsSet()
        {
            IJobSettingsManaged settings = AnalysedTicket().Item2.GetSettings();
            // A new ticket's job settings have no job name and no timestamp until they are set.
            Assert.False(settings.IsJobNameDefined());
            Assert.Null(settings.Timestamp);
            settings.SetJobName("Plans");
            settings.SetJobCopies(3);
            settings.SetJobCollate(true);
            settings.SetApplicationHostName("studio");
            settings.SetJobSource(JobSourceMN.Cloud);
            settings.SetTimestamp(new DateTime(2026, 12, 14, 9, 30, 15));
            settings.SetHoldForPreview(true);

            Assert.Equal("Plans", settings.GetJobName());
            Assert.Equal(3u, settings.JobCopies);
            Assert.True(settings.JobCollate && settings.HoldForPreview);
            Assert.Equal("studio", settings.HostName);
            Assert.Equal(JobSourceMN.Cloud, settings.JobSource);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 15), settings.Timestamp);
            // Setting the timestamp does not define the completion timestamp.
            Assert.False(settings.IsCompletionTimestampDefined());
        }

        [Fact]
        public void WatermarkSettingsKeepWhatIsSet()
        {
            var (_, ticket) = AnalysedTicket();
            IWatermarkSettingsManaged settings = ticket.AddWatermark().Settings;
            settings.SetType(WatermarkType.Text);
            settings.SetText("DRAFT");
            settings.SetFontName("Helvetica");
            settings.SetFontSize(48);
            settings.SetFontColor(200, 0, 30);
            settings.SetTransparency(0.25);
            settings.SetBoundingBox(new Rect(10, 20, 300, 100));

            // Reads through a second lookup of the watermark by index, so the values come from the
            // ticket, not from the wrapper used to set them.
            IWatermarkSettingsManaged read = ticket.GetWatermark(0).Settings;
            Assert.Equal(WatermarkType.Text, read.Type);
            Assert.Equal("DRAFT Helvetica 48", $"{read.Text} {read.FontName} {read.FontSize}");
            Assert.Equal(Tuple.Create((byte)200, (byte)0, (byte)30), read.FontColor);
            Assert.Equal(0.25, read.Transparency);
            Assert.Equal(new Rect(10, 20, 300, 100), read.BoundingBox);
            Assert.False(read.IsClippingPathDefined());
            // An unset clipping path reads as Rect.Empty.
            Assert.Equal(Rect.Empty, read.ClippingPath);
        }

        [Fact]
        public void SettersAnswerOkNoChangeWrongValueOrWrongKey()
        {
            var (_, ticket) = AnalysedTicket();
            IJobSettingsManaged settings = ticket.GetSettings();
            Assert.Equal(SettingResult.Ok, settings.SetJobCopies(2));
            // Setting the value the setting already holds answers NoChange rather than Ok.
            Assert.Equal(SettingResult.NoChange, settings.SetJobCopies(2));
            Assert.Equal(SettingResult.WrongValue, settings.SetJobCopies(-1));
            // The refused -1 leaves the earlier copies value of 2 in place.
            Assert.Equal(2u, settings.JobCopies);

            ISurfaceTicketManaged surface = ticket.AddSurface();
            ILinkTicketManaged page = ticket.AddLink(ticket.GetPage(ticket.GetDocument(0), 0), surface);
            ILinkTicketManaged mark = ticket.AddMarkLink(ticket.AddWatermark(), surface);
            // Watermark rotation is a setting of mark links only, so a page link's RIP settings
            // answer WrongKey.
            Assert.Equal(SettingResult.WrongKey, ticket.GetRipSettings(page).SetWatermarkRotation(45));
            Assert.Equal(SettingResult.Ok, ticket.GetRipSettings(mark).SetWatermarkRotation(45));
        }
    }
}
