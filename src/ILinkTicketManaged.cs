using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Managed view of a native link ticket, which ties a page of a document to its placement.
    /// </summary>
    public interface ILinkTicketManaged : IDisposable
    {
        /// <summary>
        /// Sets the native LinkTicket assigned to this managed member.
        /// </summary>
        unsafe void AssignLinkTicketUM(JobTicket.ILinkTicket* linkTicketUM);

        /// <summary>
        /// Retrieves the native LinkTicket assigned to this managed member.
        /// </summary>
        unsafe JobTicket.ILinkTicket* RetrieveLinkTicketUM();

        /// <summary>
        /// Document that this link belongs to.
        /// </summary>
        IDocumentTicketManaged RetrieveDocument();

        /// <summary>
        /// Index of the linked page within that document.
        /// </summary>
        int PageIndex
        {
            get;
        }

        /// <summary>
        /// Watermark settings for this link.
        /// </summary>
        IWatermarkTicketManaged Watermark
        {
            get;
        }
    }
}
