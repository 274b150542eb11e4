namespace IXVEVO.Interop {
/// <summary>
/// Managed notice that one surface of the job, by its index in the ticket, reached a new status.
/// </summary>
public delegate void SurfaceStatusChangedCallback(int surfaceIndex, SurfaceStatus status);
}
