using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Holds the native callback structure for queue changes.
    /// </summary>
    public unsafe interface IJobQueueChangesCallbackManaged : IDisposable
    {
        /// <summary>
        /// Assigns the native callback structure.
        /// </summary>
        void AssignCallbackUM(JobQueueChangesCallbackII* callbackUM);

        /// <summary>
        /// Retrieves the native callback structure.
        /// </summary>
        JobQueueChangesCallbackII* RetrieveCallbackUM();
    }
}
