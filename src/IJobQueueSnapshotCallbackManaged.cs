using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Holds the native callback structure for queue snapshots.
    /// </summary>
    public unsafe interface IJobQueueSnapshotCallbackManaged : IDisposable
    {
        /// <summary>
        /// Assigns the native callback structure.
        /// </summary>
        void AssignCallbackUM(JobQueueSnapshotCallbackII* callbackUM);

        /// <summary>
        /// Retrieves the native callback structure.
        /// </summary>
        JobQueueSnapshotCallbackII* RetrieveCallbackUM();
    }
}
