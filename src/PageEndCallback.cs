namespace IXVEVO.Interop {
/// <summary>
/// Analysis of the page of this zero-based index has ended.
/// </summary>
public delegate void PageEndCallback(int pageIndex);
}
