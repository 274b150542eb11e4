namespace IXVEVO.Interop {
/// <summary>
/// Managed notice of the printer's status, activity and severity, after conversion.
/// </summary>
public delegate void OnDeviceStatusChangeCallback(PrinterDeviceStatus status, PrinterDeviceActivity activity, PrinterDeviceSeverity severity);
}
