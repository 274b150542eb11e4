using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    /// <summary>
    /// The native side of the changes callback: its holder and the marshal the holder points to.
    /// </summary>
    public partial class JobQueueChangesCallbackManaged
    {
        internal unsafe JobQueueChangesCallbackII* nativeCallbackUM = (JobQueueChangesCallbackII*)Marshal.AllocHGlobal(sizeof(JobQueueChangesCallbackII));
        internal JobQueueChangesCallback m_jobQueueChangesCallback;
        internal GCHandle m_jobQueueChangesMarshallGCHandle = default(GCHandle);

        /// <summary>
        /// Fills the holder (8 bytes, then the marshal) so the queue calls the given delegate.
        /// </summary>
        public unsafe JobQueueChangesCallbackManaged(JobQueueChangesCallback jobQueueChangesCallback)
            : this()
        {
            m_jobQueueChangesCallback = jobQueueChangesCallback;
            JobQueueChangesMarshallCallback marshall = JobQueueChangesMarshall;
            m_jobQueueChangesMarshallGCHandle = GCHandle.Alloc(marshall);
            ((IntPtr*)nativeCallbackUM)[1] = Marshal.GetFunctionPointerForDelegate(marshall);
        }

        internal void JobQueueChangesMarshall(JobManager.IJobQueue.ChangeType change, int jobId)
        {
            m_jobQueueChangesCallback(NativeModule.GetJobQueueChange(change), jobId);
        }

        private unsafe void FreeHolder()
        {
            Marshal.FreeHGlobal((IntPtr)nativeCallbackUM);
            nativeCallbackUM = null;
        }
    }
}
