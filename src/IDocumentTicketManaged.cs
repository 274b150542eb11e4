using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Managed view of a native document ticket. Holds the native pointer set by
    /// AssignDocumentTicketUM.
    /// </summary>
    public interface IDocumentTicketManaged : IDisposable
    {
        /// <summary>
        /// Retrieves the analyzer of the document.
        /// </summary>
        IAnalyzerManaged GetDocumentAnalyzer();

        /// <summary>
        /// Sets the native DocumentTicket assigned to this managed member.
        /// </summary>
        unsafe void AssignDocumentTicketUM(JobTicket.IDocumentTicket* documentTicketUM);

        /// <summary>
        /// Retrieves the native DocumentTicket assigned to this managed member.
        /// </summary>
        unsafe JobTicket.IDocumentTicket* RetrieveDocumentTicketUM();

        /// <summary>
        /// File path of the document.
        /// </summary>
        string RetrieveDocumentPath();

        /// <summary>
        /// Position of this document within its job.
        /// </summary>
        int DocumentIndex
        {
            get;
        }
    }
}
