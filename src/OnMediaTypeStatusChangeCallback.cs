namespace IXVEVO.Interop {
/// <summary>
/// Managed notice that the printer's media types or categories changed; MediaTypesMN reads them anew.
/// </summary>
public delegate void OnMediaTypeStatusChangeCallback();
}
