/*
 * Converts native alert bits and job-manager operation codes into the IXVEVO.Interop enums, and
 * supplies the small pointer-level helpers that native container code for job states, roll nodes,
 * layout results and int handle arrays calls through. The two operation converters are switches
 * that log and assert on undefined input, and the alert converter is a series of independent bit
 * tests. The helpers treat each block, head and cursor as memory whose first 8 bytes hold a
 * pointer: cursors are copied, compared and assigned as raw 64-bit values, element addresses are
 * base plus index times element size, and release helpers free the pointer stored in that first
 * field. Allocation helpers share one rule: a zero count returns null without allocating, while a
 * count over the limit or a null from @new calls ksh and returns null. Range-destroy helpers for
 * job states, node slots and handles are empty.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class NativeModule
{
    /// <summary>
    /// Maps a native alert mask to PrintAlerts flags, one flag per bit. Bits 0 through 30 are each
    /// tested, and bit 31 and higher are ignored. Because every test only ORs a flag in, the order
    /// of the tests has no effect on the result. For example, alert = 35 (1 + 2 + 32) yields System
    /// | Busy | SystemError, and alert = 0 yields None.
    /// </summary>
    internal static IXVEVO.Interop.PrintAlerts GetPrintAlerts(ulong alert)
    {
        var result = IXVEVO.Interop.PrintAlerts.None;

        // Bit 0 alone sets the starting value and replaces the initial None. Each later test only
        // adds to it.
        result = ((alert & 1) == 0) ? IXVEVO.Interop.PrintAlerts.None : IXVEVO.Interop.PrintAlerts.System;
        if ((alert & 2) != 0)
            result |= IXVEVO.Interop.PrintAlerts.Busy;

        if ((alert & 4) != 0)
            result |= IXVEVO.Interop.PrintAlerts.Mechanical;

        if ((alert & 8) != 0)
            result |= IXVEVO.Interop.PrintAlerts.InkSystem;

        if ((alert & 16) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaSystem;

        if ((alert & 64) != 0)
            result |= IXVEVO.Interop.PrintAlerts.Maintenance;

        if ((alert & 128) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaDestination;

        if ((alert & 256) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaSource;

        if ((alert & 512) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaType;

        if ((alert & 1024) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaSize;

        if ((alert & 2048) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaFit;

        if ((alert & 8192) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaEmpty;

        if ((alert & 65536) != 0)
            result |= IXVEVO.Interop.PrintAlerts.Clipping;

        if ((alert & 131072) != 0)
            result |= IXVEVO.Interop.PrintAlerts.Cutter;

        if ((alert & 262144) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherOffline;

        if ((alert & 524288) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherFull;

        if ((alert & 1048576) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherJam;

        if ((alert & 2097152) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherError;

        if ((alert & 8388608) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherProfile;

        if ((alert & 16777216) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherSize;

        if ((alert & 33554432) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherType;

        if ((alert & 134217728) != 0)
            result |= IXVEVO.Interop.PrintAlerts.WaitingUI;

        // The tests for 4096, 32768, 67108864, 268435456, 32, 16384, 4194304, 536870912 and
        // 1073741824 come after the others. Since OR is order-independent, this grouping does not
        // change the outcome.
        if ((alert & 4096) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaEstimatedFit;

        if ((alert & 32768) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaProtected;

        if ((alert & 67108864) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherAttendedMode;

        if ((alert & 268435456) != 0)
            result |= IXVEVO.Interop.PrintAlerts.PrinterPaused;

        if ((alert & 32) != 0)
            result |= IXVEVO.Interop.PrintAlerts.SystemError;

        if ((alert & 16384) != 0)
            result |= IXVEVO.Interop.PrintAlerts.MediaSourceNotAvailable;

        if ((alert & 4194304) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherNotReady;

        if ((alert & 536870912) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherToBeEmpty;

        if ((alert & 1073741824) != 0)
            result |= IXVEVO.Interop.PrintAlerts.FinisherOutOfTabs;

        // A mask that has only bit 31 or higher bits set matches no test, so it comes back as
        // None.
        return result;
    }

    /// <summary>
    /// Translates the managed JobOperation to the interop JobManagerOperation of the same name.
    /// result starts as Start, so if execution continues past the assertion for an undefined value,
    /// the caller receives Start.
    /// </summary>
    internal static IXVEVO.Interop.JobManagerOperation GetJobManagerOperation(JobManager.JobOperation operation)
    {
        var result = IXVEVO.Interop.JobManagerOperation.Start;
        // Undefined shares the default label, so any value outside the eight named operations
        // takes the logging and assertion path. Case order does not matter in a C# switch.
        switch (operation)
        {
            case JobManager.JobOperation.Start:
                result = IXVEVO.Interop.JobManagerOperation.Start;
                break;

            case JobManager.JobOperation.Hold:
                result = IXVEVO.Interop.JobManagerOperation.Hold;
                break;

            case JobManager.JobOperation.Resume:
                result = IXVEVO.Interop.JobManagerOperation.Resume;
                break;

            case JobManager.JobOperation.Undefined:
            default:
                var message = @"ERROR: ASSERTION FAILED in file ""JobProcessingPrintingJob.cpp"". Undefined Value of job manager operation.";
                // The message goes to the interop logger under the ASSERT category before
                // Trace.Assert runs, so it is recorded whatever the assertion does next.
                IXVEVO.Interop.Logger.Log("ASSERT", message);
                Trace.Assert(false, message);
                break;

            case JobManager.JobOperation.Cancel:
                result = IXVEVO.Interop.JobManagerOperation.Cancel;
                break;

            case JobManager.JobOperation.Remove:
                result = IXVEVO.Interop.JobManagerOperation.Remove;
                break;

            case JobManager.JobOperation.Delete:
                result = IXVEVO.Interop.JobManagerOperation.Delete;
                break;

            case JobManager.JobOperation.MoveAfter:
                result = IXVEVO.Interop.JobManagerOperation.MoveAfter;
                break;

            case JobManager.JobOperation.Reprint:
                result = IXVEVO.Interop.JobManagerOperation.Reprint;
                break;
        }

        return result;
    }

    /// <summary>
    /// Uses the same pattern for results. Success and Fail map by name. Undefined or any other
    /// value logs and asserts, and if execution continues the method returns the initial Success.
    /// </summary>
    internal static IXVEVO.Interop.JobManagerOperationResult GetJobManagerOperationResult(JobManager.JobOperationResult operationResult)
    {
        var result = IXVEVO.Interop.JobManagerOperationResult.Success;
        switch (operationResult)
        {
            case JobManager.JobOperationResult.Undefined:
            default:
                var message = @"ERROR: ASSERTION FAILED in file ""JobProcessingPrintingJob.cpp"". Undefined Value of job manager operation result.";
                IXVEVO.Interop.Logger.Log("ASSERT", message);
                Trace.Assert(false, message);
                break;

            case JobManager.JobOperationResult.Success:
                result = IXVEVO.Interop.JobManagerOperationResult.Success;
                break;

            case JobManager.JobOperationResult.Fail:
                result = IXVEVO.Interop.JobManagerOperationResult.Fail;
                break;
        }

        return result;
    }

    /// <summary>
    /// Hands the job-state storage block straight to ibp. Nothing in the block is read here.
    /// </summary>
    internal static unsafe void ReleaseStorage(Native.FixedBlock06* storage)
    {
        ibp(storage);
    }

    /// <summary>
    /// Computes the address of element _Pos in the job-state array. The first 8 bytes of storage
    /// hold the array's base address, and the index is scaled by sizeof(JobStates). With a base of
    /// 0x1000 and a 16-byte element, _Pos = 3 gives 0x1030. There is no bounds check, so _Pos must
    /// stay below the element count.
    /// </summary>
    internal static unsafe JobManager.JobStates* ElementAddress(Native.FixedBlock06* storage, ulong _Pos)
    {
        return (JobManager.JobStates*)((long)((ulong)sizeof(JobManager.JobStates) * _Pos) + *(long*)storage);
    }

    /// <summary>
    /// Returns its argument unchanged. This allocator conversion reads nothing.
    /// </summary>
    internal static unsafe Native.StatesAllocator* ToAllocator(Native.StatesAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Yields the target pointer as is. The source allocator is never dereferenced.
    /// </summary>
    internal static unsafe Native.StatesAllocatorAlt* RebindAllocator(Native.StatesAllocatorBase* source, Native.StatesAllocatorAlt* target)
    {
        return target;
    }

    /// <summary>
    /// Reports the same job-state count limit that the allocation helpers below check, whatever
    /// storage is passed.
    /// </summary>
    internal static unsafe ulong MaxAllocationSize(Native.FixedBlock06* storage) => 0x3FFFFFFFFFFFFFFFUL;

    /// <summary>
    /// Destroying a job-state range does nothing. The elements go away only when their block is
    /// passed to delete.
    /// </summary>
    internal static unsafe void DestroyRange(Native.FixedBlock06* storage, JobManager.JobStates*  _First, JobManager.JobStates*  _Last)
    {
    }

    internal static unsafe Native.StatesAllocatorAlt* NormalizeAllocator(Native.StatesAllocatorAlt* allocator)
    {
        return allocator;
    }

    internal static unsafe JobManager.JobStates* AllocateStates(Native.StatesAllocatorAlt* allocator, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            // The limit test comes first in the ||, so an oversized count never reaches the
            // multiplication or @new.
            if (0x3FFFFFFFFFFFFFFFUL < _Count || (result = @new(_Count * (ulong)sizeof(JobManager.JobStates))) == null)
            {
                ksh();
                return null;
            }
        }

        return (JobManager.JobStates*)result;
    }

    /// <summary>
    /// The whole block goes to delete in one call, regardless of _Count.
    /// </summary>
    internal static unsafe void DeallocateStates(Native.StatesAllocatorAlt* allocator, JobManager.JobStates*  _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Frees the block in the same way as DeallocateStates, for the StatesAllocator type.
    /// </summary>
    internal static unsafe void FreeStates(Native.StatesAllocator* allocator, JobManager.JobStates*  _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Uses the same logic as AllocateStates for the StatesAllocator type. If the limit or element
    /// type changes, keep all the job-state allocators in step.
    /// </summary>
    internal static unsafe JobManager.JobStates* AllocateStatesWithAllocator(Native.StatesAllocator* allocator, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (0x3FFFFFFFFFFFFFFFUL < _Count || (result = @new(_Count * (ulong)sizeof(JobManager.JobStates))) == null)
            {
                ksh();
                return null;
            }
        }

        return (JobManager.JobStates*)result;
    }

    /// <summary>
    /// This and the next two limits equal the bound the job-state allocators test. A caller
    /// checking a size against any of them gets the same answer AllocateStates would give.
    /// </summary>
    internal static unsafe ulong MaxStatesSize(Native.StatesAllocatorAlt* allocator) => 0x3FFFFFFFFFFFFFFFUL;

    internal static unsafe ulong MaxStatesSizeForAllocator(Native.StatesAllocator* _Al) => 0x3FFFFFFFFFFFFFFFUL;

    internal static unsafe ulong MaxStatesSizeAlternate(Native.StatesAllocator* allocator) => 0x3FFFFFFFFFFFFFFFUL;

    /// <summary>
    /// Left empty, like DestroyRange.
    /// </summary>
    internal static unsafe void DestroyStateRange(JobManager.JobStates*  _First, JobManager.JobStates*  _Last, Native.StatesAllocatorAlt* _Al)
    {
    }

    /// <summary>
    /// Applies the same allocation rule as AllocateStates without an allocator. typeHint only
    /// selects the pointer type and is never dereferenced.
    /// </summary>
    internal static unsafe JobManager.JobStates* AllocateStatesUnchecked(ulong _Count, JobManager.JobStates* typeHint)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (0x3FFFFFFFFFFFFFFFUL < _Count || (result = @new(_Count * (ulong)sizeof(JobManager.JobStates))) == null)
            {
                ksh();
                return null;
            }
        }

        return (JobManager.JobStates*)result;
    }

    /// <summary>
    /// Always returns null for any typeHint.
    /// </summary>
    internal static unsafe JobManager.JobStates* NullStatesPointer(JobManager.JobStates* typeHint) => null;

    /// <summary>
    /// Returns a fresh default tag for any pair of job-state pointers. Neither pointer is read.
    /// </summary>
    internal static unsafe Native._Scalar_ptr_iterator_tag DefaultIteratorTag(JobManager.JobStates* first, JobManager.JobStates* last)
    {
        return new Native._Scalar_ptr_iterator_tag();
    }

    /// <summary>
    /// The tag-dispatched form of the job-state range destroy is also empty.
    /// </summary>
    internal static unsafe void DestroyStateRangeTagged(JobManager.JobStates*  _First, JobManager.JobStates*  _Last, Native.StatesAllocatorAlt* _Al, Native._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe void ReleaseMetricDistance(LayoutManager_2_0.MetricDistanceSlot* distance)
    {
        // The slot is cast to MetricDistance before being passed to ktm, so it must point at a
        // MetricDistance value.
        ktm((MetricDistance*)distance);
    }

    /// <summary>
    /// Deletes the memory whose address sits in the block's first 8 bytes, not the block itself.
    /// </summary>
    internal static unsafe void ReleaseNodeBlock(Native.NodeBlock* block)
    {
        delete((void*)(*(long*)block));
    }

    /// <summary>
    /// Copies the 8-byte node pointer held by source into target and returns target, so the call
    /// can be chained.
    /// </summary>
    internal static unsafe Native.NodeListPointer* CopyNodePointer(Native.NodeList* source, Native.NodeListPointer* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void ReleaseNodeList(Native.NodeList* list)
    {
        // Passes the list to ifv unchanged.
        ifv(list);
    }

    internal static unsafe Native.NodeListView* NodeIdentity(Native.NodeListView* view)
    {
        return view;
    }

    /// <summary>
    /// Like ReleaseNodeBlock, this deletes the pointer stored in the head's first field.
    /// </summary>
    internal static unsafe void ReleaseNodeHead(Native.NodeListHead* head)
    {
        delete((void*)(*(long*)head));
    }

    /// <summary>
    /// Deletes a single node. The head is not touched.
    /// </summary>
    internal static unsafe void ReleaseNode(Native.NodeListHead* head, Native.RollNode* _Pnode)
    {
        delete(_Pnode);
    }

    /// <summary>
    /// Writes the node address as the pointer's first 8 bytes and returns target. Only the node is
    /// recorded, not the owning list.
    /// </summary>
    internal static unsafe Native.NodeListPointer* AssignNodeList(Native.NodeListPointer* target, Native.RollNode* _Pnode, Native.NodeListOwner* _Plist)
    {
        *(long*)target = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.RollNode* NodeListBegin(Native.NodeListHead* head)
    {
        // Returns whatever igh yields for this head with two zero arguments.
        return igh(head, 0L, 0L);
    }

    internal static unsafe Native.RollNodeAllocator* NodeIterator(Native.NodeListHead* head, Native.RollNodeAllocator* allocator) => allocator;

    /// <summary>
    /// Sends the whole node array to delete at once, regardless of _Count.
    /// </summary>
    internal static unsafe void ReleaseNodeArray(Native.RollNodeAllocator* allocator, Native.RollNode* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Reinterprets the node's first 8 bytes as a node-pointer slot. Writing through the result
    /// overwrites the start of the node.
    /// </summary>
    internal static unsafe Native.RollNode** NodeAsPointerSlot(Native.RollNode* _Pnode)
    {
        return (Native.RollNode**)_Pnode;
    }

    /// <summary>
    /// Performs the same raw store as AssignNodeList, into a NodeHandle.
    /// </summary>
    internal static unsafe Native.NodeHandle* AssignNodeHead(Native.NodeHandle* target, Native.RollNode* _Pnode, Native.NodeListOwner* _Plist)
    {
        *(long*)target = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.RollNodeAllocator* NodePointerIdentity(Native.RollNodeAllocator* allocator) => allocator;

    /// <summary>
    /// Same as ReleaseNodeArray, for the alternate allocator type.
    /// </summary>
    internal static unsafe void ReleaseNodeBuffer(Native.RollNodeAllocatorAlt* allocator, Native.RollNode* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static unsafe Native.RollNode* AllocateNodes(Native.RollNodeAllocator* allocator, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            // The node size is the literal 184 rather than a sizeof expression, so this constant
            // and the limit must be changed together with the node layout.
            if (100254043878856258UL < _Count || (result = @new(_Count * 184UL)) == null)
            {
                ksh();
                return null;
            }
        }

        return (Native.RollNode*)result;
    }

    internal static unsafe Native.RollNodeAllocatorAlt* NodeAllocatorIdentity(Native.RollNodeAllocatorAlt* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Performs the same allocation as AllocateNodes for the alternate allocator type.
    /// </summary>
    internal static unsafe Native.RollNode* AllocateNodesFor(Native.RollNodeAllocatorAlt* allocator, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (100254043878856258UL < _Count || (result = @new(_Count * 184UL)) == null)
            {
                ksh();
                return null;
            }
        }

        return (Native.RollNode*)result;
    }

    internal static unsafe Native.RollNode** NodePointerSlotIdentity(Native.RollNode** _Val) => _Val;

    /// <summary>
    /// Left empty. The slot keeps whatever value it had.
    /// </summary>
    internal static unsafe void NoOpNodeSlot(Native.RollNodeAllocator* allocator, Native.RollNode** _Ptr)
    {
    }

    internal static unsafe LayoutManager_2_0.IRollSelector.Roll* RollIdentity(LayoutManager_2_0.IRollSelector.Roll* _Val) => _Val;

    /// <summary>
    /// Passes the roll to iet. No memory is freed here, and the allocator is not read.
    /// </summary>
    internal static unsafe void DestroyRoll(Native.RollNodeAllocator* allocator, LayoutManager_2_0.IRollSelector.Roll*  _Ptr)
    {
        iet(_Ptr);
    }

    /// <summary>
    /// Copies the node pointer from source into the slot at _Ptr, and a null _Ptr is a no-op.
    /// completed is set on both normal exits, so the finally block hands the slot to the
    /// two-argument delete only when the copy leaves by an exception.
    /// </summary>
    internal static unsafe void CopyNodeSlot(Native.RollNodeAllocator* allocator, Native.RollNode** _Ptr, Native.RollNode** source)
    {
        // Keeps the slot address captured on entry for use on the cleanup path.
        Native.RollNode** savedSlot = _Ptr;
        var completed = false;
        try
        {
            if (_Ptr == null)
            {
                completed = true;
                return;
            }

            *(long*)_Ptr = *(long*)source;
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)savedSlot, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The allocator-free form of AllocateNodes. typeHint is never dereferenced.
    /// </summary>
    internal static unsafe Native.RollNode* AllocateNodesUnchecked(ulong _Count, Native.RollNode* typeHint)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (100254043878856258UL < _Count || (result = @new(_Count * 184UL)) == null)
            {
                ksh();
                return null;
            }
        }

        return (Native.RollNode*)result;
    }

    internal static unsafe Native.RollNode* NodeHeadValue(Native.NodeHandle* handle)
    {
        // Returns the node address stored in the handle's first 8 bytes, which reverses
        // AssignNodeHead.
        return (Native.RollNode*)(*(long*)handle);
    }

    /// <summary>
    /// This and the next three node-count limits equal the bound the roll-node allocators check.
    /// </summary>
    internal static unsafe ulong MaxNodeCountFor(Native.NodeList* list) => 100254043878856258UL;

    internal static unsafe ulong MaxNodeCountOf(Native.RollNodeAllocator* allocator) => 100254043878856258UL;

    internal static unsafe ulong MaxNodeCountAllocator(Native.RollNodeAllocatorAlt* _Al) => 100254043878856258UL;

    internal static unsafe ulong MaxNodeCountAlternate(Native.RollNodeAllocatorAlt* allocator) => 100254043878856258UL;

    internal static unsafe LayoutManager_2_0.IRollSelector.Roll* RollIdentityAlternate(LayoutManager_2_0.IRollSelector.Roll* _Arg) => _Arg;

    /// <summary>
    /// Left empty, like NoOpNodeSlot.
    /// </summary>
    internal static unsafe void ClearNodeSlot(Native.RollNodeAllocatorAlt* _Al, Native.RollNode** _Ptr)
    {
    }

    /// <summary>
    /// Same as DestroyRoll, for the alternate allocator type.
    /// </summary>
    internal static unsafe void DestroyRollFor(Native.RollNodeAllocatorAlt* _Al, LayoutManager_2_0.IRollSelector.Roll*  _Ptr)
    {
        iet(_Ptr);
    }

    internal static unsafe Native.RollNode** NodeSlotIdentity(Native.RollNode** _Arg) => _Arg;

    /// <summary>
    /// Performs the same guarded pointer copy as CopyNodeSlot, for the alternate allocator type.
    /// </summary>
    internal static unsafe void CopyNodeSlotFor(Native.RollNodeAllocatorAlt* _Al, Native.RollNode** _Ptr, Native.RollNode** source)
    {
        Native.RollNode** savedSlot = _Ptr;
        var completed = false;
        try
        {
            if (_Ptr == null)
            {
                completed = true;
                return;
            }

            *(long*)_Ptr = *(long*)source;
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)savedSlot, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Copies a roll from source into the storage at _Ptr through ieo, and a null _Ptr returns at
    /// once. If ieo exits by an exception, completed is still false, so the finally block passes
    /// the storage to the two-argument delete.
    /// </summary>
    internal static unsafe void CopyRollSlot(Native.RollNodeAllocator* allocator, LayoutManager_2_0.IRollSelector.Roll* _Ptr, LayoutManager_2_0.IRollSelector.Roll* source)
    {
        LayoutManager_2_0.IRollSelector.Roll* savedRoll = _Ptr;
        var completed = false;
        try
        {
            if (_Ptr == null)
            {
                completed = true;
                return;
            }

            ieo(_Ptr, source);
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)savedRoll, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Left empty. The slot is not changed.
    /// </summary>
    internal static unsafe void ReleaseNodeSlot(Native.RollNodeAllocatorAlt* allocator, Native.RollNode** _Ptr)
    {
    }

    /// <summary>
    /// Same as DestroyRoll.
    /// </summary>
    internal static unsafe void DestroyRollAlternate(Native.RollNodeAllocatorAlt* allocator, LayoutManager_2_0.IRollSelector.Roll*  _Ptr)
    {
        iet(_Ptr);
    }

    /// <summary>
    /// Same guarded copy as CopyNodeSlot.
    /// </summary>
    internal static unsafe void CopyNodeSlotAlternate(Native.RollNodeAllocatorAlt* allocator, Native.RollNode** _Ptr, Native.RollNode** source)
    {
        Native.RollNode** savedSlot = _Ptr;
        var completed = false;
        try
        {
            if (_Ptr == null)
            {
                completed = true;
                return;
            }

            *(long*)_Ptr = *(long*)source;
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)savedSlot, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Runs iet on the roll, then passes its memory to delete only when bit 0 of flags is set.
    /// flags = 0 leaves the memory in place and flags = 1 frees it. The original address is
    /// returned in both cases.
    /// </summary>
    internal static unsafe void* ReleaseRoll(LayoutManager_2_0.IRollSelector.Roll*  roll, uint  flags)
    {
        iet(roll);
        if ((flags & 1) != 0)
        {
            delete((void*)roll);
        }

        return (void*)roll;
    }

    /// <summary>
    /// Same guarded ieo copy as CopyRollSlot, for the alternate allocator type.
    /// </summary>
    internal static unsafe void CopyRollSlotFor(Native.RollNodeAllocatorAlt* _Al, LayoutManager_2_0.IRollSelector.Roll* _Ptr, LayoutManager_2_0.IRollSelector.Roll* source)
    {
        LayoutManager_2_0.IRollSelector.Roll* savedRoll = _Ptr;
        var completed = false;
        try
        {
            if (_Ptr == null)
            {
                completed = true;
                return;
            }

            ieo(_Ptr, source);
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)savedRoll, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded ieo copy as CopyRollSlot.
    /// </summary>
    internal static unsafe void CopyRollSlotAlternate(Native.RollNodeAllocatorAlt* allocator, LayoutManager_2_0.IRollSelector.Roll* _Ptr, LayoutManager_2_0.IRollSelector.Roll* source)
    {
        LayoutManager_2_0.IRollSelector.Roll* savedRoll = _Ptr;
        var completed = false;
        try
        {
            if (_Ptr == null)
            {
                completed = true;
                return;
            }

            ieo(_Ptr, source);
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)savedRoll, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Copies the 8-byte value at the start of source into target and returns target. The overload
    /// below has the same body for AmoCursor.
    /// </summary>
    internal static unsafe Native.SlotCursor* CopyFromHandle(Native.AncCount* source, Native.SlotCursor* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe Native.AmoCursor* CopyFromHandle(Native.AncCount* source, Native.AmoCursor* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe void ReleaseHandle(Native.FixedBlock08* storage)
    {
        // Passes the handle storage block to ikq unchanged.
        ikq(storage);
    }

    /// <summary>
    /// Computes the address of int element _Pos: the base pointer is read from storage's first 8
    /// bytes and 4 bytes are added per index. So _Pos = 5 lands 20 bytes past the base. There is no
    /// bounds check.
    /// </summary>
    internal static unsafe int* HandleElementAddress(Native.FixedBlock08* storage,  ulong _Pos)
    {
        return (int*)((long)(sizeof(int) * _Pos) + (*(long*)storage));
    }

    /// <summary>
    /// Performs a raw 8-byte copy from the size record into the cursor and returns target.
    /// </summary>
    internal static unsafe Native.HandleCursor* CopyHandleValue(Native.AlsSize* source, Native.HandleCursor* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// MarshalAs U1 returns the bool as a single byte to native callers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDifferentHandle(Native.AmtCursor* left, Native.AmtCursor* _Right)
    {
        // Compares the 8-byte values at the start of both cursors and returns true only when they
        // differ. The casts and nested ternaries reduce to left != right.
        return ((byte)(*((long*)left) == *((long*)_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns the address 16 bytes past the pointer stored in the cursor, so a cursor holding
    /// 0x2000 yields 0x2010.
    /// </summary>
    internal static unsafe LayoutManager_2_0.NestingCalculatorNestResultSurface* NestResultSurfaceAt(Native.AmxCursor* cursor)
    {
        return (LayoutManager_2_0.NestingCalculatorNestResultSurface*)(*((long*)cursor) + 16);
    }

    /// <summary>
    /// Applies the same 16-byte offset from the cursor's stored pointer, typed as a link layout
    /// result.
    /// </summary>
    internal static unsafe LayoutManager_2_0.LinkPaperLayoutResult* LinkResultAt(Native.AmoCursor* cursor)
    {
        return (LayoutManager_2_0.LinkPaperLayoutResult*)(*((long*)cursor) + 16);
    }

    /// <summary>
    /// The same inequality test as IsDifferentHandle, for slot cursors.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDifferentSlot(Native.AmoCursor* left, Native.AmoCursor* _Right)
    {
        return ((byte)(*((long*)left) == *((long*)_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Same as LinkResultAt, read through the AmuCursor type.
    /// </summary>
    internal static unsafe LayoutManager_2_0.LinkPaperLayoutResult* LinkResultAtAlternate(Native.AmuCursor* cursor)
    {
        return (LayoutManager_2_0.LinkPaperLayoutResult*)(*((long*)cursor) + 16);
    }

    /// <summary>
    /// This and the next three release helpers each delete the pointer held in the block's first
    /// field and leave the block itself untouched.
    /// </summary>
    internal static unsafe void ReleaseHeader(Native.HeaderBlock* block)
    {
        delete((void*)(*(long*)block));
    }

    internal static unsafe void ReleaseLink(Native.LinkBlock* block)
    {
        delete((void*)(*(long*)block));
    }

    internal static unsafe void ReleaseTail(Native.TailBlock* block)
    {
        delete((void*)(*(long*)block));
    }

    internal static unsafe void ReleaseBody(Native.BodyBlock* block)
    {
        delete((void*)(*(long*)block));
    }

    internal static unsafe void ReleaseChain(Native.AncCount* chain)
    {
        // Passes the chain to ilk unchanged.
        ilk(chain);
    }

    internal static unsafe void ReleaseCursor(Native.CursorHead* head)
    {
        // Deletes the pointer stored in the head's first field.
        delete((void*)(*(long*)head));
    }

    internal static unsafe Native.AnrAllocator* CursorIdentity(Native.CursorHead* head, Native.AnrAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe Native.AnrAllocator* CursorIdentityAlternate(Native.AnrAllocator* source, Native.AnrAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Treats the start of the record as a record-pointer slot, as NodeAsPointerSlot does for roll
    /// nodes.
    /// </summary>
    internal static unsafe Native.AnrRecord** CursorSlot(Native.AnrRecord* _Pnode)
    {
        return (Native.AnrRecord**)_Pnode;
    }

    /// <summary>
    /// Performs a raw 8-byte copy between cursor types and returns target for chaining.
    /// </summary>
    internal static unsafe Native.AmpCursor* CopyCursorPointer(Native.AnfCursor* source, Native.AmpCursor* target)
    {
        *((long*)target) = *((long*)source);
        return target;
    }

    internal static unsafe Native.CursorPointer* CopyCursorPointerAlternate(Native.AnfCursor* source, Native.CursorPointer* target)
    {
        *((long*)target) = *((long*)source);
        return target;
    }

    internal static unsafe void ReleaseCursorList(Native.AnfCursor* list)
    {
        // Passes the cursor list to ijw unchanged.
        ijw(list);
    }

    internal static unsafe Native.AntIterator* ListIdentity(Native.AntIterator* iterator) => iterator;

    internal static unsafe void ReleaseListHead(Native.ListHead* head)
    {
        // Deletes the pointer stored in the head's first field.
        delete((void*)(*(long*)head));
    }

    /// <summary>
    /// Left empty. The list range gets no per-element teardown here.
    /// </summary>
    internal static unsafe void DestroyListRange(Native.ListHead* head, Native.AooAllocator* allocator)
    {
    }

    internal static unsafe Native.AooAllocator* ListCursorHead(Native.ListHead* head, Native.AooAllocator* allocator) => allocator;

    internal static unsafe Native.AooAllocator* ListCursorHeadAlternate(Native.AooAllocator* source, Native.AooAllocator* allocator) => allocator;

    /// <summary>
    /// This and the next helper copy the 8-byte cursor value into target and return it.
    /// </summary>
    internal static unsafe Native.AmrCursor* CopyListPointer(Native.AngCursor* source, Native.AmrCursor* target)
    {
        *((long*)target) = *((long*)source);
        return target;
    }

    internal static unsafe Native.ListPointer* CopyListPointerAlternate(Native.AngCursor* source, Native.ListPointer* target)
    {
        *((long*)target) = *((long*)source);
        return target;
    }

    internal static unsafe void ReleaseListChain(Native.AngCursor* chain)
    {
        // Passes the chain to ikh unchanged.
        ikh(chain);
    }

    internal static unsafe Native.AnxIterator* ListIdentityAlternate(Native.AnxIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe void ReleaseMapHead(Native.MultiHead* head)
    {
        // Deletes the pointer stored in the head's first field.
        delete((void*)(*(long*)head));
    }

    /// <summary>
    /// Left empty, like DestroyListRange.
    /// </summary>
    internal static unsafe void DestroyMapRange(Native.MultiHead* head, Native.AosAllocator2* allocator)
    {
    }

    internal static unsafe Native.AosAllocator2* MapCursorHead(Native.MultiHead* head, Native.AosAllocator2* allocator) => allocator;

    internal static unsafe Native.AosAllocator2* MapCursorHeadAlternate(Native.AosAllocator2* source, Native.AosAllocator2* allocator) => allocator;

    internal static unsafe Native.AoaSize* MapIdentity(Native.AoaSize* value) => value;

    /// <summary>
    /// Returns the allocator. The source is not consulted.
    /// </summary>
    internal static unsafe Native.AocAllocator* MapSlotHead(Native.HandleAllocatorSource* source, Native.AocAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The AmtCursor overload of CopyHandleValue performs the same 8-byte copy.
    /// </summary>
    internal static unsafe Native.AmtCursor* CopyHandleValue(Native.AlsSize* source, Native.AmtCursor* target)
    {
        *((long*)target) = *((long*)source);
        return target;
    }

    internal static unsafe void ReleaseMapChain(Native.AlsSize* chain)
    {
        // Passes the chain to imk unchanged.
        imk(chain);
    }

    internal static unsafe void ReleaseSetHead(Native.TreeHead* head)
    {
        // Deletes the pointer stored in the head's first field.
        delete((void*)(*(long*)head));
    }

    internal static unsafe Native.AojAllocatorBase* SetCursorHead(Native.TreeHead* head, Native.AojAllocatorBase* allocator) => allocator;

    internal static unsafe Native.AojAllocatorBase* SetCursorHeadAlternate(Native.AojAllocatorBase* source, Native.AojAllocatorBase* allocator) => allocator;

    internal static unsafe Native.AojBlock** SetSlot(Native.AojBlock* _Pnode)
    {
        // Reinterprets the tree block's start as a block-pointer slot.
        return (Native.AojBlock**)_Pnode;
    }

    /// <summary>
    /// Returns true only when both cursors hold the same 8-byte value. It is the counterpart of
    /// IsDifferentHandle.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameHandleAlternate(Native.AmtCursor* left, Native.AmtCursor* _Right)
    {
        return ((byte)((*((long*)left) == *((long*)_Right) ? 1 : 0) != 0 ? 1 : 0)) != 0;
    }

    internal static unsafe LayoutManager_2_0.NestingCalculatorNestResultSurface* NestResultSurfaceAtAlternate(Native.AmxCursor* cursor)
    {
        // Uses the same 16-byte offset as NestResultSurfaceAt.
        return (LayoutManager_2_0.NestingCalculatorNestResultSurface*)(*((long*)cursor) + 16);
    }

    /// <summary>
    /// Writes the tree node address into the cursor's first 8 bytes and returns target. Only the
    /// node is recorded.
    /// </summary>
    internal static unsafe Native.HandleCursor* AssignHandleCursor(Native.HandleCursor* target, Native.AojBlock* _Pnode, Native.TreeList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    /// <summary>
    /// Performs the same raw store into a link cursor.
    /// </summary>
    internal static unsafe Native.AmoCursor* AssignLinkCursor(Native.AmoCursor* target, Native.AnrRecord* _Pnode, Native.RecordList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    /// <summary>
    /// The equality counterpart of IsDifferentSlot.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameSlotAlternate(Native.AmoCursor* left, Native.AmoCursor* _Right)
    {
        return ((byte)((*((long*)left) == *((long*)_Right) ? 1 : 0) != 0 ? 1 : 0)) != 0;
    }

    internal static unsafe LayoutManager_2_0.LinkPaperLayoutResult* LinkResultAtSecondary(Native.AmuCursor* cursor)
    {
        // Uses the same 16-byte offset as LinkResultAt.
        return (LayoutManager_2_0.LinkPaperLayoutResult*)(*((long*)cursor) + 16);
    }

    /// <summary>
    /// Performs the same raw store into a slot cursor.
    /// </summary>
    internal static unsafe Native.SlotCursor* AssignSlotCursor(Native.SlotCursor* target, Native.AnrRecord* _Pnode, Native.RecordList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe LayoutManager_2_0.NestingCalculatorNestResultSurface* NestResultIdentity(LayoutManager_2_0.NestingCalculatorNestResultSurface* _Val) => _Val;

    internal static unsafe LayoutManager_2_0.LinkPaperLayoutResult* LinkResultIdentity(LayoutManager_2_0.LinkPaperLayoutResult* _Val) => _Val;

    internal static unsafe void ReleaseMapNode(Native.CursorHead* head, Native.AnrRecord* _Pnode)
    {
        // Deletes one record. The head is not read.
        delete(_Pnode);
    }

    /// <summary>
    /// Both WrapCursor overloads return their first argument.
    /// </summary>
    internal static unsafe Native.AnrAllocator* WrapCursor(Native.AnrAllocator* allocator) => allocator;

    internal static unsafe Native.AnrAllocator* WrapCursor(Native.AnrAllocator* allocator, Native.AnrAllocatorAlt* _Right) => allocator;

    internal static unsafe Native.AnrAllocatorAlt* CursorAllocator(Native.AnrAllocatorAlt* allocator, Native.AnrAllocatorAlt* _Al) => allocator;

    internal static unsafe void ReleaseSetNode(Native.ListHead* head, Native.AooBlock* _Pnode)
    {
        // Deletes one set node. The head is not read.
        delete(_Pnode);
    }

    internal static unsafe Native.AooAllocator* WrapSetCursor(Native.AooAllocator* allocator) => allocator;

    internal static unsafe Native.AooAllocator* WrapSetCursor(Native.AooAllocator* allocator, Native.AooAllocatorAlt* _Right) => allocator;

    internal static unsafe Native.AooAllocatorAlt* SetAllocator(Native.AooAllocatorAlt* allocator, Native.AooAllocatorAlt* _Al) => allocator;

    internal static unsafe Native.AooBlock** SetNodeSlot(Native.AooBlock* _Pnode)
    {
        // Reinterprets the block's start as a block-pointer slot.
        return (Native.AooBlock**)_Pnode;
    }

    internal static unsafe void ReleaseMultiNode(Native.MultiHead* head, Native.AosBlock* _Pnode)
    {
        // Deletes one multi node.
        delete(_Pnode);
    }

    internal static unsafe Native.AosAllocator2* WrapMultiCursor(Native.AosAllocator2* allocator) => allocator;

    internal static unsafe Native.AosAllocator2* WrapMultiCursor(Native.AosAllocator2* allocator, Native.AosAllocator* _Right) => allocator;

    internal static unsafe Native.AosAllocator* MultiAllocator(Native.AosAllocator* allocator, Native.AosAllocator* _Al) => allocator;

    internal static unsafe Native.AosBlock** MultiNodeSlot(Native.AosBlock* _Pnode)
    {
        return (Native.AosBlock**)_Pnode;
    }

    /// <summary>
    /// The handle-count limit matches the bound AllocateHandles checks.
    /// </summary>
    internal static unsafe ulong MaxHandleCount(Native.FixedBlock08* storage) => 0x3FFFFFFFFFFFFFFFUL;

    /// <summary>
    /// Left empty. Plain int elements have nothing to tear down.
    /// </summary>
    internal static unsafe void ClearHandleRange(Native.FixedBlock08* storage, int*  _First, int*  _Last)
    {
    }

    internal static unsafe Native.AocAllocator* HandleIdentity(Native.AocAllocator* allocator) => allocator;

    internal static unsafe int* AllocateHandles(Native.AocAllocator* allocator, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (0x3FFFFFFFFFFFFFFFUL < _Count || (result = @new(_Count * sizeof(int))) == null)
            {
                ksh();
                return null;
            }
        }

        return (int*)result;
    }

    internal static unsafe void DeallocateHandles(Native.AocAllocator* allocator, int*  _Ptr, ulong _Count)
    {
        // Frees the whole handle array in one delete, regardless of _Count.
        delete(_Ptr);
    }

    internal static unsafe void ReleaseSetTree(Native.TreeHead* head, Native.AojBlock* _Pnode)
    {
        // Deletes one tree node.
        delete(_Pnode);
    }

    internal static unsafe Native.AojAllocatorBase* WrapTreeCursor(Native.AojAllocatorBase* allocator) => allocator;

    internal static unsafe Native.AojAllocatorBase* WrapTreeCursor(Native.AojAllocatorBase* allocator, Native.AojAllocator* _Right) => allocator;

    internal static unsafe Native.AojAllocator* TreeAllocator(Native.AojAllocator* allocator, Native.AojAllocator* _Al) => allocator;

    /// <summary>
    /// Each Create*Cursor helper from here on writes the node address into the target's first 8
    /// bytes and returns target. The list argument is not stored.
    /// </summary>
    internal static unsafe Native.AmtCursor* CreateTreeCursor(Native.AmtCursor* target, Native.AojBlock* _Pnode, Native.TreeList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.AmuCursor* CreateSetCursor(Native.AmuCursor* target, Native.AnrRecord* _Pnode, Native.RecordList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.AmvCursor* CreateMapCursor(Native.AmvCursor* target, Native.AooBlock* _Pnode, Native.BlockList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.AmpCursor* CreateCursorB(Native.AmpCursor* target, Native.AooBlock* _Pnode, Native.BlockList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.CursorPointer* CreateCursorC(Native.CursorPointer* target, Native.AooBlock* _Pnode, Native.BlockList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.AmwCursor* CreateListCursor(Native.AmwCursor* target, Native.AosBlock* _Pnode, Native.MultiList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.AmrCursor* CreateListCursorAlternate(Native.AmrCursor* target, Native.AosBlock* _Pnode, Native.MultiList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.ListPointer* CreateMultiCursor(Native.ListPointer* target, Native.AosBlock* _Pnode, Native.MultiList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe Native.AnrRecord* CreateHeadCursor(Native.CursorHead* head)
    {
        // Returns iof's result for this head with two zero arguments.
        return iof(head, 0L, 0L);
    }

    internal static unsafe void ReleaseCursorBlock(Native.AnrAllocator* allocator, Native.AnrRecord* _Ptr, ulong _Count)
    {
        // Frees the record block in one delete, regardless of _Count.
        delete(_Ptr);
    }

    /// <summary>
    /// Returns the allocator argument. The source is not consulted.
    /// </summary>
    internal static unsafe Native.AnrAllocatorAlt* CursorCopy(Native.AnrAllocatorAlt* source, Native.AnrAllocatorAlt* allocator) => allocator;

    internal static unsafe Native.AnrAllocatorAlt* CursorIncrement(Native.AnrAllocatorAlt* allocator) => allocator;

    /// <summary>
    /// SpecialName flags this overload as a special-name member for tools. It still just returns
    /// its first argument.
    /// </summary>
    [SpecialName]
    internal static unsafe Native.AnrAllocatorAlt* CursorIncrement(Native.AnrAllocatorAlt* allocator, Native.AnrAllocatorAlt* other) => allocator;

    internal static unsafe Native.AooBlock* CreateListHead(Native.ListHead* head)
    {
        // Returns ioh's result for this head with two zero arguments.
        return ioh(head, 0L, 0L);
    }

    internal static unsafe void ReleaseListBlock(Native.AooAllocator* allocator, Native.AooBlock* _Ptr, ulong _Count)
    {
        // Frees the block in one delete, regardless of _Count.
        delete(_Ptr);
    }

    internal static unsafe Native.AooAllocatorAlt* ListCopy(Native.AooAllocatorAlt* source, Native.AooAllocatorAlt* allocator) => allocator;

    internal static unsafe Native.AooAllocatorAlt* ListIncrement(Native.AooAllocatorAlt* allocator) => allocator;

    [SpecialName]
    internal static unsafe Native.AooAllocatorAlt* ListIncrement(Native.AooAllocatorAlt* allocator, Native.AooAllocatorAlt* other) => allocator;

    internal static unsafe Native.AosBlock* CreateMultiHead(Native.MultiHead* head)
    {
        // Returns ioj's result for this head with two zero arguments.
        return ioj(head, 0L, 0L);
    }

    internal static unsafe void ReleaseMultiBlock(Native.AosAllocator2* allocator, Native.AosBlock* _Ptr, ulong _Count)
    {
        // Frees the block in one delete, regardless of _Count.
        delete(_Ptr);
    }

    internal static unsafe Native.AosAllocator* MultiCopy(Native.AosAllocator* source, Native.AosAllocator* allocator) => allocator;

    internal static unsafe Native.AosAllocator* MultiIncrement(Native.AosAllocator* allocator) => allocator;

    [SpecialName]
    internal static unsafe Native.AosAllocator* MultiIncrement(Native.AosAllocator* allocator, Native.AosAllocator* other) => allocator;

    internal static unsafe void ReleaseHandleBlock(Native.AoaSize* allocator, int*  _Ptr, ulong count)
    {
        // Frees the handle block in one delete. count is not consulted.
        delete(_Ptr);
    }

    /// <summary>
    /// Uses the same allocation rule as AllocateHandles, for the AoaSize allocator type.
    /// </summary>
    internal static unsafe int* AllocateHandleBlock(Native.AoaSize* allocator, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (0x3FFFFFFFFFFFFFFFUL < _Count || (result = @new(_Count * sizeof(int))) == null)
            {
                ksh();
                return null;
            }
        }

        return (int*)result;
    }

    /// <summary>
    /// Uses the same handle-count limit as MaxHandleCount.
    /// </summary>
    internal static unsafe ulong MaxHandleBlockCount(Native.AocAllocator* allocator) => 0x3FFFFFFFFFFFFFFFUL;

    internal static unsafe Native.AojBlock* CreateTreeHead(Native.TreeHead* head)
    {
        // Returns iom's result for this head with two zero arguments.
        return iom(head, 0L, 0L);
    }

    internal static unsafe void ReleaseTreeBlock(Native.AojAllocatorBase* allocator, Native.AojBlock* _Ptr, ulong _Count)
    {
        // Frees the tree block in one delete, regardless of _Count.
        delete(_Ptr);
    }

    internal static unsafe Native.AojAllocator* TreeCopy(Native.AojAllocator* source, Native.AojAllocator* allocator) => allocator;

    internal static unsafe Native.AojAllocator* TreeIncrement(Native.AojAllocator* allocator) => allocator;

    [SpecialName]
    internal static unsafe Native.AojAllocator* TreeIncrement(Native.AojAllocator* allocator, Native.AojAllocator* other) => allocator;

    /// <summary>
    /// Performs the same raw node-address store as the other Create*Cursor helpers, for AmxCursor.
    /// </summary>
    internal static unsafe Native.AmxCursor* CreateTreeCursorAlternate(Native.AmxCursor* target, Native.AojBlock* _Pnode, Native.TreeList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    /// <summary>
    /// Stores the set block address into an AmqCursor and returns it.
    /// </summary>
    internal static unsafe Native.AmqCursor* CreateSetCursorAlternate(Native.AmqCursor* target, Native.AooBlock* _Pnode, Native.BlockList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    /// <summary>
    /// Stores the multi block address into an AmsCursor and returns it.
    /// </summary>
    internal static unsafe Native.AmsCursor* CreateMultiCursorAlternate(Native.AmsCursor* target, Native.AosBlock* _Pnode, Native.MultiList* _Plist)
    {
        *((long*)target) = (long)_Pnode;
        return target;
    }

    internal static unsafe void ReleaseSetBlock(Native.AnrAllocatorAlt* allocator, Native.AnrRecord* _Ptr, ulong count)
    {
        // Deletes the record block. count is not consulted.
        delete(_Ptr);
    }

    internal static unsafe void ReleaseMapBlock(Native.AooAllocatorAlt* allocator, Native.AooBlock* _Ptr, ulong count)
    {
        // Deletes the list block. count is not consulted.
        delete(_Ptr);
    }
}
