/*
 * Runs each example step in turn: analysis, viewing, job ticket, layout, print jobs, the demo
 * printer and the spooler printer. It returns 0 at the end, or 1 if analysis gave no document.
 */
using System;

namespace IXVEVO.Interop.Example
{
    /// <summary>
    /// What a calling printing application does with the library, in order.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine("IXVEVO.Interop example");
            // Without an argument, the sample path is analysed.
            IAnalyzerManaged analyzer = Analysis.Run(args.Length > 0 ? args[0] : "data/sample.pdf");
            if (analyzer == null)
            {
                return 1;
            }
            Viewing.Run(analyzer);
            IPrintingJobTicket jobTicket = JobTickets.Run();
            Layout.Run();
            PrintJobs.Run(jobTicket);
            Printer.Run();
            SpoolerPrinter.Run();
            return 0;
        }
    }
}
