/*
 * Lists ink supply states with explicit values from 0 to 20, so a zero-initialized value reads as
 * Ok.
 */
namespace IXVEVO.Interop {
public enum InkSupplyStatus
{
  Ok=0,
  NotPresent=1,
  Empty=2,
  Error=3,
  LowLevel=4,
  Reseat=5,
  Unknown=6,
  VeryLowLevel=7,
  Expired=8,
  Wrong=9,
  WrongRegion=10,
  NonHP=11,
  Altered=12,
  WrongModel=13,
  Warning=14,
  SafeStop=15,
  ReplacementInserted=16,
  ReplacementChecking=17,
  Incompatible=18,
  ReplaceAction=19,
  Blocked=20
};
}
