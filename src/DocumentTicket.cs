namespace IXVEVO.Interop
{
    /// <summary>
    /// Document ticket: the analyzer, path and index of a document of the job.
    /// </summary>
    public partial class DocumentTicket
    {
        /// <summary>
        /// Wraps a native document ticket; null for none.
        /// </summary>
        internal static unsafe DocumentTicket FromUM(JobTicket.IDocumentTicket* documentTicketUM)
        {
            if (documentTicketUM == null)
            {
                return null;
            }
            DocumentTicket documentTicket = new DocumentTicket();
            documentTicket.AssignDocumentTicketUM(documentTicketUM);
            return documentTicket;
        }

        /// <summary>
        /// The analyzer given to AddDocument; null for a document the ticket came with.
        /// </summary>
        public IAnalyzerManaged GetDocumentAnalyzer()
        {
            return m_analyzerMN;
        }

        public unsafe string RetrieveDocumentPath()
        {
            return m_documentTicketUM->GetPath();
        }

        public unsafe int DocumentIndex
        {
            get { return m_documentTicketUM->GetIndex(); }
        }
    }
}
