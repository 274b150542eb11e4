namespace IXVEVO.Interop {
/// <summary>
/// Thumbnail creation stopped on this error.
/// </summary>
public delegate void ThumbnailErrorCallback(ThumbnailError error);
}
