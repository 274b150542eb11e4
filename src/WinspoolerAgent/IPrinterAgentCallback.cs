namespace IXVEVO.Interop.WinspoolerAgent {
using System.Printing;


    /// <summary>
    /// Interop callback of a spooler printer: told of each real change of its status and name.
    /// </summary>
    public interface IPrinterAgentCallback {
    void OnStatusChanged(PrintQueueStatus status);

    void OnNameChanged(string name);
}
}
