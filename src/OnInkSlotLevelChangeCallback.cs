namespace IXVEVO.Interop {
/// <summary>
/// Managed notice that the ink level (percent) of slot slotIndex of ink group groupIndex changed.
/// </summary>
public delegate void OnInkSlotLevelChangeCallback(int groupIndex, int slotIndex, int level);
}
