namespace IXVEVO.Interop {
/// <summary>
/// Every thumbnail of the page of this zero-based index is made.
/// </summary>
public delegate void PageThumbnailsFinishedCallback(int pageIndex);
}
