using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    /// <summary>
    /// The native side of the snapshot callback: its holder and the marshal the holder points to.
    /// </summary>
    public partial class JobQueueSnapshotCallbackManaged
    {
        internal unsafe JobQueueSnapshotCallbackII* nativeCallbackUM = (JobQueueSnapshotCallbackII*)Marshal.AllocHGlobal(sizeof(JobQueueSnapshotCallbackII));
        internal JobQueueSnapshotCallback m_jobQueueSnapshotCallback;
        internal GCHandle m_jobQueueSnapshotMarshallGCHandle = default(GCHandle);

        /// <summary>
        /// Fills the holder (8 bytes, then the marshal) so the queue calls the given delegate.
        /// </summary>
        public unsafe JobQueueSnapshotCallbackManaged(JobQueueSnapshotCallback jobQueueSnapshotCallback)
            : this()
        {
            m_jobQueueSnapshotCallback = jobQueueSnapshotCallback;
            JobQueueSnapshotMarshallCallback marshall = JobQueueSnapshotMarshall;
            m_jobQueueSnapshotMarshallGCHandle = GCHandle.Alloc(marshall);
            ((IntPtr*)nativeCallbackUM)[1] = Marshal.GetFunctionPointerForDelegate(marshall);
        }

        internal unsafe void JobQueueSnapshotMarshall(JobManager.IJobQueue.Status status, int* jobIds, int count)
        {
            int[] ids = new int[count];
            // An empty queue may come with a null array, so no Marshal.Copy here.
            for (int i = 0; i < count; i++)
                ids[i] = jobIds[i];
            m_jobQueueSnapshotCallback(NativeModule.GetJobQueueStatus(status), ids);
        }

        private unsafe void FreeHolder()
        {
            Marshal.FreeHGlobal((IntPtr)nativeCallbackUM);
            nativeCallbackUM = null;
        }
    }
}
