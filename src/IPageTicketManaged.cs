using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Managed view of a native page ticket; it only exchanges the native pointer.
    /// </summary>
    public interface IPageTicketManaged : IDisposable
    {
        /// <summary>
        /// Sets the native PageTicket assigned to this managed member.
        /// </summary>
        unsafe void AssignPageTicketUM(JobTicket.IPageTicket* pageTicketUM);

        /// <summary>
        /// Retrieves the native PageTicket assigned to this managed member.
        /// </summary>
        unsafe JobTicket.IPageTicket* RetrievePageTicketUM();
    }
}
