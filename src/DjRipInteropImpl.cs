/*
 * Wraps native printer interfaces for managed callers: ink-supply monitoring, print-job creation
 * and control, and a settings object for placing a link on a surface. InkSlotCallback binds four
 * of its own marshall methods to delegates, exposes each delegate as a function pointer inside an
 * unmanaged holder, and forwards every native call to the matching user delegate. InkSystemMN
 * registers those holders with the printer's ink-system status object and lists the ink groups on
 * demand. PrintingJobManager keeps one static pointer to the native job manager, which GetInstance
 * must fill before CreateJob, RunOperation or GetJobQueue run. Jobs and callbacks reach the
 * manager as raw pointers held by PrintingJob, PrintingJobCallback and PrintingJobManagerCallback.
 * LinkMN stores layout values, and each optional value has a defined flag that its setter raises.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;


namespace IXVEVO.Interop
{
    ///—— CLASS ——————————————————————————————————————————————————
    public class InkSlotCallback : IInkSlotCallbackManaged
    {
        #region Standard-Implementations
        #endregion

        #region Constructor-Destructor
        // ——— Standard constructor ———
        public InkSlotCallback()
        {
            #region Constructor-Implementation
            // Each of the four callbacks is built the same way: a delegate bound to one of this
            // object's marshall methods, a GCHandle on that delegate, and an unmanaged holder that
            // carries its function pointer. A pointer from GetFunctionPointerForDelegate is valid
            // only while its delegate lives, and the local variable would not keep the delegate
            // alive once the constructor returns, so the handle is what keeps it reachable. The
            // cast only gives the holder its native type; the memory behind it is the 16 bytes
            // written by NewHolder.
            unsafe {
                InkSlotMarshallCallback slotStatusMarshall = this.SlotStatusMarshall;
                this.onSlotStatusMarshallGCHandle = GCHandle.Alloc(slotStatusMarshall);
                this.m_slotStatusCallbackUM = (InkSlotStatusCallbackII*)NewHolder(slotStatusMarshall);
                InkSlotMarshallCallback slotLevelMarshall = this.SlotLevelMarshall;
                this.onInkSlotLevelMarshallGCHandle = GCHandle.Alloc(slotLevelMarshall);
                this.m_inkSlotLevelCallbackUM = (InkSlotLevelCallbackII*)NewHolder(slotLevelMarshall);
                InkGroupSlotMarshallCallback groupStatusMarshall = this.GroupSlotStatusMarshall;
                this.onGroupSlotStatusMarshallGCHandle = GCHandle.Alloc(groupStatusMarshall);
                this.m_groupSlotStatusCallbackUM = (InkGroupSlotStatusCallbackII*)NewHolder(groupStatusMarshall);
                InkGroupSlotMarshallCallback groupLevelMarshall = this.GroupSlotLevelMarshall;
                this.onInkGroupSlotLevelMarshallGCHandle = GCHandle.Alloc(groupLevelMarshall);
                this.m_inkGroupSlotLevelCallbackUM = (InkGroupSlotLevelCallbackII*)NewHolder(groupLevelMarshall);
            }
            #endregion
        }

        /// <summary>
        /// Each change the printer reports reaches the matching delegate; a null delegate ignores it.
        /// </summary>
        public InkSlotCallback(OnSlotStatusChangeCallback slotStatusChanged,
            OnInkSlotLevelChangeCallback slotLevelChanged,
            OnGroupSlotStatusChangeCallback groupStatusChanged,
            OnInkGroupSlotLevelChangeCallback groupLevelChanged) : this()
        {
            // Any of the four may be null. The marshall methods test the field on every call, so a
            // null delegate drops that kind of change, and a field replaced later takes effect on
            // the next call.
            this.onSlotStatusChangeCallback = slotStatusChanged;
            this.onInkSlotLevelChangeCallback = slotLevelChanged;
            this.onGroupSlotStatusChangeCallback = groupStatusChanged;
            this.onInkGroupSlotLevelChangeCallback = groupLevelChanged;
        }

        /// <summary>
        /// A 16-byte holder: 8 bytes, then the marshall delegate's Cdecl pointer.
        /// </summary>
        private static unsafe void* NewHolder(Delegate marshall)
        {
            // AllocHGlobal returns unmanaged memory that the garbage collector never moves or
            // frees, so native code can keep the pointer until FreeHolders releases it. Indexing
            // through IntPtr* steps by IntPtr.Size, so in a 64-bit process the function pointer
            // lands at byte offset 8 of the 16.
            IntPtr* holder = (IntPtr*)Marshal.AllocHGlobal(16);
            // The first slot is zeroed explicitly because AllocHGlobal does not clear the memory
            // it returns.
            holder[0] = IntPtr.Zero;
            holder[1] = Marshal.GetFunctionPointerForDelegate(marshall);
            return holder;
        }

        /// <summary>
        /// Native code reaches this through the status holder's pointer. The raw int is cast to
        /// InkSupplyStatus without a range check, so a number with no named member passes through
        /// as that number.
        /// </summary>
        internal void SlotStatusMarshall(int groupIndex, int slotIndex, int status)
        {
            this.onSlotStatusChangeCallback?.Invoke(groupIndex, slotIndex, (InkSupplyStatus)status);
        }

        /// <summary>
        /// The level passes straight through as the native int, with no scaling or clamping here.
        /// </summary>
        internal void SlotLevelMarshall(int groupIndex, int slotIndex, int level)
        {
            this.onInkSlotLevelChangeCallback?.Invoke(groupIndex, slotIndex, level);
        }

        /// <summary>
        /// Group-wide counterpart of SlotStatusMarshall: the same unchecked int-to-InkSupplyStatus
        /// cast, with no slot index.
        /// </summary>
        internal void GroupSlotStatusMarshall(int groupIndex, int status)
        {
            this.onGroupSlotStatusChangeCallback?.Invoke(groupIndex, (InkSupplyStatus)status);
        }

        /// <summary>
        /// Forwards the group level unchanged, and only when a group-level delegate is set.
        /// </summary>
        internal void GroupSlotLevelMarshall(int groupIndex, int level)
        {
            this.onInkGroupSlotLevelChangeCallback?.Invoke(groupIndex, level);
        }

        // ——— Standard destructor ———
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
            #region Finalization-Implementation
            // Work happens only on an explicit Dispose. With isDisposing false nothing is freed,
            // and both the GCHandles and the unmanaged holders stay allocated.
            if (isDisposing) {
                ///—— FINALIZED [INSIDE] ————————————————
                FreeMarshallHandles();
            } // IF END
            #endregion
        }

        /// <summary>
        /// Native code that still holds a pointer from a Retrieve method must stop calling it
        /// before this runs, because this call releases the marshall delegates and frees the
        /// holders.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// The fields come in four groups of three, one group per callback kind: the holder pointer
        /// handed to native code, the user delegate the marshall method forwards to, and the
        /// GCHandle that keeps the marshall delegate alive. The GCHandles start as default, which
        /// reports IsAllocated false.
        /// </summary>
        internal unsafe InkSlotStatusCallbackII* m_slotStatusCallbackUM;
        internal OnSlotStatusChangeCallback onSlotStatusChangeCallback;
        internal GCHandle onSlotStatusMarshallGCHandle = default(GCHandle);
        internal unsafe InkSlotLevelCallbackII* m_inkSlotLevelCallbackUM;
        internal OnInkSlotLevelChangeCallback onInkSlotLevelChangeCallback;
        internal GCHandle onInkSlotLevelMarshallGCHandle = default(GCHandle);
        internal unsafe InkGroupSlotStatusCallbackII* m_groupSlotStatusCallbackUM;
        internal OnGroupSlotStatusChangeCallback onGroupSlotStatusChangeCallback;
        internal GCHandle onGroupSlotStatusMarshallGCHandle = default(GCHandle);
        internal unsafe InkGroupSlotLevelCallbackII* m_inkGroupSlotLevelCallbackUM;
        internal OnInkGroupSlotLevelChangeCallback onInkGroupSlotLevelChangeCallback;
        internal GCHandle onInkGroupSlotLevelMarshallGCHandle = default(GCHandle);

        /// <summary>
        /// Returns the holder built in the constructor, or null after Dispose. This object owns the
        /// pointer, so a caller must not free it.
        /// </summary>
        public virtual unsafe InkSlotStatusCallbackII*
            RetrieveStatusCallbackUM()
        {
            return this.m_slotStatusCallbackUM;
        }

        public virtual unsafe InkSlotLevelCallbackII*
            RetrieveLevelCallbackUM()
        {
            return this.m_inkSlotLevelCallbackUM;
        }

        public virtual unsafe InkGroupSlotStatusCallbackII*
            RetrieveGroupStatusCallbackUM()
        {
            return this.m_groupSlotStatusCallbackUM;
        }

        public virtual unsafe InkGroupSlotLevelCallbackII*
            RetrieveGroupLevelCallbackUM()
        {
            return this.m_inkGroupSlotLevelCallbackUM;
        }
        private void FreeMarshallHandles()
        {
            // GCHandle.Free throws on a handle that was never allocated or was already freed, so
            // only allocated handles are freed and a second Dispose finds none.
            if (this.onSlotStatusMarshallGCHandle.IsAllocated) this.onSlotStatusMarshallGCHandle.Free();
            if (this.onInkSlotLevelMarshallGCHandle.IsAllocated) this.onInkSlotLevelMarshallGCHandle.Free();
            if (this.onGroupSlotStatusMarshallGCHandle.IsAllocated) this.onGroupSlotStatusMarshallGCHandle.Free();
            if (this.onInkGroupSlotLevelMarshallGCHandle.IsAllocated) this.onInkGroupSlotLevelMarshallGCHandle.Free();
            FreeHolders();
        }

        private unsafe void FreeHolders()
        {
            // FreeHolders runs after the handles are released, inside FreeMarshallHandles, so both
            // the delegates and their holders are gone once Dispose returns.
            Marshal.FreeHGlobal((IntPtr)this.m_slotStatusCallbackUM);
            Marshal.FreeHGlobal((IntPtr)this.m_inkSlotLevelCallbackUM);
            Marshal.FreeHGlobal((IntPtr)this.m_groupSlotStatusCallbackUM);
            Marshal.FreeHGlobal((IntPtr)this.m_inkGroupSlotLevelCallbackUM);
            // Nulling the fields makes every Retrieve method return null from now on. It also
            // means a second FreeHolders passes only zero pointers, which FreeHGlobal ignores.
            this.m_slotStatusCallbackUM = null;
            this.m_inkSlotLevelCallbackUM = null;
            this.m_groupSlotStatusCallbackUM = null;
            this.m_inkGroupSlotLevelCallbackUM = null;
        }
    } // CLASS END

    ///—— CLASS ——————————————————————————————————————————————————
    /// InkSystemMN class
    public class InkSystemMN : IDisposable
    {
        #region Standard-Implementations
        #endregion
        /// <summary>
        /// These pointers stay null unless the two-argument constructor received a connection that
        /// has a device, plus a callback. IsConnected tests m_device and m_inkSystemStatus.
        /// </summary>
        internal unsafe IInkSystemStatus* m_inkSystemStatus;
        /// <summary>
        /// Holding this reference keeps the callback object, whose holder pointers were registered
        /// with the ink system, reachable for as long as this object is.
        /// </summary>
        internal IInkSlotCallbackManaged m_inkSlotCallback;
        internal unsafe IPrinter.Printer* m_device;
        /// <summary>
        /// InkGroupSlots builds this list lazily and ReleaseCachedGroupInkSlots tears it down; null
        /// means it has not been built.
        /// </summary>
        internal Collection<InkGroupSlotSystem> m_cachedGroupInkSlots;

        public unsafe InkSystemMN(PrinterConnectionMN existingConnection,
            IInkSlotCallbackManaged inkSlotCallback)
        {
            // If any of the three is null, the object stays disconnected: no native call is made,
            // IsConnected returns false and InkGroupSlots returns null.
            if (existingConnection != null && existingConnection.Device != null && inkSlotCallback != null) {
                this.m_device = existingConnection.Device;
                this.m_inkSlotCallback = inkSlotCallback;
                // The status object comes from the device. The four holders are then registered in
                // the order status, level, group status, group level, and from that point changes
                // reach the callback object's delegates, so that object must not be disposed while
                // the registration stands.
                this.m_inkSystemStatus = this.m_device->GetInkSystemStatus();
                this.m_inkSystemStatus->AddCallbacks(inkSlotCallback.RetrieveStatusCallbackUM(),
                    inkSlotCallback.RetrieveLevelCallbackUM(), inkSlotCallback.RetrieveGroupStatusCallbackUM(),
                    inkSlotCallback.RetrieveGroupLevelCallbackUM());
            }
        }

        #region Constructor-Destructor
        // ——— Standard constructor ———
        public InkSystemMN()
        {
            #region Constructor-Implementation
            #endregion
        }
        #endregion

        /// <summary>
        /// The printer's ink groups with their slots, listed on first read; null when not connected.
        /// Their status and level are read from the printer on each access.
        /// </summary>
        public virtual unsafe Collection<InkGroupSlotSystem> InkGroupSlots
        {
            get
            {
                // The list is built once, so later reads return the same collection and do not
                // notice groups the printer adds or removes. GetGroupCount is called again at each
                // loop test; for a count of 3 the loop reads groups 0, 1 and 2.
                if (this.m_cachedGroupInkSlots == null && this.IsConnected()) {
                    this.m_cachedGroupInkSlots = new Collection<InkGroupSlotSystem>();
                    for (int i = 0; i < this.m_inkSystemStatus->GetGroupCount(); i++) {
                        // Each wrapper is built from the native group pointer that GetGroup
                        // returns for that index.
                        this.m_cachedGroupInkSlots.Add(new InkGroupSlotSystem(this.m_inkSystemStatus->GetGroup(i)));
                    }
                }
                // Null while disconnected, so callers must check the result before enumerating it.
                return this.m_cachedGroupInkSlots;
            }
        }

        /// <summary>
        /// Tears the cache down from the inside out: each slot, then each group's slot collection,
        /// then each group, then the outer list. Whatever implements IDisposable is disposed and
        /// null entries are skipped. The field ends as null, so a later InkGroupSlots read on a
        /// connected object builds a fresh list.
        /// </summary>
        private void ReleaseCachedGroupInkSlots()
        {
            // The local copy serves only the null test and the loop; the later Clear and Dispose
            // go through the field, which refers to the same list.
            Collection<InkGroupSlotSystem> cachedGroups = this.m_cachedGroupInkSlots;
            if (cachedGroups != null) {
                foreach (InkGroupSlotSystem group in cachedGroups) {
                    if (group != null) {
                        if (group.SlotCollection != null) {
                            // The using block disposes the enumerator before the collection it
                            // came from is cleared.
                            using (IEnumerator<InkSlotSystem> slotEnumerator = group.SlotCollection.GetEnumerator()) {
                                while (slotEnumerator.MoveNext()) {
                                    InkSlotSystem slot = slotEnumerator.Current;
                                    if (slot != null) {
                                        // Slot types need not implement IDisposable; for those the
                                        // as-cast yields null and the slot is skipped.
                                        IDisposable disposable = slot as
                                            IDisposable;
                                        if (disposable != null) {
                                            disposable.Dispose();
                                        }
                                    }
                                }
                            }
                            // The slots are enumerated through the SlotCollection property but
                            // cleared and dropped through the internal m_slotCollection field, so
                            // both must refer to the same collection for the clear to reach what
                            // was enumerated.
                            group.m_slotCollection.Clear();
                            IDisposable disposableSlots = group.m_slotCollection as
                                IDisposable;
                            if (disposableSlots != null) {
                                disposableSlots.Dispose();
                            }
                            group.m_slotCollection = null;
                        }
                        // A group is disposed only after its slot collection has been emptied and
                        // its field set to null.
                        IDisposable disposableGroup = group as IDisposable;
                        if (disposableGroup != null) {
                            disposableGroup.Dispose();
                        }
                    }
                }
                // Clearing before the reference is dropped empties the list for any other holder
                // of the same collection, such as a caller that kept the result of InkGroupSlots.
                this.m_cachedGroupInkSlots.Clear();
                IDisposable disposableGroups = this.m_cachedGroupInkSlots as
                    IDisposable;
                if (disposableGroups != null) {
                    disposableGroups.Dispose();
                }
                this.m_cachedGroupInkSlots = null;
            }
        }

        /// <summary>
        /// U1 marshals the bool as a single byte when this member is called across an interop
        /// boundary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsConnected()
        {
            // Only the pointers are tested; a non-null pointer does not show whether the printer
            // can still be reached.
            return this.m_device != null && this.m_inkSystemStatus != null;
        }
        #region Destructor
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
            #region Finalization-Implementation
            // Only the cached group and slot wrappers are released. m_device, m_inkSystemStatus
            // and the callback reference keep their values, so IsConnected still returns true
            // afterwards and a later InkGroupSlots read builds the list again.
            if (isDisposing) {
                ///—— FINALIZED [INSIDE] ————————————————
                ReleaseCachedGroupInkSlots();
            } // IF END
            #endregion
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    } // CLASS END

    ///—— CLASS ——————————————————————————————————————————————————
    /// PrintingJobCallback class
    public partial class PrintingJobCallback : IPrintingJobCallback
    {
        #region Standard-Implementations
        #endregion
        /// <summary>
        /// Native callback structure pointer, supplied through AssignCallbackUM and returned
        /// unchanged by RetrieveCallbackUM.
        /// </summary>
        internal unsafe JobCallbackII* m_callbackUM;
        internal SurfaceStatusChangedCallback m_surfaceStatusChangedCallback;
        /// <summary>
        /// The marshall methods invoke the progress, completion and status delegates without a null
        /// check. Each must be set before native code calls the matching marshall method, or that
        /// call throws NullReferenceException.
        /// </summary>
        internal JobProgressChangedCallback m_jobProgressChangedCallback;
        internal JobCompleteCallback m_jobCompleteCallback;
        internal JobStatusChangedCallback m_jobStatusChangedCallback;
        /// <summary>
        /// GCHandles for the marshall delegates; at their default values they report IsAllocated
        /// false.
        /// </summary>
        internal GCHandle m_surfaceStatusChangedMarshallGCHandle = default(GCHandle);
        internal GCHandle m_jobProgressChangedMarshallGCHandle = default(GCHandle);
        internal GCHandle m_jobCompleteMarshallGCHandle = default(GCHandle);
        internal GCHandle m_jobStatusChangedMarshallGCHandle = default(GCHandle);

        /// <summary>
        /// Converts the native surface status and the pause-reason flags, then forwards them with
        /// the progress and remaining-time values unchanged.
        /// </summary>
        internal void JobProgressChangedMarshall(
            JobTicket.SurfaceStatus status,
            ulong pauseReason,
            double progress,
            double remainingTime,
            uint lastPagePrinted,
            uint lastCopyPrinted)
        {
            // Native enum and flag values are converted through NativeModule before the managed
            // delegate sees them.
            SurfaceStatus cSharpStatus = NativeModule.GetSurfaceStatus(status);
            PrintAlerts cSharpPauseReason = NativeModule.GetPrintAlerts(pauseReason);
            // The page and copy counts arrive as uint and are cast to int. In the default
            // unchecked context a value above int.MaxValue wraps, so 4294967295 reaches the
            // delegate as -1.
            m_jobProgressChangedCallback(cSharpStatus, cSharpPauseReason,
                progress, remainingTime, (int)lastPagePrinted,
                (int)lastCopyPrinted);
        }

        internal unsafe void JobCompleteMarshall(JobTicket.IJobTicket* ticketUM,
            JobManager.JobResult resultMN)
        {
            // Converts the native job result with NativeModule.GetJobResult and passes it to the
            // completion delegate.
            JobResult cSharpJobResult = NativeModule.GetJobResult(resultMN);
            m_jobCompleteCallback(cSharpJobResult);
        }

        internal void JobStatusChangedMarshall(JobManager.JobStates
            newJobStatus, JobManager.HoldReason holdReason)
        {
            // The status and the hold reason are converted separately, and the delegate receives
            // both values on every call.
            JobStatus cSharpJobStatus = NativeModule.GetJobStatus(newJobStatus);
            HoldReason cSharpHoldReason = NativeModule.
                GetHoldReasonStatus(holdReason);
            m_jobStatusChangedCallback(cSharpJobStatus, cSharpHoldReason);
        }


        /// <summary>
        /// Stores the pointer as given, null included, and replaces any earlier pointer without
        /// releasing it.
        /// </summary>
        public virtual unsafe void AssignCallbackUM(
            JobCallbackII* callbackUM)
        {
            this.m_callbackUM = callbackUM;
        }

        public virtual unsafe JobCallbackII* RetrieveCallbackUM()
        {
            return this.m_callbackUM;
        }
        #region Destructor
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
            #region Finalization-Implementation
            // Releases the marshall delegate handles, but only on an explicit Dispose.
            if (isDisposing) {
                ///—— FINALIZED [INSIDE] ————————————————
                FreeMarshallHandles();
            } // IF END
            #endregion
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    } // CLASS END

    ///—— CLASS ——————————————————————————————————————————————————
    public partial class PrintingJob : IPrintingJob
    {
        #region Standard-Implementations
        #endregion
        /// <summary>
        /// Native job pointer from the job manager's CreateJob, assigned through AssignJobUM; the
        /// constructor sets it to null until then.
        /// </summary>
        internal unsafe JobManager.IJob* m_jobUM;
        #region Constructor-Destructor
        // ——— Standard constructor ———
        public unsafe PrintingJob()
        {
            #region Constructor-Implementation
            this.m_jobUM = null;
            #endregion
        }

        // ——— Standard destructor ———
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
            #region Finalization-Implementation
            // An explicit Dispose hands the native job to ReleaseJob; with isDisposing false
            // nothing happens.
            if (isDisposing) {
                ///—— FINALIZED [INSIDE] ————————————————
                ReleaseJob();
            } // IF END
            #endregion
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// CreateJob calls this once, straight after construction. A second call replaces the
        /// pointer without releasing the earlier job.
        /// </summary>
        public virtual unsafe void AssignJobUM(JobManager.IJob* jobUM)
        {
            this.m_jobUM = jobUM;
        }

        /// <summary>
        /// RunOperation reads this pointer for both the job argument and the after-job argument.
        /// </summary>
        public virtual unsafe JobManager.IJob* RetrieveJobUM()
        {
            return this.m_jobUM;
        }
    } // CLASS END

    ///—— CLASS ——————————————————————————————————————————————————
    /// PrintingJobManagerCallback class
    public partial class PrintingJobManagerCallback : IPrintingJobManagerCallback
    {
        #region Standard-Implementations
        #endregion
        /// <summary>
        /// Native callback pointer that RunOperation hands to the job manager; it is set through
        /// AssignCallbackUM, not created here.
        /// </summary>
        internal unsafe JobManagerCallbackII* m_callbackUM;
        internal OperationResultCallback m_operationResultCallback;
        /// <summary>
        /// Handle for the operation-result marshall delegate; Dispose releases it through
        /// FreeMarshallHandles.
        /// </summary>
        internal GCHandle m_operationResultMarshallGCHandle = default(GCHandle);
        #region Constructor-Destructor
        public virtual unsafe void AssignCallbackUM(
            JobManagerCallbackII* callbackUM)
        {
            // Stores the pointer as given and replaces any earlier pointer without releasing it.
            this.m_callbackUM = callbackUM;
        }

        public virtual unsafe JobManagerCallbackII* RetrieveCallbackUM()
        {
            return this.m_callbackUM;
        }

        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
            #region Finalization-Implementation
            if (isDisposing) {
                ///—— FINALIZED [INSIDE] ────────────────
                FreeMarshallHandles();
            } // IF END
            #endregion
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    } // CLASS END

    ///—— CLASS ——————————————————————————————————————————————————
    /// PrintingJobManager class
    public class PrintingJobManager : IDisposable
    {
        #region Standard-Implementations
        #endregion
        /// <summary>
        /// Process-wide pointer to the native job manager, shared by every static method. It is
        /// null until GetInstance runs, and CreateJob, RunOperation and GetJobQueue each
        /// dereference it without a check.
        /// </summary>
        private static unsafe JobManager.IJobManager* s_jobManagerInstance;

        // ——— Standard destructor ———
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
        }

        // ——— Standard constructor ———
        private PrintingJobManager()
        {
            #region Constructor-Implementation
            #endregion
        }

        /// <summary>
        /// The constructor is private, so no code outside this class can create an instance, and
        /// Dispose(bool) has nothing to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseResources()
        {
        }

        public static unsafe void GetInstance()
        {
            // Overwrites the static pointer on every call and returns nothing; callers reach the
            // manager only through the static methods below.
            s_jobManagerInstance = NativeModule.GetJobManagerInstance();
        }

        /// <summary>
        /// Makes a job from the ticket and puts it at the end of the queue, where it waits for a
        /// Start operation. Call GetInstance first.
        /// </summary>
        public static unsafe IPrintingJob CreateJob(IPrintingJobTicket jobTicketMN)
        {
            // The wrapper is created first and then receives the native job pointer. A null ticket
            // throws NullReferenceException at RetrieveJobTicketUM, before any native call.
            PrintingJob job = new PrintingJob();
            job.AssignJobUM(s_jobManagerInstance->CreateJob(jobTicketMN.RetrieveJobTicketUM()));
            return job;
        }

        /// <summary>
        /// Runs the operation on the job; afterJobMN is the job a MoveAfter moves it behind, else
        /// null. The operation and its result come back on the callback.
        /// </summary>
        public static unsafe void RunOperation(JobManagerOperation operation, IPrintingJob jobMN,
            IPrintingJob afterJobMN, IPrintingJobManagerCallback callbackMN)
        {
            // The managed operations have the native operations' numbers.
            s_jobManagerInstance->RunOperation((JobManager.JobOperation)operation, jobMN.RetrieveJobUM(),
                afterJobMN == null ? null : afterJobMN.RetrieveJobUM(), callbackMN.RetrieveCallbackUM());
        }

        /// <summary>
        /// The job manager's queue.
        /// </summary>
        public static unsafe IJobQueueMN GetJobQueue()
        {
            // Each call builds a new JobQueueMN wrapper around the pointer the native manager
            // returns, so two calls give two distinct managed objects.
            JobQueueMN jobQueue = new JobQueueMN();
            jobQueue.AssignJobQueueUM(s_jobManagerInstance->GetJobQueue());
            return jobQueue;
        }
    } // CLASS END

    ///—— CLASS ——————————————————————————————————————————————————
    public class LinkMN : ILinkMN
    {
        /// <summary>
        /// Plain storage for one link's layout request: identifiers, boxes, scale, rotation,
        /// margins, alignments and flags, plus a string property store. No member of this class
        /// checks one value against another or computes a layout.
        /// </summary>
        internal int m_linkID;
        internal int m_surfaceID;
        internal int m_pageID;
        internal int m_groupID;
        internal System.Windows.Rect
            m_inputBox;
        internal
            System.Windows.Rect m_boundingBox;
        /// <summary>
        /// The scale factors and the rotation each have a value, a defined flag raised by the
        /// setter and a locked flag raised by a Lock method. No method clears either flag, and the
        /// value reads as 0 or the enum default until it is set.
        /// </summary>
        internal double m_XScaleFactor;
        internal bool m_isXScaleFactorDefined;
        internal bool m_isXScaleFactorLocked;
        internal double m_YScaleFactor;
        internal bool m_isYScaleFactorDefined;
        internal bool m_isYScaleFactorLocked;
        internal RotationMN m_rotation;
        internal bool m_isRotationDefined;
        internal bool m_isRotationLocked;
        /// <summary>
        /// Both the corner setter and SetOutputMediaBox raise this flag; no other box field has a
        /// defined flag.
        /// </summary>
        internal bool m_isOutputMediaBoxTopLeftCornerDefined;
        internal
            System.Windows.Rect m_outputMediaBox;
        internal System.Windows.Rect
            m_outputCropBox;
        internal
            System.Windows.Size m_fitToSize;
        internal
            System.Windows.Size m_pageSize;
        internal HorizontalAlignmentMN m_cropToMediaBoxHorizontalAlignment;
        internal VerticalAlignmentMN m_cropToMediaBoxVerticalAlignment;
        internal double m_requestedPageMarginTop;
        internal bool m_isRequestedPageMarginTopDefined;
        internal double m_requestedPageMarginBottom;
        internal bool m_isRequestedPageMarginBottomDefined;
        internal double m_requestedPageMarginLeft;
        internal bool m_isRequestedPageMarginLeftDefined;
        internal double m_requestedPageMarginRight;
        internal bool m_isRequestedPageMarginRightDefined;
        /// <summary>
        /// Actual page margins, kept beside the requested ones without defined flags; this class
        /// never copies one set into the other.
        /// </summary>
        internal double m_pageMarginTop;
        internal double m_pageMarginBottom;
        internal double m_pageMarginLeft;
        internal double m_pageMarginRight;
        internal HorizontalAlignmentMN m_linkToSurfaceHorizontalAlignment;
        internal VerticalAlignmentMN m_linkToSurfaceVerticalAlignment;
        internal double m_requestedLinkToSurfaceMarginTop;
        internal bool m_isRequestedLinkToSurfaceMarginTopDefined;
        internal double m_requestedLinkToSurfaceMarginBottom;
        internal bool m_isRequestedLinkToSurfaceMarginBottomDefined;
        internal double m_requestedLinkToSurfaceMarginLeft;
        internal bool m_isRequestedLinkToSurfaceMarginLeftDefined;
        internal double m_requestedLinkToSurfaceMarginRight;
        internal bool m_isRequestedLinkToSurfaceMarginRightDefined;
        internal bool m_avoidClipping;
        internal bool m_avoidClippingAddsMinimumRequiredMargin;
        internal bool m_nestInSingleSurface;
        /// <summary>
        /// The generic property store. As with the typed values, a lock is only recorded: it does
        /// not block a later SetProperty.
        /// </summary>
        internal Dictionary<string, string> m_properties = new Dictionary<string, string>();
        internal HashSet<string> m_lockedProperties = new HashSet<string>();

        #region Standard-Implementations
        #endregion

        #region Constructor-Destructor
        // ——— Standard constructor ———
        public LinkMN()
        {
            #region Constructor-Implementation
            #endregion
        }
        #endregion

        private void ReleaseResources()
        {
        }

        /// <summary>
        /// Identifiers are stored as given, with no uniqueness or range check.
        /// </summary>
        public virtual int LinkId
        {
            get { return m_linkID; }
            set { m_linkID = value; }
        }

        public virtual int SurfaceId
        {
            get { return m_surfaceID; }
            set { m_surfaceID = value; }
        }

        public virtual int PageId
        {
            get { return m_pageID; }
            set { m_pageID = value; }
        }

        public virtual int GroupId
        {
            get { return m_groupID; }
            set { m_groupID = value; }
        }

        /// <summary>
        /// Rect is a value type, so the getter returns a copy. Changing fields on that copy does
        /// not alter the link; assign a whole new Rect instead.
        /// </summary>
        public virtual System.Windows.Rect InputBox
        {
            get { return m_inputBox; }
            set { m_inputBox = value; }
        }

        public virtual System.Windows.Rect BoundingBox
        {
            get { return m_boundingBox; }
            set { m_boundingBox = value; }
        }

        public virtual double XScaleFactor
        {
            get { return m_XScaleFactor; }
            // Any assignment raises the defined flag, even of 0 or of the current value, so
            // IsXScaleFactorDefined reports whether a value was ever assigned, not whether it
            // differs from the default.
            set { m_isXScaleFactorDefined = true; m_XScaleFactor = value; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsXScaleFactorDefined()
        {
            return m_isXScaleFactorDefined;
        }

        /// <summary>
        /// This only records the lock: the XScaleFactor setter still accepts new values afterwards,
        /// and no method removes the lock.
        /// </summary>
        public virtual void LockXScaleFactor()
        {
            m_isXScaleFactorLocked = true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsXScaleFactorLocked()
        {
            return m_isXScaleFactorLocked;
        }

        public virtual double YScaleFactor
        {
            get { return m_YScaleFactor; }
            set
            {
                m_isYScaleFactorDefined = true;
                m_YScaleFactor = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsYScaleFactorDefined()
        {
            return m_isYScaleFactorDefined;
        }

        public virtual void LockYScaleFactor()
        {
            // Same as LockXScaleFactor: the flag is recorded, and the YScaleFactor setter does not
            // consult it.
            m_isYScaleFactorLocked = true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsYScaleFactorLocked()
        {
            return m_isYScaleFactorLocked;
        }

        public virtual RotationMN RotationManaged
        {
            get { return m_rotation; }
            // Assigning any RotationMN value, the default one included, raises the defined flag.
            set { m_isRotationDefined = true; m_rotation = value; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRotationDefined()
        {
            return m_isRotationDefined;
        }

        public virtual void LockRotation()
        {
            m_isRotationLocked = true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRotationLocked()
        {
            return m_isRotationLocked;
        }

        public virtual System.Windows.Point OutputMediaBoxTopLeftCorner
        {
            get
            {
                // The corner is built from the box's X and Y; the box's width and height play no
                // part.
                System.Windows.Point retValue = new System.Windows.Point(
                    m_outputMediaBox.X, m_outputMediaBox.Y);
                return retValue;
            }
            set
            {
                m_isOutputMediaBoxTopLeftCornerDefined = true;
                // The Rect field is changed in place, which works because m_outputMediaBox is a
                // field; the compiler rejects the same assignment through a property. If the box
                // holds Rect.Empty, the X setter throws InvalidOperationException after the
                // defined flag has already been raised, while the default all-zero Rect accepts
                // the assignment.
                m_outputMediaBox.X = value.X;
                m_outputMediaBox.Y = value.Y;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsOutputMediaBoxTopLeftCornerDefined()
        {
            return m_isOutputMediaBoxTopLeftCornerDefined;
        }

        public virtual double GetOutputMediaBoxWidth()
        {
            // For Rect.Empty, Width reads as negative infinity; for a box that was never set it
            // reads 0.
            return m_outputMediaBox.Width;
        }

        public virtual double GetOutputMediaBoxHeight()
        {
            return m_outputMediaBox.Height;
        }

        public virtual System.Windows.Rect GetOutputMediaBox()
        {
            return m_outputMediaBox;
        }

        public virtual void
            SetOutputMediaBox(System.Windows.Rect outputMediaBox)
        {
            // Any Rect raises the corner-defined flag, Rect.Empty included, because the whole box
            // is replaced, corner and size together.
            m_isOutputMediaBoxTopLeftCornerDefined = true;
            m_outputMediaBox = outputMediaBox;
        }

        public virtual System.Windows.Point OutputCropBoxTopLeftCorner
        {
            get
            {
                System.Windows.Point retValue = new System.Windows.Point(
                    m_outputCropBox.X, m_outputCropBox.Y);
                return retValue;
            }
            set
            {
                // Unlike the media box, moving the crop-box corner raises no flag. The Rect.Empty
                // rule for X and Y assignments applies here too.
                m_outputCropBox.X = value.X;
                m_outputCropBox.Y = value.Y;
            }
        }

        /// <summary>
        /// Read-only views of the crop-box size; to change the size, assign a whole Rect through
        /// OutputCropBox.
        /// </summary>
        public virtual double OutputCropBoxWidth { get { return m_outputCropBox.Width; } }
        public virtual double OutputCropBoxHeight { get { return m_outputCropBox.Height; } }

        public virtual System.Windows.Rect OutputCropBox
        {
            get { return m_outputCropBox; }
            set { m_outputCropBox = value; }
        }

        public virtual double FitToWidth
        {
            get { return m_fitToSize.Width; }
            // The Size field is changed in place. Its Width setter throws ArgumentException for a
            // negative value and InvalidOperationException when the size is Size.Empty, so a
            // FitToSize of Size.Empty must be replaced whole before either side is set.
            set { m_fitToSize.Width = value; }
        }

        public virtual double FitToHeight
        {
            get { return m_fitToSize.Height; }
            set { m_fitToSize.Height = value; }
        }

        public virtual System.Windows.Size FitToSize
        {
            get { return m_fitToSize; }
            set { m_fitToSize = value; }
        }

        public virtual double PageWidth
        {
            get { return m_pageSize.Width; }
            // The same Size rules as FitToWidth apply: the Size setter rejects a negative value,
            // and an Empty size must be replaced whole first.
            set { m_pageSize.Width = value; }
        }

        public virtual double PageHeight
        {
            get { return m_pageSize.Height; }
            set { m_pageSize.Height = value; }
        }

        public virtual System.Windows.Size PageSize
        {
            get { return m_pageSize; }
            set { m_pageSize = value; }
        }

        public virtual HorizontalAlignmentMN CropToMediaBoxHorizontalAlignment
        {
            get { return m_cropToMediaBoxHorizontalAlignment; }
            set { m_cropToMediaBoxHorizontalAlignment = value; }
        }

        public virtual VerticalAlignmentMN CropToMediaBoxVerticalAlignment
        {
            get { return m_cropToMediaBoxVerticalAlignment; }
            set { m_cropToMediaBoxVerticalAlignment = value; }
        }

        public virtual double RequestedPageMarginTop
        {
            get { return m_requestedPageMarginTop; }
            set
            {
                // The requested page margins follow the scale-factor pattern without a lock. The
                // setter raises the flag, so a margin explicitly set to 0 can be told apart from
                // one never set.
                m_isRequestedPageMarginTopDefined = true;
                m_requestedPageMarginTop = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRequestedPageMarginTopDefined()
        {
            return m_isRequestedPageMarginTopDefined;
        }

        public virtual double RequestedPageMarginBottom
        {
            get { return m_requestedPageMarginBottom; }
            set
            {
                m_isRequestedPageMarginBottomDefined = true;
                m_requestedPageMarginBottom = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRequestedPageMarginBottomDefined()
        {
            return m_isRequestedPageMarginBottomDefined;
        }

        public virtual double RequestedPageMarginLeft
        {
            get { return m_requestedPageMarginLeft; }
            set
            {
                m_isRequestedPageMarginLeftDefined = true;
                m_requestedPageMarginLeft = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRequestedPageMarginLeftDefined()
        {
            return m_isRequestedPageMarginLeftDefined;
        }

        public virtual double RequestedPageMarginRight
        {
            get { return m_requestedPageMarginRight; }
            set
            {
                m_isRequestedPageMarginRightDefined = true;
                m_requestedPageMarginRight = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRequestedPageMarginRightDefined()
        {
            return m_isRequestedPageMarginRightDefined;
        }

        public virtual double PageMarginTop
        {
            get { return m_pageMarginTop; }
            // The actual margins have no defined flag, so a margin set to 0 cannot be told apart
            // from one never set.
            set { m_pageMarginTop = value; }
        }

        public virtual double PageMarginBottom
        {
            get { return m_pageMarginBottom; }
            set { m_pageMarginBottom = value; }
        }

        public virtual double PageMarginLeft
        {
            get { return m_pageMarginLeft; }
            set { m_pageMarginLeft = value; }
        }

        public virtual double PageMarginRight
        {
            get { return m_pageMarginRight; }
            set { m_pageMarginRight = value; }
        }

        public virtual HorizontalAlignmentMN LinkToSurfaceHorizontalAlignment
        {
            get { return m_linkToSurfaceHorizontalAlignment; }
            set { m_linkToSurfaceHorizontalAlignment = value; }
        }

        public virtual VerticalAlignmentMN LinkToSurfaceVerticalAlignment
        {
            get { return m_linkToSurfaceVerticalAlignment; }
            set { m_linkToSurfaceVerticalAlignment = value; }
        }

        public virtual double RequestedLinkToSurfaceMarginTop
        {
            get { return m_requestedLinkToSurfaceMarginTop; }
            set
            {
                // The link-to-surface margins follow the same defined-flag pattern as the
                // requested page margins.
                m_isRequestedLinkToSurfaceMarginTopDefined = true;
                m_requestedLinkToSurfaceMarginTop = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRequestedLinkToSurfaceMarginTopDefined()
        {
            return m_isRequestedLinkToSurfaceMarginTopDefined;
        }

        public virtual double RequestedLinkToSurfaceMarginBottom
        {
            get { return m_requestedLinkToSurfaceMarginBottom; }
            set
            {
                m_isRequestedLinkToSurfaceMarginBottomDefined = true;
                m_requestedLinkToSurfaceMarginBottom = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRequestedLinkToSurfaceMarginBottomDefined()
        {
            return m_isRequestedLinkToSurfaceMarginBottomDefined;
        }

        public virtual double RequestedLinkToSurfaceMarginLeft
        {
            get { return m_requestedLinkToSurfaceMarginLeft; }
            set
            {
                m_isRequestedLinkToSurfaceMarginLeftDefined = true;
                m_requestedLinkToSurfaceMarginLeft = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRequestedLinkToSurfaceMarginLeftDefined()
        {
            return m_isRequestedLinkToSurfaceMarginLeftDefined;
        }

        public virtual double RequestedLinkToSurfaceMarginRight
        {
            get { return m_requestedLinkToSurfaceMarginRight; }
            set
            {
                m_isRequestedLinkToSurfaceMarginRightDefined = true;
                m_requestedLinkToSurfaceMarginRight = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRequestedLinkToSurfaceMarginRightDefined()
        {
            return m_isRequestedLinkToSurfaceMarginRightDefined;
        }

        public virtual bool AvoidClipping
        {
            // U1 makes each of these bools cross interop as a single byte, both as a return value
            // and as a parameter.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_avoidClipping; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_avoidClipping = value; }
        }

        public virtual bool AvoidClippingAddsMinimumRequiredMargin
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_avoidClippingAddsMinimumRequiredMargin; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_avoidClippingAddsMinimumRequiredMargin = value; }
        }

        public virtual bool NestInSingleSurface
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_nestInSingleSurface; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_nestInSingleSurface = value; }
        }

        public virtual void SetProperty(string
            keyMN, string valueMN)
        {
            // Both arguments are checked before the store changes; a key that already exists is
            // overwritten.
            if (keyMN == null) throw new ArgumentNullException("keyMN");
            if (valueMN == null) throw new ArgumentNullException("valueMN");
            // The dictionary uses the default ordinal string comparer, so keys that differ only in
            // case are separate entries.
            m_properties[keyMN] = valueMN;
        }

        public virtual string GetPropertyAsString(string keyMN)
        {
            if (keyMN == null) throw new ArgumentNullException("keyMN");
            // An unknown key reads as the empty string.
            string valueMN;
            return m_properties.TryGetValue(keyMN, out valueMN) ? valueMN : string.Empty;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsPropertyDefined(string keyMN)
        {
            if (keyMN == null) throw new ArgumentNullException("keyMN");
            // Use this to tell a key stored with an empty value from a key never stored, since
            // GetPropertyAsString returns the same result for both.
            return m_properties.ContainsKey(keyMN);
        }
        public virtual void LockProperty(
            string keyMN)
        {
            if (keyMN == null) throw new ArgumentNullException("keyMN");
            // Any key can be locked, stored or not. Locking the same key twice does no harm,
            // because HashSet.Add ignores a duplicate.
            m_lockedProperties.Add(keyMN);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsPropertyLocked(string keyMN)
        {
            if (keyMN == null) throw new ArgumentNullException("keyMN");
            // Lock state is kept apart from the value store, so removing or overwriting a value
            // leaves its lock in place.
            return m_lockedProperties.Contains(keyMN);
        }

        #region Destructor
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
        }

        /// <summary>
        /// Dispose(bool) does nothing in this class, so Dispose only suppresses finalization unless
        /// a derived class overrides Dispose(bool).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    } // CLASS END

    #region Other-Classes
    #endregion

    #region Other-Classes-Code
    #endregion
} // NAMESPACE END
