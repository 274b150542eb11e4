/*
 * Exposes the native identification callback holder to PrinterMN, which registers it with the
 * printer's identification; the managed delegate and a GCHandle are kept in fields next to it.
 * Dispose(true) runs DisposeManaged.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Windows.Interop;

    using System.Runtime.InteropServices;

    public partial class PrinterIdentificationCallback : IPrinterIdentificationCallbackManaged
    {
        internal unsafe PrinterIdentificationCallbackII *m_printerIdentificationCallbackUM;

        internal OnPrinterIdentificationChangeCallback onPrinterIdentificationChangeCallback;

        internal GCHandle onPrinterIdentificationMarshallGCHandle;

        public virtual unsafe PrinterIdentificationCallbackII* RetrieveCallbackUM()
        {
            return this.m_printerIdentificationCallbackUM;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if(disposing)
            {
                this.DisposeManaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
