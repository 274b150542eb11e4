/*
 * Wraps a native analysis callback structure by copying it into this object's storage, returning
 * the address of that copy, and releasing it on Dispose or on finalization.
 */
using System;

namespace IXVEVO.Interop
{
    public unsafe interface IAnalysisCallbackManaged : IDisposable
    {
        AnalysisCallbackII* RetrieveCallbackUM();
    }

    public partial class AnalysisCallbackManaged : IAnalysisCallbackManaged
    {
        public unsafe AnalysisCallbackManaged(AnalysisCallbackII *callbackUM)
        {
            *nativeCallbackUM = *callbackUM;
        }

        ~AnalysisCallbackManaged()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// The disposing flag is not checked here, so explicit disposal and finalization do the
        /// same work.
        /// </summary>
        void Dispose( bool disposing )
        {
            FreeHolder();
        }

        /// <summary>
        /// Returns the address of the copy this object holds in unmanaged memory.
        /// </summary>
        public unsafe AnalysisCallbackII* RetrieveCallbackUM()
        {
            return nativeCallbackUM;
        }
    }
}
