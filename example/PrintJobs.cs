/*
 * Follows the job manager's queue through a snapshot callback and a changes callback. It creates a
 * job from the given ticket, starts it, and waits up to five seconds for the completion callback
 * before printing the job's ids and status. A second job from the same ticket is then resumed,
 * used as the second argument of a MoveAfter for the first job, and deleted. After that, tracking
 * stops and the queue is read once directly. Cleanup unregisters the job's callback before
 * disposing the job, and disposes the callback objects last.
 */
using System;
using System.Threading;

namespace IXVEVO.Interop.Example
{
    /// <summary>
    /// Submits a job from a job ticket, prints each callback, then reads the queue and runs a
    /// few operations on a second job.
    /// </summary>
    internal static class PrintJobs
    {
        internal static void Run(IPrintingJobTicket jobTicket)
        {
            var done = new ManualResetEventSlim();
            // Called only for its effect; the returned instance is not kept.
            PrintingJobManager.GetInstance();
            IJobQueueMN queue = PrintingJobManager.GetJobQueue();
            // Both queue callbacks are registered before tracking starts.
            queue.RegisterQueueSnapshotCallback(new JobQueueSnapshotCallbackManaged(
                (status, ids) => Console.WriteLine("queue: {0}, jobs [{1}]", status, string.Join(", ", ids))));
            queue.RegisterQueueChangesCallback(new JobQueueChangesCallbackManaged(
                (change, id) => Console.WriteLine("queue change: {0} job {1}", change, id)));
            queue.StartTrackingChanges();

            IPrintingJob job = PrintingJobManager.CreateJob(jobTicket);
            // The third delegate is the completion callback, and it is the only one that sets the
            // event the wait below blocks on.
            var callback = new PrintingJobCallback(
                (surface, status) => Console.WriteLine("surface {0}: {1}", surface, status),
                (status, alerts, progress, remaining, page, copy) => Console.WriteLine(
                    "progress: {0} {1:0}% {2:0.000}s left, alerts {3}, last page {4}, copy {5}", status, progress, remaining, alerts, page, copy),
                result => { Console.WriteLine("complete: {0}", result); done.Set(); },
                (status, hold) => Console.WriteLine("status: {0} ({1})", status, hold));
            job.RegisterCallback(callback);
            var operations = new PrintingJobManagerCallback(
                (operation, result) => Console.WriteLine("operation {0}: {1}", operation, result));
            PrintingJobManager.RunOperation(JobManagerOperation.Start, job, null, operations);
            // Wait gives up after 5000 ms even without completion, so the next line prints
            // whatever status the job has by then.
            done.Wait(5000);
            Console.WriteLine("job {0} {1}: {2}, {3}", job.GetInternalID(), job.GetUuid(), job.GetStatus(), job.GetResultStatus());

            IPrintingJob second = PrintingJobManager.CreateJob(jobTicket);
            PrintingJobManager.RunOperation(JobManagerOperation.Resume, second, null, operations);
            PrintingJobManager.RunOperation(JobManagerOperation.MoveAfter, job, second, operations);
            PrintingJobManager.RunOperation(JobManagerOperation.Delete, second, null, operations);
            // Tracking stops before the final read, so this last list comes from GetJobQueue
            // rather than from a callback.
            queue.StopTrackingChanges();
            queue.GetJobQueue(out JobQueueStatus queueStatus, out int[] jobIds);
            Console.WriteLine("queue now: {0}, jobs [{1}]", queueStatus, string.Join(", ", jobIds));

            // The job's callback is unregistered while the job is still alive, and both callback
            // objects are disposed only after the jobs that used them.
            job.UnregisterCallback();
            job.Dispose();
            second.Dispose();
            callback.Dispose();
            operations.Dispose();
        }
    }
}
