namespace IXVEVO.Interop {
/// <summary>
/// Thumbnail creation has completed.
/// </summary>
public delegate void ThumbnailCreationCompleteCallback();
}
