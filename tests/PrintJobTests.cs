/*
 * Drives print jobs through PrintingJobManager. Each test builds a ticket from the analysed sample
 * document, creates a job, and registers callbacks that record what is reported. It then runs
 * manager operations such as Start, Hold, Cancel or MoveAfter. A Run object owns one job and the
 * lists its callbacks fill, and its Completed event lets a test block until the job reports a
 * final result. Queue assertions look only at the ids these tests created, at the tail of the
 * queue's list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace IXVEVO.Interop.Tests
{
    /// <summary>Print jobs, the job manager's operations and its queue, through the stand-in engine.</summary>
    [Collection("AnalysisManager")]
    public class PrintJobTests
    {
        /// <summary>A job and everything its callbacks and the manager's callback report.</summary>
        private sealed class Run
        {
            internal readonly IPrintingJob Job;
            internal readonly List<string> Surfaces = new List<string>();
            internal readonly List<JobStatus> Statuses = new List<JobStatus>();
            internal readonly List<string> Operations = new List<string>();
            /// <summary>
            /// The page and copy from the latest progress report; each report overwrites the
            /// previous values.
            /// </summary>
            internal int LastPage, LastCopy;
            /// <summary>
            /// Stays NotStarted until the completion callback reports a result.
            /// </summary>
            internal JobResult Result = JobResult.NotStarted;
            /// <summary>
            /// Set by the completion callback; Wait blocks on it, and a test must Reset it before
            /// waiting for a second run.
            /// </summary>
            internal readonly ManualResetEventSlim Completed = new ManualResetEventSlim();
            /// <summary>
            /// The delegates are held in fields so they stay referenced for as long as the Run that
            /// registered them.
            /// </summary>
            private readonly PrintingJobCallback m_callback;
            private readonly PrintingJobManagerCallback m_managerCallback;

            internal Run(int surfaces, SurfaceStatusChangedCallback onSurface = null)
            {
                // Fetches the manager instance before the static CreateJob; the returned value is
                // not used.
                PrintingJobManager.GetInstance();
                Job = PrintingJobManager.CreateJob(NewTicket(surfaces));
                // The four delegates report surface status, progress, the final result and job
                // status; onSurface lets a test act on a surface change, as the cancel test does.
                m_callback = new PrintingJobCallback(
                    (index, status) => { Surfaces.Add(index + ":" + status); onSurface?.Invoke(index, status); },
                    (status, alerts, progress, remaining, page, copy) => { LastPage = page; LastCopy = copy; },
                    result => { Result = result; Completed.Set(); },
                    (status, hold) => Statuses.Add(status));
                Job.RegisterCallback(m_callback);
                m_managerCallback = new PrintingJobManagerCallback((operation, result) => Operations.Add(operation + ":" + result));
            }

            /// <summary>
            /// after is the job that MoveAfter places this job behind; other operations pass null.
            /// </summary>
            internal void Do(JobManagerOperation operation, IPrintingJob after = null)
            {
                PrintingJobManager.RunOperation(operation, Job, after, m_managerCallback);
            }

            internal void Wait()
            {
                // Fails the test after 5 seconds instead of hanging if the job never reports a
                // result.
                Assert.True(Completed.Wait(5000));
            }
        }

        /// <summary>The sample PDF's job ticket with the given number of surfaces, a page on each.</summary>
        private static IPrintingJobTicket NewTicket(int surfaces)
        {
            // Item2 of the analysed pair is the ticket. Each loop pass adds a surface and links
            // page i of document 0 onto it, so the document needs at least as many pages as
            // surfaces.
            IPrintingJobTicket ticket = JobTicketTests.AnalysedTicket().Item2;
            for (int i = 0; i < surfaces; i++)
                ticket.AddLink(ticket.GetPage(ticket.GetDocument(0), i), ticket.AddSurface());
            return ticket;
        }

        [Fact]
        public void SubmittedJobPrintsEachSurfaceCompletesAndCanBeReprinted()
        {
            var run = new Run(2);
            run.Do(JobManagerOperation.Start);
            run.Wait();

            Assert.Equal(new[] { "Start:Success" }, run.Operations);
            // Each surface goes Rendering, WaitingToPrint, Printing; WaitingToRender appears once
            // at the start, and Printed once after the last surface.
            Assert.Equal(new[] { JobStatus.WaitingToRender, JobStatus.Rendering, JobStatus.WaitingToPrint, JobStatus.Printing,
                JobStatus.Rendering, JobStatus.WaitingToPrint, JobStatus.Printing, JobStatus.Printed }, run.Statuses.ToArray());
            Assert.Equal(new[] { "0:Ripping", "0:WaitingToPrint", "0:Printing", "0:Success",
                "1:Ripping", "1:WaitingToPrint", "1:Printing", "1:Success" }, run.Surfaces);
            Assert.Equal(JobResult.Success, run.Result);
            // With two surfaces, the last progress report names page 2 and copy 1.
            Assert.Equal(2, run.LastPage);
            Assert.Equal(1, run.LastCopy);
            Assert.Equal(JobStatus.Printed, run.Job.GetStatus());
            Assert.Equal(JobResult.Success, run.Job.GetResultStatus());
            Assert.Equal(HoldReason.HoldNone, run.Job.GetHoldReason());
            Assert.NotEmpty(run.Job.GetUuid());

            // Reset so that Wait blocks until the reprint completes rather than returning at once
            // for the earlier run.
            run.Completed.Reset();
            run.Do(JobManagerOperation.Reprint);
            run.Wait();
            Assert.Equal(new[] { "Start:Success", "Reprint:Success" }, run.Operations);
            // The reprint adds another 8 surface entries, four per surface, to the 8 already
            // recorded.
            Assert.Equal(16, run.Surfaces.Count);
        }

        [Fact]
        public void HeldJobWaitsUntilResumedAndDeletingTakesItOffTheQueue()
        {
            var run = new Run(1);
            run.Do(JobManagerOperation.Hold);
            Assert.Equal(JobStatus.OnHold, run.Job.GetStatus());
            Assert.Equal(HoldReason.HoldUser, run.Job.GetHoldReason());
            // The queue reports Paused while this job is on hold.
            PrintingJobManager.GetJobQueue().GetJobQueue(out JobQueueStatus whileHeld, out _);
            Assert.Equal(JobQueueStatus.Paused, whileHeld);
            run.Do(JobManagerOperation.Resume);
            // Resuming returns the job to WaitingForDisk, the status a new job has before Start,
            // as the next test shows.
            Assert.Equal(JobStatus.WaitingForDisk, run.Job.GetStatus());
            run.Do(JobManagerOperation.Delete);

            Assert.Equal(new[] { "Hold:Success", "Resume:Success", "Delete:Success" }, run.Operations);
            Assert.Equal(JobResult.Deleted, run.Job.GetResultStatus());
            PrintingJobManager.GetJobQueue().GetJobQueue(out _, out int[] ids);
            // A deleted job's internal id is gone from the queue's id list.
            Assert.DoesNotContain(run.Job.GetInternalID(), ids);
        }

        [Fact]
        public void OperationTheJobsStateDoesNotAllowFails()
        {
            var run = new Run(1);
            // A job that was never started cannot be resumed, removed or reprinted; each call
            // reports Fail and the status stays WaitingForDisk.
            run.Do(JobManagerOperation.Resume);
            run.Do(JobManagerOperation.Remove);
            run.Do(JobManagerOperation.Reprint);
            Assert.Equal(new[] { "Resume:Fail", "Remove:Fail", "Reprint:Fail" }, run.Operations);
            Assert.Equal(JobStatus.WaitingForDisk, run.Job.GetStatus());
        }

        [Fact]
        public void CancelDuringARunStopsBeforeTheNextSurface()
        {
            // Declared first so the lambda can refer to run, which is only assigned once the
            // constructor returns.
            Run run = null;
            var canceled = new ManualResetEventSlim();
            run = new Run(2, (index, status) =>
            {
                if (status == SurfaceStatus.Printing)
                {
                    // Cancels from inside the surface callback as soon as surface 0 starts
                    // printing, so surface 1 never begins.
                    run.Do(JobManagerOperation.Cancel);
                    canceled.Set();
                }
            });
            run.Do(JobManagerOperation.Start);
            run.Wait();
            // The job completes inside the Cancel call; its result is reported when that call returns.
            Assert.True(canceled.Wait(5000));

            Assert.Equal(JobResult.Canceled, run.Result);
            // Surface 0 ends Canceled, and there is no entry for surface 1.
            Assert.Equal(new[] { "0:Ripping", "0:WaitingToPrint", "0:Printing", "0:Canceled" }, run.Surfaces);
            Assert.Equal(new[] { JobStatus.Canceling, JobStatus.Canceled }, run.Statuses.GetRange(run.Statuses.Count - 2, 2).ToArray());
            // The Cancel entry is present because canceled was waited on, and it is set only after
            // Do returns.
            Assert.Equal(new[] { "Start:Success", "Cancel:Success" }, run.Operations);
        }

        [Fact]
        public void QueueTracksItsJobsAndReportsAMove()
        {
            // Both jobs exist before tracking starts, so they appear in the snapshot rather than
            // as changes.
            var first = new Run(1);
            var second = new Run(1);
            IJobQueueMN queue = PrintingJobManager.GetJobQueue();
            var snapshots = new List<int[]>();
            var changes = new List<string>();
            var snapshotCallback = new JobQueueSnapshotCallbackManaged((status, ids) => snapshots.Add(ids));
            var changesCallback = new JobQueueChangesCallbackManaged((change, id) => changes.Add(change + ":" + id));
            queue.RegisterQueueSnapshotCallback(snapshotCallback);
            queue.RegisterQueueChangesCallback(changesCallback);
            // Starting to track delivers one snapshot of the queue; from then until tracking
            // stops, the changes callback reports each addition or move.
            queue.StartTrackingChanges();
            var third = new Run(1);
            // The tail goes a, b, then a, b, c once third is added; moving a after c gives b, c,
            // a.
            first.Do(JobManagerOperation.MoveAfter, third.Job);
            queue.StopTrackingChanges();
            // This move comes after tracking stopped, so no change is reported; b moves after a,
            // leaving the tail c, a, b.
            second.Do(JobManagerOperation.MoveAfter, first.Job);

            int a = first.Job.GetInternalID(), b = second.Job.GetInternalID(), c = third.Job.GetInternalID();
            Assert.Single(snapshots);
            Assert.Equal(new[] { a, b }, snapshots[0].Skip(snapshots[0].Length - 2));
            Assert.Equal(new[] { "JobAdded:" + c, "JobMoved:" + a }, changes);
            queue.GetJobQueue(out JobQueueStatus queueStatus, out int[] order);
            Assert.Equal(new[] { c, a, b }, order.Skip(order.Length - 3));
            Assert.Equal(JobQueueStatus.Running, queueStatus);
            // Both callbacks are unregistered from the queue before the callback objects are
            // disposed.
            queue.UnregisterQueueSnapshotCallback();
            queue.UnregisterQueueChangesCallback();
            snapshotCallback.Dispose();
            changesCallback.Dispose();
        }
    }
}
