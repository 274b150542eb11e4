/*
 * Wraps a native alert-system callback structure. The constructor copies the caller's structure by
 * value into this object's own storage, RetrieveCallbackUM returns the address of that copy, and
 * Dispose or the finalizer releases it.
 */
using System;
using Viewing;
using IXVEVO.Interop;

namespace IXVEVO.Interop
{
    public unsafe interface IAlertSystemCallbackManaged : IDisposable
    {
        AlertSystemCallbackII* RetrieveCallbackUM();
    }

    public partial class AlertSystemCallbackManaged : IAlertSystemCallbackManaged
    {
        public unsafe AlertSystemCallbackManaged(AlertSystemCallbackII *callbackUM)
        {
            *nativeCallbackUM = *callbackUM;
        }

        ~AlertSystemCallbackManaged()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Only an explicit Dispose call frees the marshal handle. The finalizer path skips that
        /// step and only calls FreeHolder.
        /// </summary>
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
        public unsafe AlertSystemCallbackII* RetrieveCallbackUM()
        {
            return nativeCallbackUM;
        }
    }
}
