/*
 * Routes the native job manager's operation results to a managed delegate. It uses the same holder
 * layout as the job callback: a zeroed first slot, then one function pointer to
 * OperationResultMarshall. A GCHandle keeps that pointer's delegate alive until
 * FreeMarshallHandles runs.
 */
using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    ///—— CLASS ——————————————————————————————————————————————————
    /// PrintingJobManagerCallback class: its constructor, marshal and handles.
    public partial class PrintingJobManagerCallback
    {
        /// <summary>
        /// Fills the JobManagerCallbackII holder: 8 bytes, then the operation result marshal.
        /// </summary>
        public unsafe PrintingJobManagerCallback(OperationResultCallback operationResultCallback)
        {
            this.m_operationResultCallback = operationResultCallback;
            OperationResultMarshallCallback operationResultMarshall = OperationResultMarshall;
            // The handle keeps the marshal delegate reachable, so the function pointer in slot 1
            // stays valid while native code may call it.
            this.m_operationResultMarshallGCHandle = GCHandle.Alloc(operationResultMarshall);
            this.m_callbackUM = (JobManagerCallbackII*)Marshal.AllocHGlobal(sizeof(JobManagerCallbackII));
            IntPtr* slots = (IntPtr*)this.m_callbackUM;
            slots[0] = IntPtr.Zero;
            slots[1] = Marshal.GetFunctionPointerForDelegate(operationResultMarshall);
        }

        internal void OperationResultMarshall(JobManager.JobOperation operation,
            JobManager.JobOperationResult result)
        {
            // Both native enums, operation and result, are mapped to managed ones before the user
            // callback sees them.
            m_operationResultCallback(NativeModule.GetJobManagerOperation(operation),
                NativeModule.GetJobManagerOperationResult(result));
        }

        private unsafe void FreeMarshallHandles()
        {
            // The null check makes a second call do nothing, so the holder and handle are freed at
            // most once.
            if (this.m_callbackUM != null) {
                Marshal.FreeHGlobal((IntPtr)this.m_callbackUM);
                this.m_callbackUM = null;
                this.m_operationResultMarshallGCHandle.Free();
            }
        }
    } // CLASS END
}
