namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A connection to the printer at an address. Device stays null when no printer answers there;
    /// the device is released with the connection.
    /// </summary>
    public class PrinterConnectionMN : IDisposable
    {
        internal unsafe IPrinter.Printer* m_device;

        internal String m_address;

        public unsafe PrinterConnectionMN(String address)
        {
            this.m_address = address;
            this.m_device = IPrinter.Printer.Connect(address);
        }

        public virtual unsafe IPrinter.Printer* Device
        {
            get { return this.m_device; }
        }

        public virtual String Address
        {
            get { return this.m_address; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsConnected()
        {
            return this.m_device != null;
        }

        /// <summary>
        /// The device tells the callback each change of its status, activity and severity.
        /// </summary>
        public virtual unsafe void AddDeviceStatusCallback(IDeviceStatusCallbackManaged callback)
        {
            this.m_device->AddDeviceStatusCallback(callback.RetrieveStatusCallbackUM());
        }

        /// <summary>
        /// The device tells the callback each change of its alerts.
        /// </summary>
        public virtual unsafe void AddAlertCallback(IAlertSystemCallbackManaged callback)
        {
            this.m_device->AddAlertCallback(callback.RetrieveCallbackUM());
        }

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing && this.m_device != null)
            {
                this.m_device->Release();
                this.m_device = null;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
