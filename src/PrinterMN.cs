namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using JobTicket;

    /// <summary>
    /// Managed view of a native printer, with its identification and LAN disconnection flag.
    /// </summary>
    public class PrinterMN : IDisposable
    {
        internal unsafe IIdentification *m_identification;

        internal unsafe IPrinter.Printer *m_device;

        internal bool m_LanDisconnected;

        internal IPrinterIdentificationCallbackManaged m_printerIdentificationCallback;

        private void DisposeManaged()
        {
        }

        /// <summary>
        /// Set and read by callers only; nothing here updates it from the device.
        /// </summary>
        public virtual bool Disconnected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_LanDisconnected;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_LanDisconnected = value;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
