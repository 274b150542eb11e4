using System;
using System.Windows;

namespace IXVEVO.Interop.Example
{
    internal static class JobTickets
    {
        private static IPrintingJobTicket s_received;

        /// <summary>
        /// For the analysis' job ticket callback: its wrapper is disposed when the callback returns,
        /// so this takes the native ticket over into a ticket of our own.
        /// </summary>
        internal static unsafe void Keep(IPrintingJobTicket jobTicket)
        {
            var ticket = new PrintingJobTicket();
            ticket.AssignJobTicketUM(jobTicket.RetrieveJobTicketUM());
            s_received = ticket;
        }

        /// <summary>
        /// Lays the analysed document's first page and a watermark onto a surface of the job ticket
        /// the analysis handed over, sets a few job, print and RIP settings, and prints them back.
        /// </summary>
        internal static IPrintingJobTicket Run()
        {
            IPrintingJobTicket ticket = s_received;
            if (ticket == null)
            {
                Console.WriteLine("No job ticket");
                return null;
            }
            IJobSettingsManaged job = ticket.GetSettings();
            job.SetJobName("Example job");
            Console.WriteLine("Copies -1: " + job.SetJobCopies(-1) + ", 2: " + job.SetJobCopies(2) + ", 2 again: " + job.SetJobCopies(2));

            IPrintTicketManaged print = ticket.AddPrintProcess();
            print.GetSettings().SetPrinterIPAddress("fake://demo");
            ISurfaceTicketManaged surface = ticket.AddSurface();
            ILinkTicketManaged link = ticket.AddLink(ticket.GetPage(ticket.GetDocument(0), 0), surface);
            IWatermarkTicketManaged watermark = ticket.AddWatermark();
            watermark.Settings.SetText("DRAFT");
            ticket.AddMarkLink(watermark, surface);

            ISurfacePrintSettingsManaged media = ticket.GetPrintSettings(surface);
            media.SetPrintQuality(PrintQuality.Best);
            media.SetMediaDestination("stacker");
            ticket.GetRipSettings(surface).SetRenderingResolution(RenderingResolution.Res600);
            ticket.GetRipSettings(link).SetContentsRotation(Rotation.Rot90);

            Console.WriteLine("Job ticket {0}: job \"{1}\", {2} copies, page {3} of {4} on surface 1 with watermark \"{5}\"",
                ticket.Uuid, job.GetJobName(), job.JobCopies, link.PageIndex, link.RetrieveDocument().RetrieveDocumentPath(),
                ticket.GetMarkLink(surface, 0).Watermark.Settings.Text);
            Console.WriteLine("Surface 1: {0} quality, to {1}, {2}, page rotated {3}; printer {4}",
                media.GetPrintQuality(), media.GetMediaDestination(), ticket.GetRipSettings(surface).GetRenderingResolution(),
                ticket.GetRipSettings(link).GetContentsRotation(), print.GetSettings().GetPrinterIPAddress());
            return ticket;
        }
    }
}
