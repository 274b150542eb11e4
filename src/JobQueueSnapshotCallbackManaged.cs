using System;

namespace IXVEVO.Interop
{
    /// <summary>
    /// Functor class that transfers the work from the callback thread to the UI thread.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1804:RemoveUnusedLocals", Justification = "Proper handling requisites require the use of controls.")]
    public partial class JobQueueSnapshotCallbackManaged : IJobQueueSnapshotCallbackManaged
    {

        /// <summary>
        /// Starts from a default-initialized native structure until AssignCallbackUM replaces it.
        /// </summary>
        public unsafe JobQueueSnapshotCallbackManaged()
        {
            *nativeCallbackUM = new JobQueueSnapshotCallbackII();
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~JobQueueSnapshotCallbackManaged()
        {
            // From the finalizer, so other managed objects must not be touched.
            Dispose( false );
        }

        /// <summary>
        /// Releases the unmanaged resource of this object. 
        /// </summary>
        public void Dispose()
        {
            // Runs the managed part of the cleanup.
            Dispose( true );
            // Keeps the finalizer from running again after Dispose.
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Releases the unmanaged resource of this object.
        /// </summary>
        /// <param name="disposing">True when the dispose is being done from the main thread.
        /// False when done from the garbage collection thread -> no touching other objects.</param>
        void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Frees the marshal handle of the constructor that took a delegate.
                if (m_jobQueueSnapshotMarshallGCHandle.IsAllocated)
                    m_jobQueueSnapshotMarshallGCHandle.Free();
            }
            FreeHolder();
        }

        /// <summary>
        /// Woks as an interface between the client side and the DC connection module
        /// </summary>
        /// <param name="callbackUM">Callback structure passed in for bridging the UM and MUM.</param>
        public unsafe void AssignCallbackUM( JobQueueSnapshotCallbackII* callbackUM )
        {
            // Copies the structure by value, so later changes to the source are not seen.
            *nativeCallbackUM = *callbackUM;
        }

        /// <summary>
        /// Retrieves the native callback which will be used to handle jobs.
        /// </summary>
        /// <returns></returns>
        public unsafe JobQueueSnapshotCallbackII* RetrieveCallbackUM()
        {
            // Returns the address of the unmanaged copy, which a garbage collection does not move.
            return nativeCallbackUM;
        }
    }
}
