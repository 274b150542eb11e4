/*
 * Managed progress delegate with int page and copy counts.
 */
namespace IXVEVO.Interop {
public delegate void JobProgressChangedCallback(SurfaceStatus status, PrintAlerts alerts, double progress, double remainingTime, int lastPagePrinted, int lastCopyPrinted);
}
