namespace IXVEVO.Interop {
/// <summary>
/// The job ticket analysis made for the document; valid only during the call.
/// </summary>
public delegate void SetJobTicketCallback(IPrintingJobTicket jobTicket);
}
