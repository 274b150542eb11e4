// Stand-in for the System.Printing assembly, which Mono does not have: it declares only the one
// type that IXVEVO.Interop uses, PrintQueueStatus, a set of flags for a print queue's state.
namespace System.Printing
{
    [Flags]
    public enum PrintQueueStatus
    {
        None = 0,
        Paused = 1,
        Error = 2,
        PendingDeletion = 4,
        PaperJam = 8,
        PaperOut = 16,
        Offline = 128,
        Busy = 512
    }
}
