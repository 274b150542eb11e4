namespace IXVEVO.Interop {
/// <summary>
/// The page of this zero-based index could not be analysed as it stands.
/// </summary>
public delegate void PageNotSupportedCallback(int pageIndex);
}
