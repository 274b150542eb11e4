/*
 * Carries device status changes from native code to a managed callback. The constructor wraps
 * DeviceStatusMarshall in a delegate and keeps that delegate alive with a GCHandle. It then writes
 * the delegate's function pointer into an unmanaged callback holder. When native code calls
 * through that pointer, the four native values are converted and passed on. FreeMarshallHandle and
 * FreeHolder release the handle and the holder.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using PrinterInterface;

    public partial class DeviceStatusCallbackManaged
    {
        /// <summary>
        /// Allocated in unmanaged memory when the object is created, so its address stays fixed;
        /// FreeHolder releases it.
        /// </summary>
        internal unsafe DeviceStatusCallbackII* nativeCallbackUM = (DeviceStatusCallbackII*)Marshal.AllocHGlobal(sizeof(DeviceStatusCallbackII));

        internal OnDeviceStatusChangeCallback onDeviceStatusChangeCallback;

        /// <summary>
        /// Native code holds only a function pointer, which does not keep the delegate alive; this
        /// handle does, until FreeMarshallHandle frees it.
        /// </summary>
        internal GCHandle onDeviceStatusMarshallGCHandle;

        /// <summary>
        /// Tells the callback each change of the printer's status, activity and severity, once the
        /// connection has it.
        /// </summary>
        public unsafe DeviceStatusCallbackManaged(OnDeviceStatusChangeCallback callback) : this()
        {
            this.onDeviceStatusChangeCallback = callback;
            // The delegate goes into a local so the same instance is both kept alive by the handle
            // and turned into the pointer.
            DeviceStatusMarshallCallback marshall = this.DeviceStatusMarshall;
            this.onDeviceStatusMarshallGCHandle = GCHandle.Alloc(marshall);
            *(IntPtr*)((byte*)this.nativeCallbackUM + 8) = Marshal.GetFunctionPointerForDelegate(marshall);
        }

        internal void DeviceStatusMarshall(IDeviceStatusTypes.StatusType.enum_name status,
            IDeviceStatusTypes.ActivityName.enum_name activity,
            IDeviceStatusTypes.StatusSeverity.enum_name severity,
            IDeviceStatusTypes.LegacyUserReportedCategory.enum_name category)
        {
            // A legacy top-level status carries its severity in the user-reported category.
            PrinterDeviceSeverity cSharpSeverity = status == IDeviceStatusTypes.StatusType.enum_name.LEGACYTOPLEVEL
                ? NativeModule.GetPrinterSeverityFromCategorySnapshot(category)
                : NativeModule.GetPrinterSeveritySnapshot(severity);
            // Status, activity and severity each go through a NativeModule snapshot converter
            // before the managed callback sees them.
            this.onDeviceStatusChangeCallback(NativeModule.GetPrinterStatusSnapshot(status),
                NativeModule.GetPrinterActivitySnapshot(activity), cSharpSeverity);
        }

        private void FreeMarshallHandle()
        {
            // Skips a handle that was never allocated, or one already freed through this field,
            // since Free clears the field's handle.
            if (this.onDeviceStatusMarshallGCHandle.IsAllocated)
            {
                this.onDeviceStatusMarshallGCHandle.Free();
            }
        }

        private unsafe void FreeHolder()
        {
            Marshal.FreeHGlobal((IntPtr)this.nativeCallbackUM);
            // Set to null after freeing so the field no longer points at released memory.
            this.nativeCallbackUM = null;
        }
    }
}
