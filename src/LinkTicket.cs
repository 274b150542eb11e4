namespace IXVEVO.Interop
{
    /// <summary>
    /// Link ticket: a page of a document, or a watermark (mark link), placed on a surface.
    /// </summary>
    public partial class LinkTicket
    {
        /// <summary>
        /// Wraps a native link ticket; null for none.
        /// </summary>
        internal static unsafe LinkTicket FromUM(JobTicket.ILinkTicket* linkTicketUM)
        {
            if (linkTicketUM == null)
            {
                return null;
            }
            LinkTicket linkTicket = new LinkTicket();
            linkTicket.AssignLinkTicketUM(linkTicketUM);
            return linkTicket;
        }

        /// <summary>
        /// Null for a mark link.
        /// </summary>
        public unsafe IDocumentTicketManaged RetrieveDocument()
        {
            return DocumentTicket.FromUM(m_linkTicketUM->GetDocument());
        }

        /// <summary>
        /// -1 for a mark link.
        /// </summary>
        public unsafe int PageIndex
        {
            get { return m_linkTicketUM->GetPageIndex(); }
        }

        /// <summary>
        /// The watermark a mark link places; null for a page link.
        /// </summary>
        public unsafe IWatermarkTicketManaged Watermark
        {
            get { return WatermarkTicket.FromUM(m_linkTicketUM->GetWatermark()); }
        }
    }
}
