namespace IXVEVO.Interop {
/// <summary>
/// Managed notice that the ink level (percent) of ink group groupIndex changed.
/// </summary>
public delegate void OnInkGroupSlotLevelChangeCallback(int groupIndex, int level);
}
