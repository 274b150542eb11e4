// Stand-in for the native printing engine: the job manager, its jobs and its queue. The engine
// itself is not available here. The manager keeps a real queue; a worker thread takes each started
// job, in queue order, through its states surface by surface for the surfaces of its ticket, and
// calls the callbacks registered through the slots of the library's holder structs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using IXVEVO.Native;

namespace JobManager
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public unsafe struct IJobManager
    {
        private IntPtr state;

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public unsafe struct JobManagerConfig
        {
            private long storage;
        }

        private static IJobManager* s_instance;

        /// <summary>The one job manager of the process.</summary>
        public static IJobManager* GetInstance()
        {
            if (s_instance == null)
                s_instance = NativeObject.Create<IJobManager>(new JobManagerState());
            return s_instance;
        }

        /// <summary>Appends a job made from the ticket to the queue; it waits for a Start.</summary>
        public IJob* CreateJob(JobTicket.IJobTicket* ticket)
        {
            fixed (IJobManager* self = &this)
                return NativeObject.State<JobManagerState>(self).CreateJob(ticket);
        }

        /// <summary>Runs the operation on the job (afterJob only for MoveAfter) and reports the
        /// result through slot 0 of the callback holder.</summary>
        public void RunOperation(JobOperation operation, IJob* job, IJob* afterJob, void* callback)
        {
            fixed (IJobManager* self = &this)
            {
                JobManagerState manager = NativeObject.State<JobManagerState>(self);
                // The result is reported under the lock, before the worker takes the job further.
                lock (manager)
                {
                    JobOperationResult result = manager.Run(operation, NativeObject.State<JobState>(job),
                        afterJob == null ? null : NativeObject.State<JobState>(afterJob))
                        ? JobOperationResult.Success : JobOperationResult.Fail;
                    ((delegate* unmanaged[Cdecl]<JobOperation, JobOperationResult, void>)NativeObject.Slot(callback, 0))(operation, result);
                }
            }
        }

        public IJobQueue* GetJobQueue()
        {
            fixed (IJobManager* self = &this)
            {
                JobManagerState manager = NativeObject.State<JobManagerState>(self);
                if (manager.Queue == null)
                    manager.Queue = NativeObject.Create<IJobQueue>(manager);
                return manager.Queue;
            }
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public unsafe struct IJob
    {
        private IntPtr state;

        private JobState State()
        {
            fixed (IJob* self = &this)
                return NativeObject.State<JobState>(self);
        }

        /// <summary>The holder is a JobCallbackII: slots surface status, progress, complete, status.</summary>
        public void RegisterCallback(void* callback)
        {
            JobState job = State();
            lock (job.Manager)
                job.Callback = (IntPtr)callback;
        }

        public void UnregisterCallback()
        {
            JobState job = State();
            lock (job.Manager)
                job.Callback = IntPtr.Zero;
        }

        public int GetId() { return State().Id; }
        public string GetUuid() { return State().Uuid; }
        public JobResult GetResult() { return State().Result; }
        public JobStates GetState() { return State().State; }
        public HoldReason GetHoldReason() { return State().Hold; }
        public JobTicket.IJobTicket* GetJobTicket() { return State().Ticket; }

        /// <summary>Gives up this handle; the job stays in the manager's queue.</summary>
        public void Release()
        {
            fixed (IJob* self = &this)
                NativeObject.Destroy(self);
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public unsafe struct IJobQueue
    {
        private IntPtr state;

        public enum ChangeType
        {
            StatusChanged,
            JobAdded,
            JobChanged,
            JobMoved,
            JobDeleted
        }

        public enum Status
        {
            Running,
            Paused
        }

        private JobManagerState Manager()
        {
            fixed (IJobQueue* self = &this)
                return NativeObject.State<JobManagerState>(self);
        }

        public Status GetStatus()
        {
            JobManagerState manager = Manager();
            lock (manager)
                return manager.QueueStatus();
        }

        /// <summary>The ids of the queue's jobs, in queue order.</summary>
        public int[] GetJobIds()
        {
            JobManagerState manager = Manager();
            lock (manager)
                return manager.JobIds();
        }

        /// <summary>Takes the function of slot 0 of the holder (JobQueueSnapshotCallbackII).</summary>
        public void RegisterSnapshotCallback(void* callback)
        {
            JobManagerState manager = Manager();
            lock (manager)
                manager.SnapshotFunction = NativeObject.Slot(callback, 0);
        }

        public void UnregisterSnapshotCallback()
        {
            JobManagerState manager = Manager();
            lock (manager)
                manager.SnapshotFunction = IntPtr.Zero;
        }

        /// <summary>Takes the function of slot 0 of the holder (JobQueueChangesCallbackII).</summary>
        public void RegisterChangesCallback(void* callback)
        {
            JobManagerState manager = Manager();
            lock (manager)
                manager.ChangesFunction = NativeObject.Slot(callback, 0);
        }

        public void UnregisterChangesCallback()
        {
            JobManagerState manager = Manager();
            lock (manager)
                manager.ChangesFunction = IntPtr.Zero;
        }

        /// <summary>Sends a snapshot now, then each change until StopTrackingChanges.</summary>
        public void StartTrackingChanges()
        {
            JobManagerState manager = Manager();
            lock (manager)
            {
                manager.Tracking = true;
                if (manager.SnapshotFunction != IntPtr.Zero)
                {
                    int[] ids = manager.JobIds();
                    fixed (int* first = ids)
                        ((delegate* unmanaged[Cdecl]<IJobQueue.Status, int*, int, void>)manager.SnapshotFunction)(
                            manager.QueueStatus(), first, ids.Length);
                }
            }
        }

        public void StopTrackingChanges()
        {
            JobManagerState manager = Manager();
            lock (manager)
                manager.Tracking = false;
        }
    }

    /// <summary>The manager's queue and its worker. Everything here runs under lock (this).</summary>
    internal sealed unsafe class JobManagerState
    {
        /// <summary>Time one step of a job takes.</summary>
        internal const int StepMilliseconds = 5;

        internal readonly List<JobState> Jobs = new List<JobState>();
        internal IJobQueue* Queue;
        internal IntPtr SnapshotFunction, ChangesFunction;
        internal bool Tracking;
        private int m_lastId;

        internal JobManagerState()
        {
            new Thread(Work) { IsBackground = true, Name = "JobManager stand-in" }.Start();
        }

        internal IJob* CreateJob(JobTicket.IJobTicket* ticket)
        {
            JobState job;
            lock (this)
            {
                Jobs.Add(job = new JobState(this, ++m_lastId, ticket));
                Changed(IJobQueue.ChangeType.JobAdded, job.Id);
            }
            return NativeObject.Create<IJob>(job);
        }

        internal IJobQueue.Status QueueStatus()
        {
            return Jobs.Exists(j => j.State == JobStates.ON_HOLD) ? IJobQueue.Status.Paused : IJobQueue.Status.Running;
        }

        internal int[] JobIds()
        {
            return Jobs.ConvertAll(j => j.Id).ToArray();
        }

        internal void Changed(IJobQueue.ChangeType change, int jobId)
        {
            if (Tracking && ChangesFunction != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<IJobQueue.ChangeType, int, void>)ChangesFunction)(change, jobId);
        }

        /// <summary>Whether the job's state allows the operation; if so, does it.</summary>
        internal bool Run(JobOperation operation, JobState job, JobState after)
        {
            IJobQueue.Status before = QueueStatus();
            bool inQueue = Jobs.Contains(job);
            bool done = false;
            switch (operation)
            {
                case JobOperation.Start:
                    if (done = inQueue && job.State == JobStates.WAITING_FOR_DISK)
                        job.Begin();
                    break;
                case JobOperation.Reprint:
                    if (done = inQueue && job.State == JobStates.PRINTED)
                        job.Begin();
                    break;
                case JobOperation.Hold:
                    if (done = inQueue && !job.Finished && job.State != JobStates.ON_HOLD)
                        job.PutOnHold();
                    break;
                case JobOperation.Resume:
                    if (done = inQueue && job.State == JobStates.ON_HOLD)
                        job.Release();
                    break;
                case JobOperation.Cancel:
                    if (done = inQueue && !job.Finished)
                        job.End(JobStates.CANCELED, JobResult.Canceled);
                    break;
                case JobOperation.Delete:
                    if (done = inQueue)
                    {
                        if (!job.Finished)
                            job.End(JobStates.CANCELED, JobResult.Deleted);
                        Jobs.Remove(job);
                        Changed(IJobQueue.ChangeType.JobDeleted, job.Id);
                    }
                    break;
                case JobOperation.Remove:
                    if (done = inQueue && job.Finished)
                    {
                        Jobs.Remove(job);
                        Changed(IJobQueue.ChangeType.JobDeleted, job.Id);
                    }
                    break;
                case JobOperation.MoveAfter:
                    if (done = inQueue && after != null && after != job && Jobs.Contains(after))
                    {
                        Jobs.Remove(job);
                        Jobs.Insert(Jobs.IndexOf(after) + 1, job);
                        Changed(IJobQueue.ChangeType.JobMoved, job.Id);
                    }
                    break;
            }
            if (QueueStatus() != before)
                Changed(IJobQueue.ChangeType.StatusChanged, 0);
            Monitor.PulseAll(this);
            return done;
        }

        /// <summary>Takes the first running job in queue order one step further, step by step.</summary>
        private void Work()
        {
            while (true)
            {
                lock (this)
                {
                    JobState job;
                    while ((job = Jobs.Find(j => j.Running)) == null)
                        Monitor.Wait(this);
                    job.Step();
                }
                Thread.Sleep(StepMilliseconds);
            }
        }
    }

    /// <summary>One job: its state, its ticket's surfaces and where its run has got to.</summary>
    internal sealed unsafe class JobState
    {
        internal readonly JobManagerState Manager;
        internal readonly int Id;
        internal readonly string Uuid = Guid.NewGuid().ToString();
        internal readonly JobTicket.IJobTicket* Ticket;
        internal JobStates State = JobStates.WAITING_FOR_DISK;
        internal HoldReason Hold = HoldReason.NONE;
        internal JobResult Result = JobResult.NotStarted;
        internal IntPtr Callback;
        private JobStates m_stateBeforeHold;
        private int m_surfaces, m_copies, m_step;

        /// <summary>Each surface of each copy takes four steps: ripping, waiting to print, printing,
        /// done.</summary>
        private static readonly JobStates[] s_jobStates =
            { JobStates.RENDERING, JobStates.WAITING_TO_PRINT, JobStates.PRINTING, JobStates.PRINTING };
        private static readonly JobTicket.SurfaceStatus[] s_surfaceStates =
        {
            JobTicket.SurfaceStatus.RIPPING, JobTicket.SurfaceStatus.WAITING_TO_PRINT,
            JobTicket.SurfaceStatus.PRINTING, JobTicket.SurfaceStatus.SUCCESS
        };

        internal JobState(JobManagerState manager, int id, JobTicket.IJobTicket* ticket)
        {
            Manager = manager;
            Id = id;
            Ticket = ticket;
        }

        internal bool Finished
        {
            get { return State == JobStates.PRINTED || State == JobStates.CANCELED || State == JobStates.FAILED; }
        }

        internal bool Running
        {
            get { return State >= JobStates.WAITING_TO_RENDER && State <= JobStates.PRINTING; }
        }

        internal void Begin()
        {
            // The surfaces are those of the ticket's RIP process; the copies its job settings' JobCopies.
            JobTicket.IRipTicket* rip = Ticket->GetRipTicket();
            m_surfaces = rip == null ? 0 : rip->GetNumberOfSurfaces();
            object copies = Ticket->GetSettings()->Get("JobCopies");
            m_copies = copies == null ? 1 : (int)copies;
            m_step = 0;
            Result = JobResult.NotStarted;
            SetState(JobStates.WAITING_TO_RENDER);
        }

        internal void PutOnHold()
        {
            m_stateBeforeHold = State;
            Hold = HoldReason.USER;
            SetState(JobStates.ON_HOLD);
        }

        internal void Release()
        {
            Hold = HoldReason.NONE;
            SetState(m_stateBeforeHold);
        }

        /// <summary>Ends the job; a surface under way is reported with the job's end.</summary>
        internal void End(JobStates state, JobResult result)
        {
            if (state == JobStates.CANCELED)
            {
                SetState(JobStates.CANCELING);
                if (m_step % 4 != 0)
                    SurfaceChanged(m_step / 4 % m_surfaces, JobTicket.SurfaceStatus.CANCELED);
            }
            Hold = HoldReason.NONE;
            Result = result;
            SetState(state);
            if (Callback != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<JobTicket.IJobTicket*, JobResult, void>)NativeObject.Slot((void*)Callback, 2))(Ticket, result);
        }

        /// <summary>One step of the run: the next state of the current surface, or the end.</summary>
        internal void Step()
        {
            int steps = 4 * m_surfaces * m_copies;
            if (m_step == steps)
            {
                End(JobStates.PRINTED, JobResult.Success);
                return;
            }
            int surface = m_step / 4 % m_surfaces, copy = m_step / 4 / m_surfaces, phase = m_step % 4;
            m_step++;
            // A callback may have held or ended the job; what follows is then not reported.
            SetState(s_jobStates[phase]);
            if (Running)
                SurfaceChanged(surface, s_surfaceStates[phase]);
            if (Running && Callback != IntPtr.Zero)
            {
                // Last page: the surfaces of the current copy printed so far; last copy: the
                // copies printed in full.
                int printed = phase == 3 ? surface + 1 : surface;
                if (printed == m_surfaces)
                    copy++;
                ((delegate* unmanaged[Cdecl]<JobTicket.SurfaceStatus, ulong, double, double, uint, uint, void>)NativeObject.Slot((void*)Callback, 1))(
                    s_surfaceStates[phase], 0, 100.0 * m_step / (steps + 1),
                    (steps + 1 - m_step) * JobManagerState.StepMilliseconds / 1000.0, (uint)printed, (uint)copy);
            }
        }

        private void SurfaceChanged(int surface, JobTicket.SurfaceStatus status)
        {
            if (Callback != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<uint, JobTicket.SurfaceStatus, void>)NativeObject.Slot((void*)Callback, 0))((uint)surface, status);
        }

        private void SetState(JobStates state)
        {
            if (state == State)
                return;
            State = state;
            if (Callback != IntPtr.Zero)
                ((delegate* unmanaged[Cdecl]<JobStates, HoldReason, void>)NativeObject.Slot((void*)Callback, 3))(state, Hold);
            Manager.Changed(IJobQueue.ChangeType.JobChanged, Id);
        }
    }
}
