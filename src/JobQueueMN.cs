/*
 * Wraps the job manager's native queue pointer, which AssignJobQueueUM sets and the other members
 * dereference. Registering a callback stores the managed callback object and hands its native
 * holder to the queue; unregistering undoes both steps in reverse order. StartTrackingChanges and
 * StopTrackingChanges switch tracking on the native queue, while GetJobQueue reads the status and
 * job ids directly.
 */
using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// The job manager's queue: its status, its jobs' ids, and the snapshot and changes callbacks
    /// it calls while tracking is started.
    /// </summary>
    public unsafe class JobQueueMN : IJobQueueMN
    {
        /// <summary>
        /// Set by AssignJobQueueUM; every call except Retrieve, Assign and Dispose goes through it.
        /// </summary>
        internal JobManager.IJobQueue* m_jobQueueUM;
        /// <summary>
        /// The registered callback objects are kept here so they stay reachable while registered
        /// with the native queue.
        /// </summary>
        internal JobQueueSnapshotCallbackManaged m_jobQueueSnapshotCallback;
        internal JobQueueChangesCallbackManaged m_jobQueueChangesCallback;

        public void StartTrackingChanges()
        {
            m_jobQueueUM->StartTrackingChanges();
        }

        public void StopTrackingChanges()
        {
            m_jobQueueUM->StopTrackingChanges();
        }

        public JobManager.IJobQueue* RetrieveJobQueueUM()
        {
            return m_jobQueueUM;
        }

        public void AssignJobQueueUM(JobManager.IJobQueue* jobQueueUM)
        {
            m_jobQueueUM = jobQueueUM;
        }

        public void GetJobQueue(out JobQueueStatus status, out Int32[] changeList)
        {
            // The status is converted through NativeModule; the ids come as the native queue
            // returns them.
            status = NativeModule.GetJobQueueStatus(m_jobQueueUM->GetStatus());
            changeList = m_jobQueueUM->GetJobIds();
        }

        public void RegisterQueueSnapshotCallback(JobQueueSnapshotCallbackManaged jobQueueSnapshotCallbackMN)
        {
            m_jobQueueSnapshotCallback = jobQueueSnapshotCallbackMN;
            // The managed object is stored before the native side receives its holder.
            m_jobQueueUM->RegisterSnapshotCallback(jobQueueSnapshotCallbackMN.RetrieveCallbackUM());
        }

        public void UnregisterQueueSnapshotCallback()
        {
            // The native side lets go first, and only then is the managed reference dropped.
            m_jobQueueUM->UnregisterSnapshotCallback();
            m_jobQueueSnapshotCallback = null;
        }

        public void RegisterQueueChangesCallback(JobQueueChangesCallbackManaged jobQueueChangesCallbackMN)
        {
            m_jobQueueChangesCallback = jobQueueChangesCallbackMN;
            m_jobQueueUM->RegisterChangesCallback(jobQueueChangesCallbackMN.RetrieveCallbackUM());
        }

        public void UnregisterQueueChangesCallback()
        {
            m_jobQueueUM->UnregisterChangesCallback();
            m_jobQueueChangesCallback = null;
        }

        /// <summary>
        /// The native queue belongs to the job manager and is not released here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
