/*
 * Routes four kinds of native job notifications to managed delegates. The constructor stores the
 * caller's four delegates and wraps each in a marshal delegate. It keeps those alive with
 * GCHandles and writes their function pointers into an unmanaged JobCallbackII holder, which the
 * native job calls through once PrintingJob.RegisterCallback passes it on. Each marshal converts
 * native values through NativeModule before calling its stored delegate. FreeMarshallHandles
 * releases the holder and all four handles together.
 */
using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    ///—— CLASS ——————————————————————————————————————————————————
    /// PrintingJobCallback class: its constructor, the surface status marshal and the handles.
    public partial class PrintingJobCallback
    {
        /// <summary>
        /// Fills the JobCallbackII holder: 8 bytes, then the marshals of surface status, progress,
        /// complete and status, in the order of the GCHandle fields that keep them alive.
        /// </summary>
        public unsafe PrintingJobCallback(SurfaceStatusChangedCallback surfaceStatusChangedCallback,
            JobProgressChangedCallback jobProgressChangedCallback,
            JobCompleteCallback jobCompleteCallback,
            JobStatusChangedCallback jobStatusChangedCallback)
        {
            this.m_surfaceStatusChangedCallback = surfaceStatusChangedCallback;
            this.m_jobProgressChangedCallback = jobProgressChangedCallback;
            this.m_jobCompleteCallback = jobCompleteCallback;
            this.m_jobStatusChangedCallback = jobStatusChangedCallback;

            // Each local is one delegate object, and that same object must be both kept alive by
            // its handle and turned into a function pointer; a second conversion of the method
            // group would give a delegate nothing keeps alive.
            SurfaceStatusChangedMarshallCallback surfaceStatusMarshall = SurfaceStatusChangedMarshall;
            JobProgressChangedMarshallCallback progressMarshall = JobProgressChangedMarshall;
            JobCompleteMarshallCallback completeMarshall = JobCompleteMarshall;
            JobStatusChangedMarshallCallback statusMarshall = JobStatusChangedMarshall;
            this.m_surfaceStatusChangedMarshallGCHandle = GCHandle.Alloc(surfaceStatusMarshall);
            this.m_jobProgressChangedMarshallGCHandle = GCHandle.Alloc(progressMarshall);
            this.m_jobCompleteMarshallGCHandle = GCHandle.Alloc(completeMarshall);
            this.m_jobStatusChangedMarshallGCHandle = GCHandle.Alloc(statusMarshall);

            this.m_callbackUM = (JobCallbackII*)Marshal.AllocHGlobal(sizeof(JobCallbackII));
            IntPtr* slots = (IntPtr*)this.m_callbackUM;
            // Slot order decides which native notification reaches which marshal, so reordering
            // these lines would swap the callbacks.
            slots[0] = IntPtr.Zero;
            slots[1] = Marshal.GetFunctionPointerForDelegate(surfaceStatusMarshall);
            slots[2] = Marshal.GetFunctionPointerForDelegate(progressMarshall);
            slots[3] = Marshal.GetFunctionPointerForDelegate(completeMarshall);
            slots[4] = Marshal.GetFunctionPointerForDelegate(statusMarshall);
        }

        internal void SurfaceStatusChangedMarshall(uint surfaceIndex,
            JobTicket.SurfaceStatus status)
        {
            // The native index arrives as uint and is cast to int, and the status is mapped to the
            // managed enum before the user delegate sees it.
            m_surfaceStatusChangedCallback((int)surfaceIndex, NativeModule.GetSurfaceStatus(status));
        }

        private unsafe void FreeMarshallHandles()
        {
            // Frees the holder and the handles once; a second Dispose finds the holder null.
            if (this.m_callbackUM != null) {
                Marshal.FreeHGlobal((IntPtr)this.m_callbackUM);
                this.m_callbackUM = null;
                // The handles are freed only inside this check, so they are released exactly once,
                // together with the holder.
                this.m_surfaceStatusChangedMarshallGCHandle.Free();
                this.m_jobProgressChangedMarshallGCHandle.Free();
                this.m_jobCompleteMarshallGCHandle.Free();
                this.m_jobStatusChangedMarshallGCHandle.Free();
            }
        }
    } // CLASS END
}
