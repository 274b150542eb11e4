namespace IXVEVO.Interop {
/// <summary>
/// Managed notice of the printer's identification, read anew after it changed.
/// </summary>
public delegate void OnPrinterIdentificationChangeCallback(PrinterIdentificationSingle identification);
}
