namespace IXVEVO.Interop {
/// <summary>
/// One thumbnail of the page of this zero-based index is made, of this size in pixels.
/// </summary>
public delegate void ThumbnailCompleteCallback(int pageIndex, int width, int height);
}
