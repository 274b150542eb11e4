using System;
using System.Windows;
using Xunit;

namespace IXVEVO.Interop.Tests
{
    public class JobTicketTests
    {
        /// <summary>
        /// A job ticket as the analysis hands it over: one analysed two-page document.
        /// </summary>
        internal static unsafe PrintingJobTicket AnalysedTicket(string path = "/docs/plan.pdf")
        {
            JobTicket.IJobTicket* ticketUM = JobTicket.IJobTicket.Create();
            ticketUM->AddAnalysedDocument(null, path, new[] { 595.0, 842.0 }, new[] { 842.0, 595.0 });
            var ticket = new PrintingJobTicket();
            ticket.AssignJobTicketUM(ticketUM);
            return ticket;
        }

        [Fact]
        public void JobTicketPlacesPagesAndWatermarksOnSurfaces()
        {
            var ticket = AnalysedTicket();
            IDocumentTicketManaged document = ticket.GetDocument(0);
            ISurfaceTicketManaged surface = ticket.AddSurface();
            ILinkTicketManaged link = ticket.AddLink(ticket.GetPage(document, 1), surface);
            IWatermarkTicketManaged watermark = ticket.AddWatermark();
            ticket.AddMarkLink(watermark, surface);
            ticket.Uuid = "job-1";

            Assert.Equal(1, ticket.NumberOfDocuments());
            Assert.Equal("/docs/plan.pdf", link.RetrieveDocument().RetrieveDocumentPath());
            Assert.Equal(1, link.PageIndex);
            Assert.Equal(0, surface.RetrieveDocumentIndex());
            Assert.Equal(1, ticket.NumberOfWatermarks);
            Assert.Equal(1, ticket.GetNumberOfMarkLinks(surface));
            Assert.NotNull(ticket.GetMarkLink(surface, 0).Watermark);
            Assert.Equal("job-1", ticket.Uuid);
        }
    }
}
