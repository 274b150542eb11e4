namespace IXVEVO.Interop {
/// <summary>
/// Managed notice of the printer's alerts: their severity and the alert flags.
/// </summary>
public delegate void OnAlertSystemChangeCallback(AlertSeverity severity, PrintAlerts alerts);
}
