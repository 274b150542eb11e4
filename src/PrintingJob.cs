using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Interop
{
    ///—— CLASS ——————————————————————————————————————————————————
    /// PrintingJob class: the IPrintingJob members over the native job.
    public partial class PrintingJob
    {
        public virtual unsafe void RegisterCallback(IPrintingJobCallback jobCallbackMN)
        {
            // The native job calls back through the slots of the callback's holder.
            this.m_jobUM->RegisterCallback(jobCallbackMN.RetrieveCallbackUM());
        }

        public virtual unsafe void UnregisterCallback()
        {
            this.m_jobUM->UnregisterCallback();
        }

        public virtual unsafe int GetInternalID()
        {
            return this.m_jobUM->GetId();
        }

        public virtual unsafe string GetUuid()
        {
            return this.m_jobUM->GetUuid();
        }

        public virtual unsafe JobResult GetResultStatus()
        {
            return NativeModule.GetJobResult(this.m_jobUM->GetResult());
        }

        public virtual unsafe JobStatus GetStatus()
        {
            return NativeModule.GetJobStatus(this.m_jobUM->GetState());
        }

        public virtual unsafe HoldReason GetHoldReason()
        {
            return NativeModule.GetHoldReasonStatus(this.m_jobUM->GetHoldReason());
        }

        /// <summary>
        /// A new wrapper over the job's native ticket; the caller disposes it.
        /// </summary>
        public virtual unsafe IPrintingJobTicket GetJobTicket()
        {
            IPrintingJobTicket jobTicket = new PrintingJobTicket();
            jobTicket.AssignJobTicketUM(this.m_jobUM->GetJobTicket());
            return jobTicket;
        }

        private unsafe void ReleaseJob()
        {
            // Gives the native job back once; a second Dispose finds null and does nothing.
            if (this.m_jobUM != null) {
                this.m_jobUM->Release();
                this.m_jobUM = null;
            }
        }
    } // CLASS END
}
