/*
 * Declares a disposable job handle around a raw JobManager.IJob pointer that takes one
 * IPrintingJobCallback at a time and reports ID, uuid, status, hold reason, result and ticket.
 */
using System;
namespace IXVEVO.Interop {
public interface IPrintingJob
: IDisposable
{
  void RegisterCallback(IPrintingJobCallback jobCallbackMN);

  void UnregisterCallback();

  unsafe void AssignJobUM(JobManager.IJob* jobUM);

  unsafe JobManager.IJob* RetrieveJobUM();

  int GetInternalID();

  string GetUuid();

  JobResult GetResultStatus();

  JobStatus GetStatus();

  HoldReason GetHoldReason();

  IPrintingJobTicket GetJobTicket();
}
}
