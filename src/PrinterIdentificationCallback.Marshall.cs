/*
 * Bridges a native printer identification notification to a managed delegate. The constructor
 * builds a small unmanaged holder whose pointer slot, placed after a zeroed 8-byte header, points
 * at a marshal delegate. Native code calling that pointer reaches PrinterIdentificationMarshall,
 * which converts the identification and calls the stored callback. A GCHandle keeps the delegate
 * alive, and DisposeManaged releases the handle and the holder.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;

    public partial class PrinterIdentificationCallback
    {
        /// <summary>
        /// Tells the callback the printer's new identification each time it changes, once a PrinterMN
        /// has it.
        /// </summary>
        public unsafe PrinterIdentificationCallback(OnPrinterIdentificationChangeCallback callback)
        {
            this.onPrinterIdentificationChangeCallback = callback;
            PrinterIdentificationMarshallCallback marshall = this.PrinterIdentificationMarshall;
            // Without this handle the marshal delegate could be collected while native code still
            // holds its function pointer.
            this.onPrinterIdentificationMarshallGCHandle = GCHandle.Alloc(marshall);
            this.m_printerIdentificationCallbackUM = (PrinterIdentificationCallbackII*)Marshal.AllocHGlobal(sizeof(PrinterIdentificationCallbackII));
            *(long*)this.m_printerIdentificationCallbackUM = 0;
            *(IntPtr*)((byte*)this.m_printerIdentificationCallbackUM + 8) = Marshal.GetFunctionPointerForDelegate(marshall);
        }

        internal unsafe void PrinterIdentificationMarshall(IIdentification* identificationUM)
        {
            this.onPrinterIdentificationChangeCallback(PrinterMN.ReadIdentification(identificationUM));
        }

        private unsafe void DisposeManaged()
        {
            if (this.onPrinterIdentificationMarshallGCHandle.IsAllocated)
            {
                this.onPrinterIdentificationMarshallGCHandle.Free();
            }
            // Setting the pointer to null lets a second call skip the free.
            if (this.m_printerIdentificationCallbackUM != null)
            {
                Marshal.FreeHGlobal((IntPtr)this.m_printerIdentificationCallbackUM);
                this.m_printerIdentificationCallbackUM = null;
            }
        }
    }
}
