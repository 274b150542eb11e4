namespace IXVEVO.Interop {
/// <summary>
/// Snapshots of a page's thumbnails are available.
/// </summary>
public delegate void ThumbnailSnapshotsAvailableCallback();
}
