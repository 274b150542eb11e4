/*
 * Converts native printer-device status, activity, category, severity, job-result and job-queue
 * enums into the matching IXVEVO.Interop values. It also holds many small pointer helpers over
 * native container memory: iterators that hold a single 64-bit node address, readers that add
 * fixed offsets, buffer-release wrappers around delete, and guarded copy routines. Each iterator
 * is just that address, so copying, resetting and comparing read or write only its first 8 bytes.
 * Entries are reached at a 16-byte offset into a node, and map and set iterators step 32 bytes at
 * a time. Enum values that match no case fall back to a default, and the job conversions also log
 * and assert.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;

using IXVEVO.Interop;

using Native;
using PrinterInterface;

internal unsafe partial class NativeModule
{
    /// <summary>
    /// Each of the ten named statuses maps by name. Any other value, such as one added on the
    /// native side, comes back as Unknown, the same as UNKNOWN itself, so callers cannot tell the
    /// two apart.
    /// </summary>
    internal static IXVEVO.Interop.PrinterDeviceStatus GetPrinterStatusSnapshot(IDeviceStatusTypes.StatusType.enum_name status)
    {
        switch (status)
        {
            case IDeviceStatusTypes.StatusType.enum_name.UNKNOWN:
                return (PrinterDeviceStatus.Unknown);
            case IDeviceStatusTypes.StatusType.enum_name.READY:
                return (PrinterDeviceStatus.Ready);
            case IDeviceStatusTypes.StatusType.enum_name.SLEEP:
                return (PrinterDeviceStatus.Sleep);
            case IDeviceStatusTypes.StatusType.enum_name.UNREACHABLE:
                return (PrinterDeviceStatus.Unreachable);
            case IDeviceStatusTypes.StatusType.enum_name.TURNOFF:
                return (PrinterDeviceStatus.Turnoff);
            case IDeviceStatusTypes.StatusType.enum_name.LEGACYTOPLEVEL:
                return (PrinterDeviceStatus.LegacyTopLevelStatus);
            case IDeviceStatusTypes.StatusType.enum_name.WITHALERTS:
                return (PrinterDeviceStatus.WithAlerts);
            case IDeviceStatusTypes.StatusType.enum_name.WITHACTIVITIES:
                return (PrinterDeviceStatus.WithActivities);
            case IDeviceStatusTypes.StatusType.enum_name.WITHSYSTEMERRORS:
                return (PrinterDeviceStatus.WithSystemErrors);
            case IDeviceStatusTypes.StatusType.enum_name.NOTINITIALIZED:
                return (PrinterDeviceStatus.NotInitialized);
            default:
                return (PrinterDeviceStatus.Unknown);
        }
    }
    /// <summary>
    /// Unlike the status mapping, the default here is NoActivity rather than Unknown, so an
    /// unlisted native activity reads as idle. Only an explicit UNKNOWN yields Unknown.
    /// </summary>
    internal static IXVEVO.Interop.PrinterDeviceActivity GetPrinterActivitySnapshot(IDeviceStatusTypes.ActivityName.enum_name status)
    {
        switch (status)
        {
            case IDeviceStatusTypes.ActivityName.enum_name.UNKNOWN:
                return (PrinterDeviceActivity.Unknown);
            case IDeviceStatusTypes.ActivityName.enum_name.NO_ACTIVITY:
                return (PrinterDeviceActivity.NoActivity);
            case IDeviceStatusTypes.ActivityName.enum_name.PROCESSING:
                return (PrinterDeviceActivity.Processing);
            case IDeviceStatusTypes.ActivityName.enum_name.PRINTING:
                return (PrinterDeviceActivity.Printing);
            case IDeviceStatusTypes.ActivityName.enum_name.SCANNING:
                return (PrinterDeviceActivity.Scanning);
            case IDeviceStatusTypes.ActivityName.enum_name.REPLACING_CONSUMABLES:
                return (PrinterDeviceActivity.ReplacingConsumables);
            case IDeviceStatusTypes.ActivityName.enum_name.DEVICE_MAINTENANCE:
                return (PrinterDeviceActivity.DeviceMaintenance);
            case IDeviceStatusTypes.ActivityName.enum_name.DEVICERESHIPPING:
                return (PrinterDeviceActivity.DeviceReshipping);
            case IDeviceStatusTypes.ActivityName.enum_name.DEVICEOPTIMIZING:
                return (PrinterDeviceActivity.DeviceOptimizing);
            case IDeviceStatusTypes.ActivityName.enum_name.UPGRADING:
                return (PrinterDeviceActivity.Upgrading);
            case IDeviceStatusTypes.ActivityName.enum_name.INSTALLINGACCESSORY:
                return (PrinterDeviceActivity.InstallingAccessory);
            default:
                return (PrinterDeviceActivity.NoActivity);
        }
    }
    /// <summary>
    /// Six categories collapse to Ok, ATTENTION and ATTENTION_BUSY become Warning, and only
    /// ATTENTION_READY becomes Error. This mapping never yields Unknown, because unlisted
    /// categories also default to Ok.
    /// </summary>
    internal static IXVEVO.Interop.PrinterDeviceSeverity GetPrinterSeverityFromCategorySnapshot(IDeviceStatusTypes.LegacyUserReportedCategory.enum_name status)
    {
        switch (status)
        {
            case IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.NONE:
            case IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.INITIALIZING:
            case IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.READY:
            case IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.SLEEPING:
            case IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.BUSY:
            case IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.OTHER_READY:
                return (PrinterDeviceSeverity.Ok);
            case IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.ATTENTION:
            case IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.ATTENTION_BUSY:
                return (PrinterDeviceSeverity.Warning);
            case IDeviceStatusTypes.LegacyUserReportedCategory.enum_name.ATTENTION_READY:
                return (PrinterDeviceSeverity.Error);
            default:
                return (PrinterDeviceSeverity.Ok);
        }
    }
    /// <summary>
    /// FATAL and TEMPORARY both become Error, so the two can no longer be told apart after
    /// conversion. Values outside the listed cases become Unknown.
    /// </summary>
    internal static IXVEVO.Interop.PrinterDeviceSeverity GetPrinterSeveritySnapshot(IDeviceStatusTypes.StatusSeverity.enum_name status)
    {
        switch (status)
        {
            case IDeviceStatusTypes.StatusSeverity.enum_name.UNKNOWN:
                return (PrinterDeviceSeverity.Unknown);
            case IDeviceStatusTypes.StatusSeverity.enum_name.OK:
                return (PrinterDeviceSeverity.Ok);
            case IDeviceStatusTypes.StatusSeverity.enum_name.WARNING:
                return (PrinterDeviceSeverity.Warning);
            case IDeviceStatusTypes.StatusSeverity.enum_name.FATAL:
            case IDeviceStatusTypes.StatusSeverity.enum_name.TEMPORARY:
                return (PrinterDeviceSeverity.Error);
            default:
                return (PrinterDeviceSeverity.Unknown);
        }
    }

    /// <summary>
    /// Returns true for every pair, including two nulls or two different addresses; neither pointer
    /// is read.
    /// </summary>
    internal static bool IsEquivalentIterator(Native.lp* left, Native.lp* right)
    {
        return true;
    }
    /// <summary>
    /// Returns the record pointer unchanged.
    /// </summary>
    internal static PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* PassThroughInkRecord(PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* _Src)
    {
        return (_Src);
    }
    /// <summary>
    /// Forwards all four arguments unchanged to guu, adds a newly created
    /// _Nonscalar_ptr_iterator_tag as the last argument, and returns whatever guu returns.
    /// </summary>
    internal static PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* CopyInkRecords(PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* _First, PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* _Last, PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* _Dest, Native.lr* _Al)
    {
        var tag = new Native._Nonscalar_ptr_iterator_tag();
        return (guu(_First, _Last, _Dest, _Al, tag));
    }
    /// <summary>
    /// Writes the address held in _Src as a 64-bit integer into the slot that _Dest points at, so
    /// that slot must hold at least 8 bytes. It returns the slot, not the stored address.
    /// </summary>
    internal static PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord** StoreInkRecordPointer(PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord** _Dest, PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* _Src)
    {
        *(long*)_Dest = (long)_Src;
        return (_Dest);
    }
    /// <summary>
    /// The body is empty: the allocator and the pointer are ignored and nothing is freed.
    /// </summary>
    internal static void ReleaseInkRecordBuffer(Native.lr* allocator, PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* _Ptr)
    { }
    /// <summary>
    /// Copies the 8-byte pointer stored at source into the slot at _Ptr, and only reads source when
    /// _Ptr is non-null. constructed is set only after the copy completes, so the finally block
    /// calls delete(place, _Ptr) only when the copy throws; a null _Ptr or a completed copy deletes
    /// nothing.
    /// </summary>
    internal static void AssignBytePointerSafely(Native.kl* allocator, sbyte** _Ptr, sbyte** source)
    {
        var constructed = false;
        var place = _Ptr;
        try
        {
            // A null destination counts as done, with no write and no delete.
            if ((_Ptr) == null)
            {
                constructed = true;
            }
            else
            {
                *(long*)(_Ptr) = *(long*)source;
                constructed = true;
            }
        }
        finally
        {
            // constructed is false here only if the copy threw, and the exception keeps
            // propagating after delete runs.
            if (!constructed)
                delete(place, _Ptr);
        }
    }
    /// <summary>
    /// The body is empty; the slot and its pointer are left as they are.
    /// </summary>
    internal static void ReleaseBytePointerBuffer(Native.kl* allocator, sbyte** _Ptr)
    { }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static Native.mf** PassThroughFilePointer(Native.mf** _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// The body is empty; nothing is freed.
    /// </summary>
    internal static void ReleaseFilePointerBuffer(Native.mx* allocator, Native.mf** _Ptr)
    { }
    /// <summary>
    /// The body is empty; the alert pointers are not released here.
    /// </summary>
    internal static void ReleaseAlertBuffer(Native.mx* allocator, PrinterInterface.IAlert** _Ptr)
    { }
    /// <summary>
    /// Uses the same guarded 8-byte pointer copy as AssignBytePointerSafely, here for mf pointer
    /// slots. The allocator argument is never read.
    /// </summary>
    internal static void AssignFilePointerSafely(Native.mx* allocator, Native.mf** _Ptr, Native.mf** source)
    {
        var constructed = false;
        var place = _Ptr;
        try
        {
            if ((_Ptr) == null)
            {
                constructed = true;
            }
            else
            {
                *(long*)(_Ptr) = *(long*)source;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
                delete(place, _Ptr);
        }
    }
    /// <summary>
    /// Passes the record pointer and 0 to gva; the allocator argument is not used.
    /// </summary>
    internal static void DeallocateMediaRecords(Native.lk* _Al, PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* _Ptr)
    {
        gva(_Ptr, 0);
    }

    /// <summary>
    /// The body is empty; neither argument is used.
    /// </summary>
    internal static void ReleaseInkRecordIterator(Native.lp* _Al, PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* _Ptr)
    { }

    /// <summary>
    /// Builds a media record at _Ptr from source through gkl, guarded the same way: a null _Ptr
    /// skips both gkl and delete, and delete(place, _Ptr) runs only if gkl throws before
    /// constructed is set.
    /// </summary>
    internal static void ConstructMediaRecordsSafely(Native.lm* allocator, PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* _Ptr, PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* source)
    {
        var constructed = false;
        var place = _Ptr;
        try
        {
            if ((_Ptr) == null)
            {
                constructed = true;
            }
            else
            {
                gkl(_Ptr, source);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
                delete(place, _Ptr);
        }
    }
    /// <summary>
    /// Has the same body as DeallocateMediaRecords: gva with 0, and the allocator is ignored.
    /// </summary>
    internal static void DeallocateMediaRecordsAlt(Native.lk* allocator, PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* _Ptr)
    {
        gva(_Ptr, 0);
    }

    /// <summary>
    /// Has the same body as ConstructMediaRecordsSafely. Only the type of the unused allocator
    /// parameter differs.
    /// </summary>
    internal static void ConstructMediaRecordsChecked(Native.lk* _Al, PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* _Ptr, PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* source)
    {
        var constructed = false;
        var place = _Ptr;
        try
        {
            if ((_Ptr) == null)
            {
                constructed = true;
            }
            else
            {
                gkl(_Ptr, source);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
                delete(place, _Ptr);
        }
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* PassThroughInkRecordAlt(PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// Performs the same null check and guarded gkl call as ConstructMediaRecordsChecked; the
    /// allocator is unused.
    /// </summary>
    internal static void ConstructMediaRecordsUnchecked(Native.lk* allocator, PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* _Ptr, PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* source)
    {
        var constructed = false;
        var place = _Ptr;
        try
        {
            if ((_Ptr) == null)
            {
                constructed = true;
            }
            else
            {
                gkl(_Ptr, source);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
                delete(place, _Ptr);
        }
    }
    /// <summary>
    /// This method and the three Release methods after it have empty bodies, so the status,
    /// category, severity and activity values they receive are left untouched.
    /// </summary>
    internal static void ReleaseStatusType(PrinterInterface.IDeviceStatusTypes.StatusType* value)
    {
    }
    internal static void ReleaseLegacyCategory(PrinterInterface.IDeviceStatusTypes.LegacyUserReportedCategory* value)
    {
    }
    internal static void ReleaseStatusSeverity(PrinterInterface.IDeviceStatusTypes.StatusSeverity* value)
    {
    }
    internal static void ReleaseActivityName(PrinterInterface.IDeviceStatusTypes.ActivityName* value)
    {
    }
    /// <summary>
    /// The body is empty; neither argument is used.
    /// </summary>
    internal static void ReleaseInkRecordIteratorAlt(Native.lp* allocator, PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* _Ptr)
    { }
    /// <summary>
    /// Passes self, true and 0 to gwn; whatever reset happens is done entirely inside gwn.
    /// </summary>
    internal static void ResetStringBuffer(Native.SizeTraits* self)
    {
        gwn(self, true, 0);
    }
    /// <summary>
    /// Only bit 0 of flags decides whether record is deleted: flags 3 deletes it, flags 2 does not.
    /// The same address is returned either way, so after a call with bit 0 set the returned pointer
    /// must not be dereferenced.
    /// </summary>
    internal static void* DeleteInkRecordIfFlagged(PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* record, uint flags)
    {
        if ((flags & 1) != 0)
            delete(record);
        return (record);
    }
    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static Native.CharAllocatorBase* PassThroughStringAllocator(Native.CharAllocatorBase* self)
    {
        return (self);
    }
    internal static PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* PassThroughMediaRecord(PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* _Arg)
    {

        return (_Arg);
    }
    /// <summary>
    /// Returns result and ignores self.
    /// </summary>
    internal static Native.CharAllocator* PassThroughStringBuffer(Native.ku* self, Native.CharAllocator* result)
    {
        return (result);
    }
    internal static Native.CharAllocator* PassThroughStringBufferAlt(Native.CharAllocator* self)
    {
        return (self);
    }
    /// <summary>
    /// Deletes _Ptr whatever _Count holds; a count of zero still deletes the buffer.
    /// </summary>
    internal static void ReleaseStringBuffer(Native.CharAllocator* self, char* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Matches ReleaseStringBuffer but takes the base allocator type; count is ignored.
    /// </summary>
    internal static void ReleaseStringAllocatorBuffer(Native.CharAllocatorBase* self, char* _Ptr, ulong count)
    {
        delete(_Ptr);
    }
    /// <summary>
    /// The body is empty; nothing is released.
    /// </summary>
    internal static void ReleaseStringPointerAlt(Native.CharAllocator* self, char** _Ptr)
    { }
    /// <summary>
    /// Returns the character pointer unchanged.
    /// </summary>
    internal static char* PassThroughChar(char* _Val)
    {
        return (_Val);
    }
    /// <summary>
    /// This method and the next have empty bodies, so neither frees the char pointer slots it is
    /// given.
    /// </summary>
    internal static void ReleaseCharPointerBuffer(Native.CharAllocatorBase* _Al, char** _Ptr)
    { }
    internal static void ReleaseCharPointerBufferAlt(Native.CharAllocatorBase* self, char** _Ptr)
    { }

    /// <summary>
    /// Copies the first 4 bytes of source into target as one int, so a PixelFormat value must fit in
    /// those 4 bytes.
    /// </summary>
    [SpecialName]
    internal static PixelFormat* CopyPixelFormat(PixelFormat* target, PixelFormat* source)
    {
        *(int*)target = *(int*)source;
        // Returns target, so the result points at the value that was just overwritten rather than
        // at source.
        return (target);
    }
    /// <summary>
    /// Maps each of the fourteen job-manager results to the interop JobResult with the same name.
    /// _Converted starts as NotStarted, so any other value is logged, asserted, and then returned
    /// as NotStarted if execution continues.
    /// </summary>
    internal static JobResult JobResultConverter(JobManager.JobResult result)
    {
        JobResult _Converted = JobResult.NotStarted;

        switch (result)
        {
            case JobManager.JobResult.NotStarted:
                _Converted = JobResult.NotStarted;
                break;
            case JobManager.JobResult.Success:
                _Converted = JobResult.Success;
                break;
            case JobManager.JobResult.FileNotFound:
                _Converted = JobResult.FileNotFound;
                break;
            case JobManager.JobResult.FileNoReadAccess:
                _Converted = JobResult.FileNoReadAccess;
                break;
            case JobManager.JobResult.FileFormatUnknown:
                _Converted = JobResult.FileFormatUnknown;
                break;
            case JobManager.JobResult.FileNoTempDir:
                _Converted = JobResult.FileNoTempDir;
                break;
            case JobManager.JobResult.OutOfMemory:
                _Converted = JobResult.OutOfMemory;
                break;
            case JobManager.JobResult.Unauthorized:
                _Converted = JobResult.Unauthorized;
                break;
            case JobManager.JobResult.PDLError:
                _Converted = JobResult.PDLError;
                break;
            case JobManager.JobResult.JDFError:
                _Converted = JobResult.JDFError;
                break;
            case JobManager.JobResult.PrinterError:
                _Converted = JobResult.PrinterError;
                break;
            case JobManager.JobResult.Canceled:
                _Converted = JobResult.Canceled;
                break;
            case JobManager.JobResult.Failed:
                _Converted = JobResult.Failed;
                break;
            case JobManager.JobResult.Deleted:
                _Converted = JobResult.Deleted;
                break;
            default:
                string msg = "ERROR: ASSERTION FAILED in file \"JobProcessingCoverageJob.cpp\". Undefined Value of result of job complete";

                // Logging comes before the assertion so the message is recorded whatever the
                // configured trace listeners do with the failed assertion.
                Logger.Log("ASSERT", msg);
                Trace.Assert(false, msg);
                break;
        }

        return _Converted;
    }
    /// <summary>
    /// Returns self without reading right or changing anything in self.
    /// </summary>
    [SpecialName]
    internal static Native.NodeAllocatorRef* AssignIterator(Native.NodeAllocatorRef* self, Native.NodeAllocatorRef* right)
    {
        return (self);
    }

    /// <summary>
    /// Only Running and Paused are mapped. Any other value is logged and asserted, then reported as
    /// Running, the initial value of _Status.
    /// </summary>
    internal static JobQueueStatus GetJobQueueStatus(JobManager.IJobQueue.Status status)
    {
        JobQueueStatus _Status = JobQueueStatus.Running;
        switch (status)
        {
            case JobManager.IJobQueue.Status.Running:
                _Status = JobQueueStatus.Running;
                break;
            case JobManager.IJobQueue.Status.Paused:
                _Status = JobQueueStatus.Paused;
                break;
            default:
                string msg = "ERROR: ASSERTION FAILED in file \"JobProcessingJobQueue.cpp\". Undefined Value of job queue status.";

                Logger.Log("ASSERT", msg);
                Trace.Assert(false, msg);
                break;
        }

        return _Status;
    }
    /// <summary>
    /// The five change kinds map by name. An unmatched value is logged and asserted, then returned
    /// as StatusChanged, the initial value of _Change.
    /// </summary>
    internal static JobQueueChangeType GetJobQueueChange(JobManager.IJobQueue.ChangeType change)
    {
        JobQueueChangeType _Change = JobQueueChangeType.StatusChanged;
        switch (change)
        {
            case JobManager.IJobQueue.ChangeType.StatusChanged:
                _Change = JobQueueChangeType.StatusChanged;
                break;
            case JobManager.IJobQueue.ChangeType.JobAdded:
                _Change = JobQueueChangeType.JobAdded;
                break;
            case JobManager.IJobQueue.ChangeType.JobChanged:
                _Change = JobQueueChangeType.JobChanged;
                break;
            case JobManager.IJobQueue.ChangeType.JobMoved:
                _Change = JobQueueChangeType.JobMoved;
                break;
            case JobManager.IJobQueue.ChangeType.JobDeleted:
                _Change = JobQueueChangeType.JobDeleted;
                break;
            default:
                string msg = "ERROR: ASSERTION FAILED in file \"JobProcessingJobQueue.cpp\". Undefined Value of job queue change.";
                Logger.Log("ASSERT", msg);
                Trace.Assert(false, msg);
                break;
        }
        return _Change;
    }

    /// <summary>
    /// Copies one 16-bit UTF-16 code unit from _Right to _Left.
    /// </summary>
    internal static void AssignChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Delegates the clearing entirely to hae.
    /// </summary>
    internal static void ClearUintBuffer(Native.FixedBlock17* self)
    {
        hae(self);
    }
    /// <summary>
    /// Reads the buffer base address from the first 8 bytes of self and adds _Pos times 4, the size
    /// of a uint. For example, base 0x1000 and _Pos 3 give 0x100C. The address is computed with no
    /// range test, so the caller must keep _Pos inside the buffer.
    /// </summary>
    internal static uint* GetUintAtPosition(Native.FixedBlock17* self, ulong _Pos)
    {
        return ((uint*)((long)(_Pos * 4) + *(long*)self));
    }
    /// <summary>
    /// Uses the same base-plus-_Pos-times-4 arithmetic as GetUintAtPosition.
    /// </summary>
    internal static uint* GetUintAtPositionAlt(Native.FixedBlock17* self, ulong _Pos)
    {
        return ((uint*)((long)(_Pos * 4) + *(long*)self));
    }
    /// <summary>
    /// Copies the 8-byte node address from self into result; both iterator types keep that address
    /// in their first 8 bytes.
    /// </summary>
    internal static Native.aew* CopyNodeIterator(Native.aer* self, Native.aew* result)
    {
        *(long*)result = *(long*)self;
        return (result);
    }
    /// <summary>
    /// Sets the stored address to 0, which is the same state as an iterator built from a null node,
    /// so the two compare equal.
    /// </summary>
    internal static Native.aew* ResetNodeIterator(Native.aew* self)
    {
        *(long*)self = 0;
        return (self);
    }
    /// <summary>
    /// Stores only the node address and ignores _Plist. Iterators over different lists that hold
    /// the same node therefore compare equal.
    /// </summary>
    internal static Native.aew* ConstructNodeIterator(Native.aew* self, Native.afa* _Pnode, Native.aez* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return (self);
    }
    /// <summary>
    /// Compares only the stored 8-byte addresses.
    /// </summary>
    internal static bool NodeIteratorNotEqual(Native.aew* self, Native.aew* _Right)
    {
        return (!(*(long*)self == *(long*)_Right));
    }
    /// <summary>
    /// Clears the stored node address to 0.
    /// </summary>
    internal static Native.aex* ResetChangeIterator(Native.aex* self)
    {

        *(long*)self = 0;
        return (self);
    }
    /// <summary>
    /// The change payload sits 16 bytes into the node: a node at 0x2000 gives a JobQueueChange at
    /// 0x2010. A reset iterator (address 0) yields 16, not null.
    /// </summary>
    internal static JobManager.IJobQueueChangesCallback.JobQueueChange* GetJobQueueChangeEntry(Native.aex* self)
    {
        return ((JobManager.IJobQueueChangesCallback.JobQueueChange*)(*(long*)self + 16));
    }
    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static Native.UintAllocator* PassThroughNodeList(Native.UintAllocator* self)
    {
        return (self);
    }
    /// <summary>
    /// Reinterprets the node as a pointer to its own first 8 bytes, so dereferencing the result
    /// reads those bytes as an afa pointer.
    /// </summary>
    internal static Native.afa** CastNodePointer(Native.afa* _Pnode)
    {
        return ((Native.afa**)(_Pnode));
    }
    /// <summary>
    /// Equality counterpart of NodeIteratorNotEqual, comparing the stored addresses only.
    /// </summary>
    internal static bool NodeIteratorEqual(Native.aew* self, Native.aew* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }
    /// <summary>
    /// Uses the same 16-byte payload offset as GetJobQueueChangeEntry.
    /// </summary>
    internal static JobManager.IJobQueueChangesCallback.JobQueueChange* GetChangeIteratorTarget(Native.aex* self)
    {
        return ((JobManager.IJobQueueChangesCallback.JobQueueChange*)(*(long*)self + 16));
    }

    internal static JobManager.IJobQueueChangesCallback.JobQueueChange* PassThroughJobQueueChange(JobManager.IJobQueueChangesCallback.JobQueueChange* _Val)
    {
        return (_Val);
    }
    /// <summary>
    /// Deletes _Ptr; _Count and the allocator are not used.
    /// </summary>
    internal static void ReleaseUintBuffer(Native.UintAllocatorRef* self, uint* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }
    /// <summary>
    /// The body is empty, so nothing is done for the range; uint values need no per-element
    /// cleanup.
    /// </summary>
    internal static void ClearUintRange(Native.FixedBlock17* self, uint* _First, uint* _Last)
    { }
    /// <summary>
    /// Returns result and ignores self.
    /// </summary>
    internal static Native.UintAllocatorRef* PassThroughUintAllocator(Native.aey* self, Native.UintAllocatorRef* result)
    {
        return (result);
    }
    /// <summary>
    /// Stores only _Pnode, like ConstructNodeIterator; _Plist is ignored.
    /// </summary>
    internal static Native.aex* ConstructChangeIterator(Native.aex* self, Native.afa* _Pnode, Native.aez* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return (self);
    }
    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static Native.UintAllocatorRef* PassThroughUintAllocatorAlt(Native.UintAllocatorRef* self)
    {
        return (self);
    }
    /// <summary>
    /// Deletes _Ptr regardless of count.
    /// </summary>
    internal static void ReleaseNodeListBuffer(Native.UintAllocator* self, uint* _Ptr, ulong count)
    {
        delete(_Ptr);
    }
    internal static JobManager.IJobQueueChangesCallback.JobQueueChange* PassThroughJobQueueChangeAlt(JobManager.IJobQueueChangesCallback.JobQueueChange* _Val)
    {
        return (_Val);
    }

    /// <summary>
    /// The body is empty; the range and the allocator are left untouched.
    /// </summary>
    internal static void DestroyUintRange(uint* _First, uint* _Last, Native.UintAllocatorRef* _Al)
    { }
    /// <summary>
    /// Ignores both pointers and returns a new tag value; only its type matters to
    /// DestroyUintRangeWithTag.
    /// </summary>
    internal static Native._Scalar_ptr_iterator_tag CreateScalarIteratorTag(uint* first, uint* last)
    {
        return new Native._Scalar_ptr_iterator_tag();
    }

    /// <summary>
    /// The body is empty, like DestroyUintRange.
    /// </summary>
    internal static void DestroyUintRangeWithTag(uint* _First, uint* _Last, Native.UintAllocatorRef* _Al, Native._Scalar_ptr_iterator_tag tag)
    { }
    /// <summary>
    /// Reinterprets both vd pointers as NodeAllocatorAlt, passes them to hcx, and returns self.
    /// </summary>
    internal static Native.vd* AssignVectorBase(Native.vd* self, Native.vd* _Right)
    {
        hcx((Native.NodeAllocatorAlt*)self, (Native.NodeAllocatorAlt*)_Right);
        return (self);
    }
    /// <summary>
    /// Copies the first 8 bytes of self into result.
    /// </summary>
    internal static Native.ObjectHandle* CopyVectorIterator(Native.NodeAllocatorAlt* self, Native.ObjectHandle* result)
    {
        *(long*)result = *(long*)self;
        return (result);
    }
    /// <summary>
    /// Unlike the other reset helpers, this one does not write 0 itself. It passes self,
    /// reinterpreted as acq, to hdk.
    /// </summary>
    internal static Native.ObjectHandle* ResetListIterator(Native.ObjectHandle* self)
    {

        hdk((Native.acq*)self);
        return (self);
    }
    /// <summary>
    /// Compares the stored 8-byte addresses only.
    /// </summary>
    internal static bool ListIteratorNotEqual(Native.ObjectHandle* self, Native.ObjectHandle* _Right)
    {
        return (!(*(long*)self == *(long*)_Right));
    }
    /// <summary>
    /// Delegates the clearing to hdm.
    /// </summary>
    internal static void ClearMapBase(Native.FixedBlock10* self)
    {

        hdm(self);
    }
    /// <summary>
    /// Copies the first 8 bytes of self into result.
    /// </summary>
    internal static Native.ace* CopyMapIterator(Native.FixedBlock10* self, Native.ace* result)
    {
        *(long*)result = *(long*)self;
        return (result);
    }
    /// <summary>
    /// Clears the stored address to 0.
    /// </summary>
    internal static Native.ace* ResetMapIterator(Native.ace* self)
    {
        *(long*)self = 0;
        return (self);
    }
    /// <summary>
    /// Returns the stored address as a PairEntry pointer with no offset added, unlike the 16-byte
    /// offset used for queue changes.
    /// </summary>
    internal static Native.PairEntry* GetMapIteratorNode(Native.ace* self)
    {
        return ((Native.PairEntry*)*(long*)self);
    }
    internal static Native.PairEntry* GetMapIteratorNodeAlt(Native.ace* self)
    {
        return ((Native.PairEntry*)*(long*)self);
    }
    /// <summary>
    /// Moves the stored address forward 32 bytes, so entries are taken as 32 bytes apart: 0x3000
    /// becomes 0x3020. The caller must stop at the end iterator, since the step is not checked
    /// against any bound.
    /// </summary>
    internal static Native.ace* AdvanceMapIterator(Native.ace* self)
    {

        *(long*)self = *(long*)self + 32;
        return (self);
    }
    /// <summary>
    /// Stores _Parg and ignores _Pvector.
    /// </summary>
    internal static Native.ace* ConstructMapIterator(Native.ace* self, Native.PairEntry* _Parg, Native._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return (self);
    }
    /// <summary>
    /// Compares only the stored 8-byte addresses.
    /// </summary>
    internal static bool MapIteratorNotEqual(Native.acf* self, Native.acf* _Right)
    {
        return (!(*(long*)self == *(long*)_Right));
    }
    /// <summary>
    /// Copies the first 8 bytes of self into result.
    /// </summary>
    internal static Native.afr* CopyDequeIterator(Native.afq* self, Native.afr* result)
    {
        *(long*)result = *(long*)self;
        return (result);
    }
    /// <summary>
    /// Compares only the stored addresses.
    /// </summary>
    internal static bool DequeIteratorNotEqual(Native.afs* self, Native.afs* _Right)
    {
        return (!(*(long*)self == *(long*)_Right));
    }
    /// <summary>
    /// Uses the same 16-byte offset as queue changes: a node at 0x4000 gives a SysFontAttrib at
    /// 0x4010.
    /// </summary>
    internal static IAnalysisManager.SysFontAttrib* GetSysFontAttribEntry(Native.aft* self)
    {
        return ((IAnalysisManager.SysFontAttrib*)(*(long*)self + 16));
    }
    /// <summary>
    /// Deletes the object whose address is stored in the first 8 bytes of self, not self itself.
    /// The other Release*Node helpers below follow the same pattern.
    /// </summary>
    internal static void ReleaseSetNode(Native.acj* self)
    {
        delete(*(void**)self);
    }
    internal static void ReleaseQueueNode(Native.afu* self)
    {
        delete(*(void**)self);
    }
    internal static void ReleaseStackNode(Native.afv* self)
    {
        delete(*(void**)self);
    }
    internal static void ReleaseListNode(Native.NodeRebindTarget* self)
    {
        delete(*(void**)self);
    }
    /// <summary>
    /// Passes self, result, false, the value pointer and cat to hhk, then returns the same result
    /// pointer it received.
    /// </summary>
    internal static Native.acb* InsertVectorValueAlt(Native.NodeAllocatorAlt* self, Native.acb* result, uint* _Val)
    {
        hhk(self, result, false, _Val, cat);
        return (result);
    }
    /// <summary>
    /// Returns the first 8 bytes of self read as a Node32 pointer.
    /// </summary>
    internal static Native.Node32* GetDequeHead(Native.acq* self)
    {
        return ((Native.Node32*)*(long*)self);
    }
    /// <summary>
    /// Clears the stored address to 0.
    /// </summary>
    internal static Native.acf* ResetSetIterator(Native.acf* self)
    {

        *(long*)self = 0;
        return (self);
    }
    /// <summary>
    /// Returns the stored address with no offset.
    /// </summary>
    internal static Native.PairEntry* GetSetIteratorNode(Native.acf* self)
    {
        return ((Native.PairEntry*)*(long*)self);
    }
    /// <summary>
    /// Steps 32 bytes, the same stride as AdvanceMapIterator.
    /// </summary>
    internal static Native.acf* AdvanceSetIterator(Native.acf* self)
    {

        *(long*)self = *(long*)self + 32;
        return (self);
    }
    /// <summary>
    /// Compares only the stored addresses.
    /// </summary>
    internal static bool SetIteratorEqual(Native.acf* self, Native.acf* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }
    /// <summary>
    /// Copies the first 8 bytes of self into result.
    /// </summary>
    internal static Native.afw* CopyStreamIterator(Native.ArraySizeSource* self, Native.afw* result)
    {
        *(long*)result = *(long*)self;
        return (result);
    }
    /// <summary>
    /// Delegates the clearing to hfb.
    /// </summary>
    internal static void ClearStreamBase(Native.ArraySizeSource* self)
    {

        hfb(self);
    }
    /// <summary>
    /// Does the same as InsertVectorValueAlt after reinterpreting self as NodeAllocatorAlt.
    /// </summary>
    internal static Native.acb* InsertVectorValue(Native.vd* self, Native.acb* result, uint* _Val)
    {

        hhk((Native.NodeAllocatorAlt*)self, result, false, _Val, cat);
        return (result);
    }
    /// <summary>
    /// Reads the block pointer stored in the first 8 bytes of self and returns it as the address of
    /// the first slot. GetVectorEnd and GetVectorCapacityEnd read the pointers stored at offsets 8
    /// and 16 of self, so all three rely on one layout.
    /// </summary>
    internal static Native.Node32** GetVectorBegin(Native.NodeAllocatorAlt* self)
    {


        return ((Native.Node32**)*(long*)self);
    }
    /// <summary>
    /// Reads the end pointer stored at offset 8 of self.
    /// </summary>
    internal static Native.Node32** GetVectorEnd(Native.NodeAllocatorAlt* self)
    {


        return ((Native.Node32**)*(long*)((byte*)self + 8));
    }
    /// <summary>
    /// Reads the capacity-end pointer stored at offset 16 of self.
    /// </summary>
    internal static Native.Node32** GetVectorCapacityEnd(Native.NodeAllocatorAlt* self)
    {


        return ((Native.Node32**)*(long*)((byte*)self + 16));
    }
    /// <summary>
    /// Stores _Pnode and ignores _Plist.
    /// </summary>
    internal static Native.ObjectHandle* ConstructListIterator(Native.ObjectHandle* self, Native.Node32* _Pnode, Native.acp* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return (self);
    }
    /// <summary>
    /// Compares the pointed-to values, not the addresses, and the comparison is strict: 3 vs 5 is
    /// true, 5 vs 5 is false, so equal keys are ordered neither way.
    /// </summary>
    internal static bool UintLessThan(Native.acm* self, uint* _Left, uint* _Right)
    {
        return (*_Left < *_Right);
    }
    /// <summary>
    /// Returns result and ignores self.
    /// </summary>
    internal static Native.acm* PassThroughSetIterator(Native.acj* self, Native.acm* result)
    {
        return (result);
    }
    /// <summary>
    /// Deletes the object addressed by the first 8 bytes of self.
    /// </summary>
    internal static void ReleaseHashNode(Native.aco* self)
    {
        delete(*(void**)self);
    }
    /// <summary>
    /// Compares only the stored addresses.
    /// </summary>
    internal static bool ListIteratorEqual(Native.ObjectHandle* self, Native.ObjectHandle* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }
    internal static Native.ReleaseSource* PassThroughDequeBase(Native.ReleaseSource* self)
    {

        return (self);
    }
    internal static Native.afx* PassThroughStreamBase(Native.afx* self)
    {
        return (self);
    }
    internal static void ReleaseStreamNode(Native.afy* self)
    {
        delete(*(void**)self);
    }
    /// <summary>
    /// Delegates the clearing to hfe.
    /// </summary>
    internal static void ClearDequeBase(Native.afq* self)
    {

        hfe(self);
    }
    internal static Native.afz* PassThroughAllocatorBase(Native.afz* self)
    {
        return (self);
    }
    internal static void ReleaseTreeNode(Native.aga* self)
    {
        delete(*(void**)self);
    }
    /// <summary>
    /// Reinterprets the node so that dereferencing reads its first 8 bytes as an Entry56 pointer.
    /// </summary>
    internal static Native.Entry56** CastTreeNodePointer(Native.Entry56* _Pnode)
    {

        return ((Native.Entry56**)(_Pnode));
    }

    /// <summary>
    /// Compares only the stored addresses.
    /// </summary>
    internal static bool DequeIteratorEqual(Native.afs* self, Native.afs* _Right)
    {
        return (*(long*)self == *(long*)_Right);
    }
    /// <summary>
    /// Uses the same 16-byte offset as GetSysFontAttribEntry.
    /// </summary>
    internal static IAnalysisManager.SysFontAttrib* GetSysFontAttribEntryAlt(Native.aft* self)
    {
        return ((IAnalysisManager.SysFontAttrib*)(*(long*)self + 16));
    }

    /// <summary>
    /// Stores _Pnode and ignores _Plist.
    /// </summary>
    internal static Native.afr* ConstructDequeIterator(Native.afr* self, Native.Entry56* _Pnode, Native.agb* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return (self);
    }
    internal static Native.PairEntry* PassThroughElement(Native.PairEntry* _Val)
    {
        return (_Val);
    }
    internal static IAnalysisManager.SysFontAttrib* PassThroughSysFontAttrib(IAnalysisManager.SysFontAttrib* _Val)
    {
        return (_Val);
    }
    /// <summary>
    /// Returns _Val and ignores self.
    /// </summary>
    internal static uint* PassThroughVectorValue(Native.NodeAllocatorAlt* self, uint* _Val)
    {
        return (_Val);
    }
    /// <summary>
    /// The body is empty; neither argument is read.
    /// </summary>
    internal static void ClearSetBase(Native.acj* self, Native.acm* _Right)
    {
    }
    /// <summary>
    /// Deletes _Pnode; self is not used.
    /// </summary>
    internal static void ReleaseHashBucket(Native.aco* self, Native.Node32* _Pnode)
    {

        delete(_Pnode);
    }
    /// <summary>
    /// The body is empty; _Newdata is not used.
    /// </summary>
    internal static void ClearHashBase(Native.aco* self, Native.NodeAllocator* _Newdata)
    {
    }
    internal static Native.NodeAllocator* PassThroughHashBase(Native.aco* self, Native.NodeAllocator* result)
    {
        return (result);
    }
    /// <summary>
    /// Deletes _Ptr regardless of _Count.
    /// </summary>
    internal static void ReleaseHashBuckets(Native.NodeAllocator* self, Native.Node32* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }
    internal static Native.Node32** CastListNodePointer(Native.Node32* _Pnode)
    {
        return ((Native.Node32**)(_Pnode));
    }
    /// <summary>
    /// The body is empty; neither iterator changes.
    /// </summary>
    internal static void ClearSetIterator(Native.acf* self, Native.acf* _Right)
    {
    }
    /// <summary>
    /// Stores the node address as the first 8 bytes of self; _Plist is ignored.
    /// </summary>
    internal static Native.acq* ConstructDequeHead(Native.acq* self, Native.Node32* _Pnode, Native.acp* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return (self);
    }
    internal static Native.ReleaseTarget* PassThroughMapBase(Native.acs* self, Native.ReleaseTarget* result)
    {
        return (result);
    }
    /// <summary>
    /// Deletes _Ptr regardless of _Count.
    /// </summary>
    internal static void ReleaseMapBuckets(Native.ReleaseTarget* self, Native.PairEntry* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }
    internal static Native.acf* ConstructSetIterator(Native.acf* self, Native.PairEntry* _Parg, Native._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return (self);
    }
    internal static void ReleaseStreamBucket(Native.afy* self, Native.Entry32* _Pnode)
    {

        delete(_Pnode);
    }
    internal static void ReleaseTreeBucket(Native.aga* self, Native.Entry56* _Pnode)
    {

        delete(_Pnode);
    }
    /// <summary>
    /// Does the same as ConstructDequeIterator but for the afs type.
    /// </summary>
    internal static Native.afs* ConstructDequeIteratorAlt(Native.afs* self, Native.Entry56* _Pnode, Native.agb* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return (self);
    }
    internal static Native.afw* ConstructStreamIterator(Native.afw* self, Native.Entry32* _Pnode, Native.agf* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return (self);
    }
    internal static uint* PassThroughUintPointer(uint* _Val)
    {

        return (_Val);
    }
    internal static Native.NodeAllocator* PassThroughHashBaseAlt(Native.NodeAllocator* self)
    {
        return (self);
    }
    internal static void ReleaseIteratorBuckets(Native.NodeAllocatorRef* self, Native.Node32* _Ptr, ulong count)
    {

        delete(_Ptr);
    }
    internal static void ReleaseDequeBuckets(Native.ReleaseSource* self, Native.PairEntry* _Ptr, ulong count)
    {

        delete(_Ptr);
    }
    internal static Native.ReleaseTarget* PassThroughMapBaseAlt(Native.ReleaseTarget* self)
    {

        return (self);
    }
    /// <summary>
    /// Passes self with two zero arguments to hgk and returns its result.
    /// </summary>
    internal static Native.Entry32* GetStreamBegin(Native.afy* self)
    {
        return (hgk(self, 0, 0));
    }
    internal static Native.EntryAllocator* PassThroughStreamAllocator(Native.afy* self, Native.EntryAllocator* result)
    {
        return (result);
    }
    internal static void ReleaseStreamBuckets(Native.EntryAllocator* self, Native.Entry32* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }
    internal static Native.Entry32** CastStreamNodePointer(Native.Entry32* _Pnode)
    {


        return ((Native.Entry32**)(_Pnode));
    }
    /// <summary>
    /// Passes self with two zero arguments to hgo and returns its result.
    /// </summary>
    internal static Native.Entry56* GetTreeBegin(Native.aga* self)
    {
        return (hgo(self, 0, 0));
    }
    internal static Native.EntryAllocatorBase* PassThroughTreeAllocator(Native.aga* self, Native.EntryAllocatorBase* result)
    {
        return (result);
    }
    internal static void ReleaseTreeBuckets(Native.EntryAllocatorBase* self, Native.Entry56* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }
    /// <summary>
    /// Stores _Pnode and ignores _Plist.
    /// </summary>
    internal static Native.aft* ConstructSysFontIterator(Native.aft* self, Native.Entry56* _Pnode, Native.agb* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return (self);
    }
    internal static Native.EntryHandleSlot* ConstructStreamIteratorAlt(Native.EntryHandleSlot* self, Native.Entry32* _Pnode, Native.agf* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return (self);
    }
    internal static Native.NodeAllocatorRef* PassThroughIterator(Native.NodeAllocatorRef* self)
    {

        return (self);
    }
    internal static Native.EntryAllocator* PassThroughStreamAllocatorAlt(Native.EntryAllocator* self)
    {

        return (self);
    }
    /// <summary>
    /// Deletes _Ptr; count is not used.
    /// </summary>
    internal static void ReleaseStreamBucketsAlt(Native.EntryAllocatorRef* self, Native.Entry32* _Ptr, ulong count)
    {

        delete(_Ptr);
    }
    internal static Native.EntryAllocatorBase* PassThroughTreeAllocatorAlt(Native.EntryAllocatorBase* self)
    {
        return (self);
    }
    /// <summary>
    /// Deletes _Ptr; count and self are not used.
    /// </summary>
    internal static void ReleaseTreeBucketsAlt(Native.Entry56AllocatorRef* self, Native.Entry56* _Ptr, ulong count)
    {

        delete(_Ptr);
    }
}
