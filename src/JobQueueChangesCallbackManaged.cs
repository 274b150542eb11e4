using System;
using System.Diagnostics.CodeAnalysis;
using JobManager;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Functor class that transfers the work from the callback thread to the UI thread.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1804:RemoveUnusedLocals", Justification = "Proper handling requisites require the use of controls.")]
    public partial class JobQueueChangesCallbackManaged : IJobQueueChangesCallbackManaged
    {

        /// <summary>
        /// Starts from a default-initialized native structure until AssignCallbackUM replaces it.
        /// </summary>
        public unsafe JobQueueChangesCallbackManaged()
        {
            *nativeCallbackUM = new JobQueueChangesCallbackII();
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~JobQueueChangesCallbackManaged()
        {
            // From the finalizer, so other managed objects must not be touched.
            Dispose(false);
        }


        /// <summary>
        /// Releases the unmanaged resource of this object. 
        /// </summary>
        public void Dispose()
        {
            // Runs the managed part of the cleanup.
            Dispose(true);
            // The finalizer is no longer needed once cleanup has run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resource of this object.
        /// </summary>
        /// <param name="disposing">True when the dispose is being done from the main thread.
        /// False when done from the garbage collection thread -> no touching other objects.</param>
        void Dispose(bool disposing)
        {
            // Only this path may touch other managed objects.
            if (disposing)
            {
                // Frees the marshal handle of the constructor that took a delegate.
                if (m_jobQueueChangesMarshallGCHandle.IsAllocated)
                    m_jobQueueChangesMarshallGCHandle.Free();
            }
            FreeHolder();
        }

        /// <summary>
        /// Assigns the circular callback structure which is passed externally.
        /// </summary>
        /// <param name="callbackUM">pointer to callback structure.</param>
        public unsafe void AssignCallbackUM( JobQueueChangesCallbackII* callbackUM )
        {
            // Copies the structure by value, so later changes to the caller's structure are not
            // seen here.
            *nativeCallbackUM = *callbackUM;
        }

        /// <summary>
        /// Retrieves the native callback which will be used for communication.
        /// </summary>
        /// <returns>Pointer to the circular callback structure.</returns>
        public unsafe JobQueueChangesCallbackII* RetrieveCallbackUM()
        {
            // Returns the address of the unmanaged copy, which a garbage collection does not move.
            return nativeCallbackUM;
        }

        

    }
}
