/*
 * Event data carrying a printer's name before and after a change, in two public fields.
 */
namespace IXVEVO.Interop.WinspoolerAgent {

    public class PrinterNameChangedEventArgs : System.EventArgs {
   public string OriginalName;

   public string NewName;

    public PrinterNameChangedEventArgs(string originalName,string newName)
      {
        this.OriginalName = originalName;         this.NewName = newName;     }
}
}
