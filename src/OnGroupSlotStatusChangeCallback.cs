namespace IXVEVO.Interop {
/// <summary>
/// Managed notice that the status of ink group groupIndex changed.
/// </summary>
public delegate void OnGroupSlotStatusChangeCallback(int groupIndex, InkSupplyStatus status);
}
