/*
 * Passes native alert notifications on to a managed callback. The constructor fills an unmanaged
 * holder with a function pointer to AlertSystemMarshall, which converts the severity and alert
 * word and calls the caller's delegate. A GC handle keeps the marshalling delegate alive while
 * native code may call it, and FreeMarshallHandle and FreeHolder release that handle and the
 * holder memory.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;

    public partial class AlertSystemCallbackManaged
    {
        /// <summary>
        /// Allocated when the field is initialised, before the constructor body runs, in memory a
        /// garbage collection does not move.
        /// </summary>
        internal unsafe AlertSystemCallbackII* nativeCallbackUM = (AlertSystemCallbackII*)Marshal.AllocHGlobal(sizeof(AlertSystemCallbackII));

        internal OnAlertSystemChangeCallback onAlertSystemChangeCallback;

        internal GCHandle onAlertSystemMarshallGCHandle;

        /// <summary>
        /// Tells the callback each change of the printer's alerts, once the connection has it.
        /// </summary>
        public unsafe AlertSystemCallbackManaged(OnAlertSystemChangeCallback callback)
        {
            this.onAlertSystemChangeCallback = callback;
            AlertSystemMarshallCallback marshall = this.AlertSystemMarshall;
            // Without this handle the local delegate could be collected, leaving the native side a
            // pointer to a freed thunk.
            this.onAlertSystemMarshallGCHandle = GCHandle.Alloc(marshall);
            *this.nativeCallbackUM = new AlertSystemCallbackII();
            *(IntPtr*)((byte*)this.nativeCallbackUM + 8) = Marshal.GetFunctionPointerForDelegate(marshall);
        }

        /// <summary>
        /// For example, a severity of 2 becomes Error, while 5 or -1 becomes Unknown.
        /// </summary>
        internal void AlertSystemMarshall(int severity, ulong alerts)
        {
            // Info, Warning and Error keep their numbers; any other native value is Unknown.
            AlertSeverity cSharpSeverity = severity >= (int)AlertSeverity.Info && severity <= (int)AlertSeverity.Error
                ? (AlertSeverity)severity : AlertSeverity.Unknown;
            this.onAlertSystemChangeCallback(cSharpSeverity, NativeModule.GetPrintAlerts(alerts));
        }

        private void FreeMarshallHandle()
        {
            // The IsAllocated check makes a second call do nothing.
            if (this.onAlertSystemMarshallGCHandle.IsAllocated)
            {
                this.onAlertSystemMarshallGCHandle.Free();
            }
        }

        private unsafe void FreeHolder()
        {
            Marshal.FreeHGlobal((IntPtr)this.nativeCallbackUM);
            // Clearing the pointer makes a repeated FreeHolder pass zero, which FreeHGlobal
            // ignores.
            this.nativeCallbackUM = null;
        }
    }
}
