using System;
using System.Collections.Generic;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Managed view of a native job queue. Each register call is paired with its unregister call.
    /// </summary>
    public unsafe interface IJobQueueMN : IDisposable
    {
        /// <summary>
        /// Permits enabling of the reference count variable of this managed JobQueue, while the database is running.
        /// </summary>
        void StartTrackingChanges();

        /// <summary>
        /// In order to finish applying the queue calculation, the reference count variable
        /// that triggers queue recalculation must be disabled.
        /// </summary>
        void StopTrackingChanges();

        /// <summary>
        /// Retrieves the native JobQueue assigned to this managed member.
        /// </summary>
        /// <returns>Native queue.</returns>
        JobManager.IJobQueue* RetrieveJobQueueUM();

        /// <summary>
        /// Sets the native JobQueue assigned to this managed member.
        /// </summary>
        /// <param name="jobQueueUM">Native queue.</param>
        void AssignJobQueueUM(JobManager.IJobQueue* jobQueueUM);

        /// <summary>
        /// Gets values from queue snapshot.
        /// </summary>
        /// <param name="status">Queue status.</param>
        /// <param name="changeList">Updated jobs uuids.</param>
        void GetJobQueue(out JobQueueStatus status, out Int32[] changeList);

        /// <summary>
        /// Saves reference for callback for snapshots and registers to manager call.
        /// </summary>
        /// <param name="jobQueueSnapshotCallbackMN">Callback for snapshot.</param>
        void RegisterQueueSnapshotCallback(JobQueueSnapshotCallbackManaged jobQueueSnapshotCallbackMN);

        /// <summary>
        /// Unregisters callback already registered for snapshots.
        /// </summary>
        void UnregisterQueueSnapshotCallback();
        

        /// <summary>
        /// Saves the queue changes callback and passes it to the native queue.
        /// </summary>
        /// <param name="jobQueueChangesCallbackMN">Queue changes callback.</param>
        void RegisterQueueChangesCallback(JobQueueChangesCallbackManaged jobQueueChangesCallbackMN);

        /// <summary>
        /// Clears the queue changes callback in the managed member.
        /// </summary>
        void UnregisterQueueChangesCallback();
    }
}
