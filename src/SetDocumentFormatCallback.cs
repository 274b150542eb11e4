namespace IXVEVO.Interop {
/// <summary>
/// The analysed document's format, as the engine names it (PDF, PostScript, TIFF, JPEG, PNG).
/// </summary>
public delegate void SetDocumentFormatCallback(string documentFormat);
}
