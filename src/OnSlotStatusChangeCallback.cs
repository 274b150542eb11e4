namespace IXVEVO.Interop {
/// <summary>
/// Managed notice that the status of slot slotIndex of ink group groupIndex changed.
/// </summary>
public delegate void OnSlotStatusChangeCallback(int groupIndex, int slotIndex, InkSupplyStatus status);
}
