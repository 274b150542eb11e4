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
            Printer.Run();
            IAnalyzerManaged analyzer = Analysis.Run(args.Length > 0 ? args[0] : "data/sample.pdf");
            IPrintingJobTicket jobTicket = JobTickets.Run();
            SpoolerPrinter.Run();
            Layout.Run();
            return 0;
        }
    }
}
