using System;
using System.Windows.Threading;
using System.Diagnostics.CodeAnalysis;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Functor class that transfers the work from the callback thread to the UI thread.
    /// </summary>
    partial class DeviceStatusCallbackManaged : IDeviceStatusCallbackManaged
    {
        /// <summary>
        /// Starts from a default-initialized native structure.
        /// </summary>
        public unsafe DeviceStatusCallbackManaged()
        {
            *nativeCallbackUM = new DeviceStatusCallbackII();
        }

        /// <summary>
        /// Copies the given status structure by value.
        /// </summary>
        public unsafe DeviceStatusCallbackManaged(DeviceStatusCallbackII* callbackUM)
        {
            *nativeCallbackUM = *callbackUM;
        }

        ~DeviceStatusCallbackManaged()
        {
            // Finalizer path; it must not touch other managed objects.
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            // Keeps the finalizer from running after Dispose.
            GC.SuppressFinalize( this );
        }

        void Dispose( bool disposing )
        {
            if( disposing )
            {
                FreeMarshallHandle();
            }
            FreeHolder();
        }

        /// <summary>
        /// Returns the address of the copy this object holds in unmanaged memory.
        /// </summary>
        public unsafe DeviceStatusCallbackII* RetrieveStatusCallbackUM()
        {
            return nativeCallbackUM;
        }
    }
}
