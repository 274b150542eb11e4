namespace IXVEVO.Interop {
/// <summary>
/// The number of pages analysis found.
/// </summary>
public delegate void SetPageCountCallback(int pageCount);
}
