namespace IXVEVO.Interop
{
    // Interim, until the job ticket's own files (IPrintingJobTicket.cs, PrintingJobTicket.cs) are in
    // the build: the two names AnalysisCallback needs. The project drops this file once
    // PrintingJobTicket.cs exists.
    public interface IPrintingJobTicket : System.IDisposable
    {
        unsafe void AssignJobTicketUM(JobTicket.IJobTicket* jobTicket);
    }

    public class PrintingJobTicket : IPrintingJobTicket
    {
        public unsafe void AssignJobTicketUM(JobTicket.IJobTicket* jobTicket)
        {
        }

        public void Dispose()
        {
        }
    }
}
