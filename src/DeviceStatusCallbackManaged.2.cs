namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using PrinterInterface;

    public partial class DeviceStatusCallbackManaged
    {
        internal DeviceStatusCallbackII nativeCallbackUM;

        internal OnDeviceStatusChangeCallback onDeviceStatusChangeCallback;

        internal GCHandle onDeviceStatusMarshallGCHandle;

        /// <summary>
        /// Tells the callback each change of the printer's status, activity and severity, once the
        /// connection has it.
        /// </summary>
        public unsafe DeviceStatusCallbackManaged(OnDeviceStatusChangeCallback callback) : this()
        {
            this.onDeviceStatusChangeCallback = callback;
            DeviceStatusMarshallCallback marshall = this.DeviceStatusMarshall;
            this.onDeviceStatusMarshallGCHandle = GCHandle.Alloc(marshall);
            fixed (DeviceStatusCallbackII* holder = &this.nativeCallbackUM)
            {
                *(IntPtr*)((byte*)holder + 8) = Marshal.GetFunctionPointerForDelegate(marshall);
            }
        }

        internal void DeviceStatusMarshall(IDeviceStatusTypes.StatusType.enum_name status,
            IDeviceStatusTypes.ActivityName.enum_name activity,
            IDeviceStatusTypes.StatusSeverity.enum_name severity,
            IDeviceStatusTypes.LegacyUserReportedCategory.enum_name category)
        {
            // A legacy top-level status carries its severity in the user-reported category.
            PrinterDeviceSeverity cSharpSeverity = status == IDeviceStatusTypes.StatusType.enum_name.LEGACYTOPLEVEL
                ? Module1.GetPrinterSeverityFromCategorySnapshot(category)
                : Module1.GetPrinterSeveritySnapshot(severity);
            this.onDeviceStatusChangeCallback(Module1.GetPrinterStatusSnapshot(status),
                Module1.GetPrinterActivitySnapshot(activity), cSharpSeverity);
        }

        private void FreeMarshallHandle()
        {
            if (this.onDeviceStatusMarshallGCHandle.IsAllocated)
            {
                this.onDeviceStatusMarshallGCHandle.Free();
            }
        }
    }
}
