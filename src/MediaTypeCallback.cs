namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using JobTicket;

    /// <summary>
    /// Wraps a native media-type callback and the GCHandle that keeps the managed delegate alive
    /// for native code.
    /// </summary>
    public class MediaTypeCallback : IMediaTypeCallbackManaged
    {
        internal unsafe MediaTypesCallbackII* m_mediaTypeCallbackUM;
        internal OnMediaTypeStatusChangeCallback onMediaTypeStatusChangeCallback;
        internal GCHandle onInputDeviceMarshallGCHandle;
        public virtual unsafe MediaTypesCallbackII* RetrieveCallbackUM()
        {
            return m_mediaTypeCallbackUM;
        }

        private void DisposeManaged()
        {
            onInputDeviceMarshallGCHandle.Free();
        }

        /// <summary>
        /// Freeing the handle twice throws, so Dispose must be called only once.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                onInputDeviceMarshallGCHandle.Free();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
