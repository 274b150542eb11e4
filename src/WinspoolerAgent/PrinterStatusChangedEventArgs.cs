/*
 * Event data with a print queue's status before and after a change; each PrintQueueStatus value
 * may combine several flags.
 */
namespace IXVEVO.Interop.WinspoolerAgent {
using System.Printing;


    public class PrinterStatusChangedEventArgs : System.EventArgs {
   public PrintQueueStatus OriginalStatus;

   public PrintQueueStatus NewStatus;

    public PrinterStatusChangedEventArgs(PrintQueueStatus originalStatus,PrintQueueStatus newStatus)
      {
        this.OriginalStatus = originalStatus;         this.NewStatus = newStatus;     }
}
}
