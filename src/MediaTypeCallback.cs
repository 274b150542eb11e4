/*
 * Bridges a managed callback with no arguments to native code. The constructor builds a holder on
 * the native heap that carries a function pointer to MediaTypesMarshall, and MediaTypesMarshall
 * forwards each call to the given delegate. MediaTypesMN registers the holder from
 * RetrieveCallbackUM with the printer's paper list status. Dispose(true) frees the delegate's
 * handle and then the holder memory.
 */
namespace IXVEVO.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using JobTicket;

    public class MediaTypeCallback : IMediaTypeCallbackManaged
    {
        internal unsafe MediaTypesCallbackII* m_mediaTypeCallbackUM;
        internal OnMediaTypeStatusChangeCallback onMediaTypeStatusChangeCallback;
        internal GCHandle onMediaTypeStatusChangeMarshallGCHandle;

        /// <summary>
        /// Tells the callback each change of the printer's media lists, once a MediaTypesMN has it.
        /// </summary>
        public unsafe MediaTypeCallback(OnMediaTypeStatusChangeCallback callback)
        {
            onMediaTypeStatusChangeCallback = callback;
            MediaTypesMarshallCallback marshall = MediaTypesMarshall;
            // The GCHandle keeps the marshalling delegate alive; if the delegate were collected,
            // the function pointer given to native code would no longer be valid.
            onMediaTypeStatusChangeMarshallGCHandle = GCHandle.Alloc(marshall);
            // The holder's first eight bytes are zeroed, and the delegate's function pointer is
            // written at byte offset eight.
            m_mediaTypeCallbackUM = (MediaTypesCallbackII*)Marshal.AllocHGlobal(sizeof(MediaTypesCallbackII));
            *(long*)m_mediaTypeCallbackUM = 0;
            *(IntPtr*)((byte*)m_mediaTypeCallbackUM + 8) = Marshal.GetFunctionPointerForDelegate(marshall);
        }

        internal void MediaTypesMarshall()
        {
            onMediaTypeStatusChangeCallback();
        }
        public virtual unsafe MediaTypesCallbackII* RetrieveCallbackUM()
        {
            return m_mediaTypeCallbackUM;
        }

        private unsafe void FreeHolder()
        {
            Marshal.FreeHGlobal((IntPtr)m_mediaTypeCallbackUM);
            // Nulling the pointer makes a later FreeHolder pass IntPtr.Zero, which FreeHGlobal
            // ignores.
            m_mediaTypeCallbackUM = null;
        }

        private void DisposeManaged()
        {
            onMediaTypeStatusChangeMarshallGCHandle.Free();
        }

        /// <summary>
        /// Frees the handle only while it is allocated, so a second Dispose does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                if (onMediaTypeStatusChangeMarshallGCHandle.IsAllocated)
                    onMediaTypeStatusChangeMarshallGCHandle.Free();
                FreeHolder();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
