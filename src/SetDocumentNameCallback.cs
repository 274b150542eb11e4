namespace IXVEVO.Interop {
/// <summary>
/// The analysed document's name, as the engine reports it.
/// </summary>
public delegate void SetDocumentNameCallback(string documentName);
}
