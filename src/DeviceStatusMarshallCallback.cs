using System.Runtime.InteropServices;
namespace IXVEVO.Interop {
/// <summary>
/// Cdecl delegate taking the native status, activity, severity and user-reported category before conversion.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void DeviceStatusMarshallCallback(PrinterInterface.IDeviceStatusTypes.StatusType.enum_name status, PrinterInterface.IDeviceStatusTypes.ActivityName.enum_name activity, PrinterInterface.IDeviceStatusTypes.StatusSeverity.enum_name severity, PrinterInterface.IDeviceStatusTypes.LegacyUserReportedCategory.enum_name category);
}
