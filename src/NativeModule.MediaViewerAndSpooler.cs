/*
 * Low-level helpers for NativeModule that work directly on raw native memory. They cover
 * pointer-sized iterators over category, paper, node and tree-node arrays, fixed-size buffer
 * allocation and release, map and tree node access, and a few printing and viewing shims. Each
 * iterator, entry reference, tree head and printer root here is one 64-bit address kept in the
 * first eight bytes of the struct that self points to. Init methods write that slot, accessors
 * read it or add a fixed offset to it, and the compare methods compare it. Allocation methods
 * check the element count against a limit that keeps count times element size inside ulong before
 * calling @new, and fall into ksh with a null result on failure; release goes through delete,
 * DeleteNodeHeader or DeleteNodePointer. A managed Printer is reached from native memory through a
 * GCHandle that StorePrinterHandle creates and FreePrinterHandle frees.
 */
using IXVEVO.Interop;
using IXVEVO.Interop.WinspoolerAgent;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class NativeModule
{
    /// <summary>
    /// Two node iterators are equal when the node addresses in their first eight bytes match; no
    /// other part of either struct is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerEquals(Native.NodeIterator* self, Native.NodeIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Does nothing for the range [_First, _Last): the elements are plain category pointers, so no
    /// per-element teardown runs, and the storage is released separately, for example through
    /// DeallocateCategoryBuffer.
    /// </summary>
    internal static unsafe void DestroyCategoryRange(Native.FixedBlock01* self, IPaperListStatus.ICategory** _First, IPaperListStatus.ICategory** _Last)
    {
    }

    /// <summary>
    /// Returns self unchanged, so the same memory can be passed on under its allocator type.
    /// </summary>
    internal static unsafe Native.CategoryAllocator* AsCategoryAllocator(Native.CategoryAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Points the iterator at _Parg by storing that address in the first eight bytes. _Pvector is
    /// not recorded, so the iterator carries no link back to its vector.
    /// </summary>
    internal static unsafe Native.CategoryIteratorBase* InitCategoryIterator(Native.CategoryIteratorBase* self, IPaperListStatus.ICategory** _Parg, Native._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Reads back the element address stored by InitCategoryIterator or InitCategoryVectorIterator.
    /// </summary>
    internal static unsafe IPaperListStatus.ICategory** GetCategoryIteratorPointer(Native.CategoryIterator* self)
    {
        return (IPaperListStatus.ICategory**)(*(long*)self);
    }

    /// <summary>
    /// Advances by one element: the stored address grows by 8, the width of one pointer slot, so an
    /// iterator at 4096 moves to 4104.
    /// </summary>
    internal static unsafe Native.CategoryIterator* IncrementCategoryIterator(Native.CategoryIterator* self)
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }

    /// <summary>
    /// Compares the stored addresses, which is how a loop detects that the moving iterator has
    /// reached the end iterator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CategoryIteratorsEqual(Native.CategoryIterator* self, Native.CategoryIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Does nothing for the range, for the same reason as DestroyCategoryRange: the elements are
    /// plain paper pointers with nothing to tear down one by one.
    /// </summary>
    internal static unsafe void DestroyPaperRange(Native.FixedBlock02* self, IPaperListStatus.IPaper** _First, IPaperListStatus.IPaper** _Last)
    {
    }

    internal static unsafe Native.PaperAllocator* AsPaperAllocator(Native.PaperAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Stores _Parg as the iterator's position; the vector argument is ignored.
    /// </summary>
    internal static unsafe Native.PaperIteratorBase* InitPaperIteratorBase(Native.PaperIteratorBase* self, IPaperListStatus.IPaper** _Parg, Native._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe IPaperListStatus.IPaper** GetPaperIteratorPointer(Native.PaperIterator* self)
    {
        return (IPaperListStatus.IPaper**)(*(long*)self);
    }

    /// <summary>
    /// Steps one 8-byte pointer slot forward, so iterating from the begin to the end address of a
    /// 5-slot array takes 5 calls.
    /// </summary>
    internal static unsafe Native.PaperIterator* IncrementPaperIterator(Native.PaperIterator* self)
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PaperIteratorsEqual(Native.PaperIterator* self, Native.PaperIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Inserts _Keyval through InsertMapEntry and writes the returned node pointer into the first
    /// eight bytes of result. result is returned so the caller can use it in place; nothing beyond
    /// that first slot is written here.
    /// </summary>
    internal static unsafe Native.MapInsertResult* EmplaceMapResult(Native.MapTree* self, Native.MapInsertResult* result, Native.PairEntry* _Keyval)
    {
        *(long*)result = (long)InsertMapEntry(self, _Keyval);
        return result;
    }

    /// <summary>
    /// Returns result as given, without reading self or writing into result.
    /// </summary>
    internal static unsafe Native.InsertResult* AssignTreeAllocator(Native.MetricBuffer* self, Native.InsertResult* result)
    {
        return result;
    }

    /// <summary>
    /// The node value sits 32 bytes past the node address held by the iterator, so a node at 1000
    /// yields 1032. GetTreeIteratorHeader, GetTreeNodeHeader and GetMapIteratorHeader use the same
    /// offset, so a change to the node layout must change all of them together.
    /// </summary>
    internal static unsafe Native.NodeValue* GetTreeHeaderNode(Native.TreeIteratorBase* self)
    {
        return (Native.NodeValue*)(*(long*)self + 32L);
    }

    internal static unsafe Native.NodeHeader* GetTreeIteratorHeader(Native.TreeIterator* self)
    {
        return (Native.NodeHeader*)(*(long*)self + 32L);
    }

    /// <summary>
    /// Map iterators compare by stored node address only; MapIteratorsNotEqual is the exact
    /// negation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MapIteratorsEqual(Native.MapIterator* self, Native.MapIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Returns the stored node address itself, with no offset, unlike the header accessors that add
    /// 32.
    /// </summary>
    internal static unsafe Native.TreeNode2* GetListNodeLink(Native.ListIterator* self)
    {
        return (Native.TreeNode2*)(*(long*)self);
    }

    internal static unsafe Native.NodeValue* IdentityNodeValue(Native.NodeValue* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Reinterprets the header address as an entry address; no bytes are moved, so the entry is
    /// valid only while the node is.
    /// </summary>
    internal static unsafe Native.PairEntry* CastNodeHeaderToEntry(Native.NodeBucketVector* self, Native.NodeHeader* _Val)
    {
        return (Native.PairEntry*)_Val;
    }

    /// <summary>
    /// Frees one node through delete. _Pnode must be an address that delete accepts, such as one
    /// from the node allocators below.
    /// </summary>
    internal static unsafe void DeallocateTreeNode(Native.NodeAllocator2* self, Native.TreeNode2* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe Native.NodeBufferAllocator* CopyNodeBufferAllocator(Native.NodeAllocatorSource* self, Native.NodeBufferAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// _Count is not used: the whole block goes to a single delete call however many elements it
    /// held.
    /// </summary>
    internal static unsafe void DeallocateNodeBuffer(Native.NodeBufferAllocator* self, Native.NodePointer* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Stores the element address; like the other init methods it ignores the vector argument.
    /// </summary>
    internal static unsafe Native.NodeIterator* InitNodeIterator(Native.NodeIterator* self, Native.NodePointer* _Parg, Native._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Does nothing: node iterators hold only an address and have nothing to release.
    /// </summary>
    internal static unsafe void DestroyNodeIteratorRange(Native.NodeIterator* self, Native.NodeIterator* other)
    {
    }

    /// <summary>
    /// Returns result untouched; self is not read.
    /// </summary>
    internal static unsafe Native.CategoryAllocatorBase* CopyCategoryAllocatorBase(Native.NodeAllocatorBase* self, Native.CategoryAllocatorBase* result)
    {
        return result;
    }

    /// <summary>
    /// Releases the category array with one delete; the count does not affect the call.
    /// </summary>
    internal static unsafe void DeallocateCategoryBuffer(Native.CategoryAllocatorBase* self, IPaperListStatus.ICategory** _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe Native.CategoryIterator* InitCategoryVectorIterator(Native.CategoryIterator* self, IPaperListStatus.ICategory** _Parg, Native._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe void DestroyCategoryIteratorRange(Native.CategoryIterator* self, Native.CategoryIterator* other)
    {
    }

    internal static unsafe Native.PaperListAllocator* CopyPaperListAllocator(Native.PaperAllocatorBase* self, Native.PaperListAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// Releases the paper array with one delete, regardless of _Count.
    /// </summary>
    internal static unsafe void DeallocatePaperBuffer(Native.PaperListAllocator* self, IPaperListStatus.IPaper** _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe Native.PaperIterator* InitPaperVectorIterator(Native.PaperIterator* self, IPaperListStatus.IPaper** _Parg, Native._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe void DestroyPaperIteratorRange(Native.PaperIterator* self, Native.PaperIterator* other)
    {
    }

    /// <summary>
    /// Reinterprets the value address as an entry address without copying.
    /// </summary>
    internal static unsafe Native.PairEntry* CastNodeValueToEntry(Native.MapTree* self, Native.NodeValue* _Val)
    {
        return (Native.PairEntry*)_Val;
    }

    /// <summary>
    /// Stores the node address; _Plist is not kept.
    /// </summary>
    internal static unsafe Native.TreeIterator* InitTreeIterator(Native.TreeIterator* self, Native.TreeNode2* _Pnode, Native.NodeList* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe Native.NodeHeader* GetTreeNodeHeader(Native.TreeIterator* self)
    {
        return (Native.NodeHeader*)(*(long*)self + 32L);
    }

    internal static unsafe Native.NodeHeader* IdentityNodeHeader(Native.NodeHeader* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Reports 9223372036854775806, one below long.MaxValue, as the limit; nothing in this method
    /// enforces it.
    /// </summary>
    internal static unsafe ulong GetMaxNodeCountTraits(Native.SizeTraits* self)
    {
        return 9223372036854775806uL;
    }

    /// <summary>
    /// The bucket vector holds three addresses at offsets 0, 8 and 16; this one reads offset 0, the
    /// first slot.
    /// </summary>
    internal static unsafe Native.TreeNode2** GetNodeBuckets(Native.NodeBucketVector* self)
    {
        return (Native.TreeNode2**)(*(long*)self);
    }

    /// <summary>
    /// Reads the address at offset 8. With a begin of 1000 and an end of 1024, the span covers
    /// (1024 - 1000) / 8 = 3 pointer slots.
    /// </summary>
    internal static unsafe Native.TreeNode2** GetNodeBucketsEnd(Native.NodeBucketVector* self)
    {
        return (Native.TreeNode2**)*(long*)((byte*)self + 8L);
    }

    internal static unsafe Native.NodeVector* CopyNodeVectorAllocator(Native.NodeAllocator2* self, Native.NodeVector* result)
    {
        return result;
    }

    /// <summary>
    /// The count is ignored: the node array is handed to delete as one block.
    /// </summary>
    internal static unsafe void DeallocateNodeArray(Native.NodeVector* self, Native.TreeNode2* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Reinterprets a node address as the address of a pointer slot; no data is read.
    /// </summary>
    internal static unsafe Native.TreeNode2** CastNodeArray(Native.TreeNode2* _Pnode)
    {
        return (Native.TreeNode2**)_Pnode;
    }

    /// <summary>
    /// Frees the block with one delete call; count is not used.
    /// </summary>
    internal static unsafe void DeallocateNodeBlock(Native.NodeAllocatorTree* self, Native.NodePointer* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe Native.NodeBufferAllocator* AsNodeBufferAllocator(Native.NodeBufferAllocator* self)
    {
        return self;
    }

    internal static unsafe void DeallocateCategoryArray(Native.CategoryAllocator* self, IPaperListStatus.ICategory** _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe Native.CategoryAllocatorBase* AsCategoryAllocatorBase(Native.CategoryAllocatorBase* self)
    {
        return self;
    }

    internal static unsafe void DeallocatePaperArray(Native.PaperAllocator* self, IPaperListStatus.IPaper** _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe Native.PaperListAllocator* AsPaperListAllocator(Native.PaperListAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Stores the node address as the map iterator's position; _Plist is dropped.
    /// </summary>
    internal static unsafe Native.MapIterator* InitMapIterator(Native.MapIterator* self, Native.TreeNode2* _Pnode, Native.NodeList* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Same 32-byte offset as GetTreeHeaderNode, applied to a map iterator.
    /// </summary>
    internal static unsafe Native.NodeHeader* GetMapIteratorHeader(Native.MapIterator* self)
    {
        return (Native.NodeHeader*)(*(long*)self + 32L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MapIteratorsNotEqual(Native.MapIterator* self, Native.MapIterator* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    internal static unsafe char* AllocateCharBuffer(Native.CharAllocator* self, ulong _Count)
    {
        void* buffer = null;
        // A zero count skips allocation entirely and returns null, without ever reaching ksh.
        if (_Count != 0uL)
        {
            if (_Count <= 9223372036854775807uL)
            {
                buffer = @new(_Count * 2uL);
            }
            // Reached both when @new returns null and when a count above the limit skipped the
            // call; either way ksh runs and the caller gets null.
            if (buffer == null)
            {
                ksh();
                return null;
            }
        }
        return (char*)buffer;
    }

    /// <summary>
    /// Returns long.MaxValue, the same limit AllocateCharBuffer checks before allocating.
    /// </summary>
    internal static unsafe ulong GetMaxCharCount(Native.CharAllocator* self)
    {
        return 9223372036854775807uL;
    }

    /// <summary>
    /// Reads the third address, at offset 16; the slots between the offset-8 end and this address
    /// are allocated but unused.
    /// </summary>
    internal static unsafe Native.TreeNode2** GetNodeBucketsCapacityEnd(Native.NodeBucketVector* self)
    {
        return (Native.TreeNode2**)*(long*)((byte*)self + 16L);
    }

    internal static unsafe Native.NodeVector* AsNodeVector(Native.NodeVector* self)
    {
        return self;
    }

    /// <summary>
    /// Frees the chunk with one delete; the count plays no part.
    /// </summary>
    internal static unsafe void DeallocateNodeChunk(Native.NodeAllocatorB* self, Native.TreeNode2* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Hands the same memory to DestroyListIterator viewed as a list iterator. This relies on map
    /// and list iterators both being a single address at offset 0.
    /// </summary>
    internal static unsafe Native.MapIterator* ResetMapIteratorHeader(Native.MapIterator* self)
    {
        DestroyListIterator((Native.ListIterator*)self);
        return self;
    }

    /// <summary>
    /// Stores the node address; the list argument is not recorded.
    /// </summary>
    internal static unsafe Native.ListIterator* InitListIterator(Native.ListIterator* self, Native.TreeNode2* _Pnode, Native.NodeList* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Same checks as AllocateCharBuffer; the allocator argument is never read.
    /// </summary>
    internal static unsafe char* AllocateCharBufferBase(Native.CharAllocatorBase* self, ulong _Count)
    {
        void* buffer = null;
        if (_Count != 0uL)
        {
            if (_Count <= 9223372036854775807uL)
            {
                buffer = @new(_Count * 2uL);
            }
            if (buffer == null)
            {
                ksh();
                return null;
            }
        }
        return (char*)buffer;
    }

    internal static unsafe ulong GetMaxCharCountBase(Native.CharAllocatorBase* _Al)
    {
        return 9223372036854775807uL;
    }

    internal static unsafe Native.NodeAllocatorB* AsNodeAllocatorB(Native.NodeAllocatorB* self)
    {
        return self;
    }

    internal static unsafe ulong GetMaxCharCountAlt(Native.CharAllocatorBase* self)
    {
        return 9223372036854775807uL;
    }

    internal static unsafe Native.TreeNode2* AllocateNodeArray(Native.NodeVector* self, ulong _Count)
    {
        void* buffer = null;
        if (_Count != 0uL)
        {
            if (_Count <= 192153584101141162uL)
            {
                buffer = @new(_Count * 96uL);
            }
            if (buffer == null)
            {
                ksh();
                return null;
            }
        }
        return (Native.TreeNode2*)buffer;
    }

    /// <summary>
    /// Identical in limit and element size to AllocateNodeArray; only the allocator type of self
    /// differs, and self is not read.
    /// </summary>
    internal static unsafe Native.TreeNode2* AllocateNodeBlock(Native.NodeAllocatorB* self, ulong _Count)
    {
        void* buffer = null;
        if (_Count != 0uL)
        {
            if (_Count <= 192153584101141162uL)
            {
                buffer = @new(_Count * 96uL);
            }
            if (buffer == null)
            {
                ksh();
                return null;
            }
        }
        return (Native.TreeNode2*)buffer;
    }

    internal static unsafe Native.SizeTraits* ForwardSizeTraits(Native.SizeTraits* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Makes the reference hold entry's address; the entry itself is not copied.
    /// </summary>
    internal static unsafe Native.EntryReference* AssignEntryReference(Native.EntryReference* self, Native.PairEntry* entry)
    {
        *(long*)self = (long)entry;
        return self;
    }

    /// <summary>
    /// Copies the pointer held in *source into the slot _Ptr. A null _Ptr skips the copy but still
    /// marks the step as done.
    /// </summary>
    internal static unsafe void ConstructCharRange(Native.CharAllocator* self, char** _Ptr, char** source)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Does nothing for the range; the allocator argument is not used.
    /// </summary>
    internal static unsafe void DestroyCategoryRangeBase(IPaperListStatus.ICategory** _First, IPaperListStatus.ICategory** _Last, Native.CategoryAllocatorBase* _Al)
    {
    }

    internal static unsafe void DestroyPaperRangeBase(IPaperListStatus.IPaper** _First, IPaperListStatus.IPaper** _Last, Native.PaperListAllocator* _Al)
    {
    }

    internal static unsafe Native.NodeValue* IdentityNodeValueAlt(Native.NodeValue* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Reinterprets the header address as an entry address, like CastNodeHeaderToEntry but with no
    /// container argument.
    /// </summary>
    internal static unsafe Native.PairEntry* CastNodeHeaderToEntryAlt(Native.NodeHeader* _Val)
    {
        return (Native.PairEntry*)_Val;
    }

    internal static unsafe Native.TreeNode2** IdentityNodePointer(Native.TreeNode2** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Does nothing: a slot holding a node pointer needs no teardown.
    /// </summary>
    internal static unsafe void DestroyNodeRangeNoop(Native.NodeVector* self, Native.TreeNode2** _Ptr)
    {
    }

    internal static unsafe Native.PairEntry* CastNodeValueToEntryAlt(Native.NodeValue* _Val)
    {
        return (Native.PairEntry*)_Val;
    }

    internal static unsafe Native.NodeHeader* IdentityNodeHeaderAlt(Native.NodeHeader* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Frees the block through DeleteNodeHeader with a second argument of 0; self is not used.
    /// </summary>
    internal static unsafe void DeallocateTreeNodeBlock(Native.NodeVector* self, Native.NodeHeader* _Ptr)
    {
        DeleteNodeHeader(_Ptr, 0u);
    }

    /// <summary>
    /// The hint is ignored; the same zero, limit and ksh rules as AllocateCharBuffer apply.
    /// </summary>
    internal static unsafe char* AllocateCharBufferAlt(ulong _Count, char* hint)
    {
        void* buffer = null;
        if (_Count != 0uL)
        {
            if (_Count <= 9223372036854775807uL)
            {
                buffer = @new(_Count * 2uL);
            }
            if (buffer == null)
            {
                ksh();
                return null;
            }
        }
        return (char*)buffer;
    }

    /// <summary>
    /// Same copy-then-clean-up pattern as ConstructCharRange, applied to a node pointer slot.
    /// </summary>
    internal static unsafe void ConstructNodePointerRange(Native.NodeVector* self, Native.TreeNode2** _Ptr, Native.TreeNode2** source)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same 96-byte rule as AllocateNodeArray; hint is never read.
    /// </summary>
    internal static unsafe Native.TreeNode2* AllocateNodeBuffer(ulong _Count, Native.TreeNode2* hint)
    {
        void* buffer = null;
        if (_Count != 0uL)
        {
            if (_Count <= 192153584101141162uL)
            {
                buffer = @new(_Count * 96uL);
            }
            if (buffer == null)
            {
                ksh();
                return null;
            }
        }
        return (Native.TreeNode2*)buffer;
    }

    /// <summary>
    /// Stores _This_arg's address in the reference, the same step as AssignEntryReference.
    /// </summary>
    internal static unsafe Native.EntryReference* AssignEntryPointer(Native.EntryReference* self, Native.PairEntry* _This_arg)
    {
        *(long*)self = (long)_This_arg;
        return self;
    }

    /// <summary>
    /// Returns its argument unchanged, so a pointer can be passed along without touching the value
    /// it points to.
    /// </summary>
    internal static unsafe Native.piecewise_construct_t* ForwardPiecewiseTag(Native.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Native.EntryReference* ForwardEntryReference(Native.EntryReference* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Native.GcValue* ForwardGcValue(Native.GcValue* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** ForwardCharPointer(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructCharRangeAlt(Native.CharAllocatorBase* _Al, char** _Ptr, char** source)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns a default tag. first and last are not read, so the result depends only on which
    /// overload is called.
    /// </summary>
    internal static unsafe Native._Scalar_ptr_iterator_tag MakeScalarIteratorTag(IPaperListStatus.ICategory** first, IPaperListStatus.ICategory** last)
    {
        return default(Native._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Does nothing; tag only chooses this overload.
    /// </summary>
    internal static unsafe void DestroyCategoryRangeTagged(IPaperListStatus.ICategory** _First, IPaperListStatus.ICategory** _Last, Native.CategoryAllocatorBase* _Al, Native._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe Native._Scalar_ptr_iterator_tag MakeScalarIteratorTagPaper(IPaperListStatus.IPaper** first, IPaperListStatus.IPaper** last)
    {
        return default(Native._Scalar_ptr_iterator_tag);
    }

    internal static unsafe void DestroyPaperRangeTagged(IPaperListStatus.IPaper** _First, IPaperListStatus.IPaper** _Last, Native.PaperListAllocator* _Al, Native._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe void DestroyNodePointerNoop(Native.NodeAllocatorB* _Al, Native.TreeNode2** _Ptr)
    {
    }

    /// <summary>
    /// Returns a default tag of the non-scalar kind; neither argument is read.
    /// </summary>
    internal static unsafe Native._Nonscalar_ptr_iterator_tag MakeNonscalarIteratorTag(Native.NodePointer* first, Native.NodePointer* last)
    {
        return default(Native._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Frees the block through DeleteNodeHeader with 0, the same call made by
    /// DeallocateTreeNodeBlock.
    /// </summary>
    internal static unsafe void DeallocateTreeNodeBlockAlt(Native.NodeAllocatorB* _Al, Native.NodeHeader* _Ptr)
    {
        DeleteNodeHeader(_Ptr, 0u);
    }

    internal static unsafe Native.TreeNode2** ForwardNodePointer(Native.TreeNode2** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructNodePointerRangeAlt(Native.NodeAllocatorB* _Al, Native.TreeNode2** _Ptr, Native.TreeNode2** source)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Frees one node through delete.
    /// </summary>
    internal static unsafe void DeallocateNodeAlt(Native.NodeDeleter* self, Native.TreeNode2* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Zeroes the stored address, so under MapIteratorsEqual the iterator now matches only other
    /// zeroed iterators.
    /// </summary>
    internal static unsafe Native.MapIterator* ClearMapIterator(Native.MapIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Passes the same memory to ReleaseListIterator viewed as a list iterator, relying on the
    /// shared single-address layout.
    /// </summary>
    internal static unsafe Native.MapIterator* ClearMapIteratorAndSelf(Native.MapIterator* self)
    {
        ReleaseListIterator((Native.ListIterator*)self);
        return self;
    }

    internal static unsafe Native.ListIterator* ClearListIterator(Native.ListIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Stores _Arg's address in the entry pointer.
    /// </summary>
    internal static unsafe Native.EntryPointer* AssignEntryAlt(Native.EntryPointer* self, Native.PairEntry* _Arg)
    {
        *(long*)self = (long)_Arg;
        return self;
    }

    internal static unsafe Native.NodeHeader* ForwardTreeNodeHeader(Native.NodeHeader* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructCharRangeLast(Native.CharAllocatorBase* self, char** _Ptr, char** source)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void NoopDestroyNode(Native.NodeAllocatorB* self, Native.TreeNode2** _Ptr)
    {
    }

    /// <summary>
    /// Frees through DeleteNodePointer with a second argument of 0; self is ignored.
    /// </summary>
    internal static unsafe void DeallocateNodeBlockAlt(Native.NodeBufferAllocator* self, Native.NodePointer* _Ptr)
    {
        DeleteNodePointer(_Ptr, 0u);
    }

    internal static unsafe void DeallocateTreeNodeBlockB(Native.NodeAllocatorB* self, Native.NodeHeader* _Ptr)
    {
        DeleteNodeHeader(_Ptr, 0u);
    }

    internal static unsafe void ConstructNodeRange(Native.NodeAllocatorB* self, Native.TreeNode2** _Ptr, Native.TreeNode2** source)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the same 96-byte-node limit that AllocateNodeArray and AllocateNodeBlock enforce.
    /// </summary>
    internal static unsafe ulong GetMaxNodeCount(Native.NodeBucketVector* self)
    {
        return 192153584101141162uL;
    }

    /// <summary>
    /// Despite returning self, it first passes the iterator to ReleaseListIterator.
    /// </summary>
    internal static unsafe Native.TreeIterator* TreeIteratorSelf(Native.TreeIterator* self)
    {
        ReleaseListIterator((Native.ListIterator*)self);
        return self;
    }

    internal static unsafe ulong GetMaxNodeCountAlt(Native.NodeVector* self)
    {
        return 192153584101141162uL;
    }

    internal static unsafe ulong GetMaxNodeCountB(Native.NodeAllocatorB* _Al)
    {
        return 192153584101141162uL;
    }

    internal static unsafe ulong GetMaxNodeCountC(Native.NodeAllocatorB* self)
    {
        return 192153584101141162uL;
    }

    /// <summary>
    /// Returns _Node as given; neither self nor header is consulted.
    /// </summary>
    internal static unsafe Native.TreeNode2* SelectNode(Native.NodeBucketVector* self, Native.TreeNode2* _Node, Native.NodeHeader* header)
    {
        return _Node;
    }

    internal static unsafe void DeallocateNodeBlockB(Native.NodeAllocatorTree* _Al, Native.NodePointer* _Ptr)
    {
        DeleteNodePointer(_Ptr, 0u);
    }

    internal static unsafe Native.TreeIterator* ForwardTreeIterator(Native.TreeIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Native.TreeIterator* ForwardTreeIteratorAlt(Native.TreeIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DeallocateNodeBlockC(Native.NodeAllocatorTree* self, Native.NodePointer* _Ptr)
    {
        DeleteNodePointer(_Ptr, 0u);
    }

    /// <summary>
    /// Copies the other reference's stored address, so both then refer to the same entry.
    /// </summary>
    internal static unsafe Native.EntryReference* AssignEntryFromRight(Native.EntryReference* self, Native.EntryReference* _Right)
    {
        *(long*)self = *(long*)_Right;
        return self;
    }

    /// <summary>
    /// Reinterprets the reference struct's own address, not the entry it points at.
    /// </summary>
    internal static unsafe Native.GcValue* CastEntryToGc(Native.EntryReference* self)
    {
        return (Native.GcValue*)self;
    }

    internal static unsafe Native.PairEntry* ForwardEntry(Native.PairEntry* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Native.EntryReference* ForwardEntryReferenceAlt(Native.EntryReference* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the entry address stored in the reference's first eight bytes.
    /// </summary>
    internal static unsafe Native.PairEntry* GetTupleFirst(Native.EntryReference* _Tuple)
    {
        return (Native.PairEntry*)(*(long*)_Tuple);
    }

    /// <summary>
    /// Hands the printer to ReleasePrinterEntry, viewed as an entry, with true and 0 as fixed extra
    /// arguments.
    /// </summary>
    internal static unsafe void ReleasePrinter(IPrinter.Printer* self)
    {
        ReleasePrinterEntry((Native.PairEntry*)self, true, 0uL);
    }

    /// <summary>
    /// Releases as ReleasePrinter does, then frees the object only when bit 0 of flags is set:
    /// flags 1 or 3 delete self, while 0 or 2 leave the memory in place. self is returned either
    /// way, so after a delete it may serve only as an address.
    /// </summary>
    internal static unsafe void* ReleasePrinterAndDelete(IPrinter.Printer* self, uint flags)
    {
        ReleasePrinterEntry((Native.PairEntry*)self, true, 0uL);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Frees the block whose address is held in the handle's first eight bytes, not the handle
    /// struct itself.
    /// </summary>
    internal static unsafe void DeleteHandleA(Native.TreeMapHandleA* self)
    {
        delete((void*)(*(long*)self));
    }

    internal static unsafe void DeleteHandleB(Native.TreeMapHandleB* self)
    {
        delete((void*)(*(long*)self));
    }

    /// <summary>
    /// Copies the tree map's first address into the iterator, so the iterator starts at that node.
    /// </summary>
    internal static unsafe Native.TreeMapNodeIterator* CopyTreeNode(Native.TreeMap* self, Native.TreeMapNodeIterator* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Inserts through InsertTreeEntry and stores the returned node address in result, in the same
    /// way EmplaceMapResult uses InsertMapEntry.
    /// </summary>
    internal static unsafe Native.TreeMapNodeIterator* EmplaceTreeNode(Native.TreeMap* self, Native.TreeMapNodeIterator* result, Native.PairEntry* _Keyval)
    {
        *(long*)result = (long)InsertTreeEntry(self, _Keyval);
        return result;
    }

    internal static unsafe Native.InsertResult* AssignTreeAllocator(Native.TreeMapHandleA* self, Native.InsertResult* result)
    {
        return result;
    }

    internal static unsafe Native.TreeMapAllocator* IdentityTreeAllocator(Native.TreeMapAllocator* self)
    {
        return self;
    }

    internal static unsafe void DeleteTreeHandle(Native.TreeMapNodeHandle* self)
    {
        delete((void*)(*(long*)self));
    }

    /// <summary>
    /// Tree map nodes also keep their header 32 bytes past the node address.
    /// </summary>
    internal static unsafe Native.TreeMapHeader* GetTreeHeaderFromNode(Native.TreeMapNodeIterator* self)
    {
        return (Native.TreeMapHeader*)(*(long*)self + 32L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreeNodeEquals(Native.TreeMapIterator* self, Native.TreeMapIterator* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// Reads the address at offset 0 of the head.
    /// </summary>
    internal static unsafe Native.TreeMapNode* GetTreeNodeBuckets(Native.TreeMapHead* self)
    {
        return (Native.TreeMapNode*)(*(long*)self);
    }

    internal static unsafe Native.PairEntry* CastTreeEntry(Native.TreeMap* self, Native.TreeMapHeader* _Val)
    {
        return (Native.PairEntry*)_Val;
    }

    internal static unsafe void DeallocateTreeNode(Native.TreeMapNodeHandle* self, Native.TreeMapNode* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe Native.TreeMapNodeIterator* InitTreeNodeIterator(Native.TreeMapNodeIterator* self, Native.TreeMapNode* _Pnode, Native.TreeMapList* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe Native.TreeMapHeader* GetTreeHeaderFromNodeAlt(Native.TreeMapNodeIterator* self)
    {
        return (Native.TreeMapHeader*)(*(long*)self + 32L);
    }

    internal static unsafe Native.TreeMapHeader* IdentityTreeHeader(Native.TreeMapHeader* _Val)
    {
        return _Val;
    }

    internal static unsafe Native.TreeMapNode** TreeNodeBucketsBegin(Native.TreeMap* self)
    {
        return (Native.TreeMapNode**)(*(long*)self);
    }

    /// <summary>
    /// Like TreeNodeBucketsBegin but reads offset 8; the distance from the begin address in 8-byte
    /// steps is the number of slots in use.
    /// </summary>
    internal static unsafe Native.TreeMapNode** TreeNodeBucketsEnd(Native.TreeMap* self)
    {
        return (Native.TreeMapNode**)*(long*)((byte*)self + 8L);
    }

    internal static unsafe Native.TreeMapNodeVector* AssignTreeAllocatorAlt(Native.TreeMapNodeHandle* self, Native.TreeMapNodeVector* result)
    {
        return result;
    }

    internal static unsafe void DeallocateTreeNodeArray(Native.TreeMapNodeVector* self, Native.TreeMapNode* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe Native.TreeMapNode** CastTreeNodeArray(Native.TreeMapNode* _Pnode)
    {
        return (Native.TreeMapNode**)_Pnode;
    }

    internal static unsafe Native.TreeMapIterator* InitTreeIterTo(Native.TreeMapIterator* self, Native.TreeMapNode* _Pnode, Native.TreeMapList* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe Native.TreeMapHeader* GetTreeHeaderFromIter(Native.TreeMapIterator* self)
    {
        return (Native.TreeMapHeader*)(*(long*)self + 32L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreeIterNotEqual(Native.TreeMapIterator* self, Native.TreeMapIterator* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Reads offset 16; slots between offset 8 and this address are allocated but unused.
    /// </summary>
    internal static unsafe Native.TreeMapNode** TreeNodeBucketsCapacityEnd(Native.TreeMap* self)
    {
        return (Native.TreeMapNode**)*(long*)((byte*)self + 16L);
    }

    internal static unsafe Native.TreeMapNodeVector* IdentityTreeNodeArray(Native.TreeMapNodeVector* self)
    {
        return self;
    }

    internal static unsafe void DeallocateTreeNodeChunk(Native.TreeMapNodeAllocator* self, Native.TreeMapNode* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes the iterator memory to DestroyTreeHead viewed as a tree head; both use one address at
    /// offset 0.
    /// </summary>
    internal static unsafe Native.TreeMapIterator* ClearTreeIterAndSelf(Native.TreeMapIterator* self)
    {
        DestroyTreeHead((Native.TreeMapHead*)self);
        return self;
    }

    internal static unsafe Native.TreeMapHead* InitTreeHead(Native.TreeMapHead* self, Native.TreeMapNode* _Pnode, Native.TreeMapList* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe Native.TreeMapNodeAllocator* IdentityTreeNodeAllocator(Native.TreeMapNodeAllocator* self)
    {
        return self;
    }

    internal static unsafe Native.TreeMapNode* AllocateTreeNodeArray(Native.TreeMapNodeVector* self, ulong _Count)
    {
        void* buffer = null;
        if (_Count != 0uL)
        {
            if (_Count <= 88686269585142075uL)
            {
                buffer = @new(_Count * 208uL);
            }
            // Covers both a failed @new and a count over the limit; ksh runs and the result is
            // null.
            if (buffer == null)
            {
                ksh();
                return null;
            }
        }
        return (Native.TreeMapNode*)buffer;
    }

    internal static unsafe Native.TreeMapNode* AllocateTreeNodeBlock(Native.TreeMapNodeAllocator* self, ulong _Count)
    {
        void* buffer = null;
        if (_Count != 0uL)
        {
            if (_Count <= 88686269585142075uL)
            {
                buffer = @new(_Count * 208uL);
            }
            if (buffer == null)
            {
                ksh();
                return null;
            }
        }
        return (Native.TreeMapNode*)buffer;
    }

    internal static unsafe Native.PairEntry* CastTreeNodePtr(Native.TreeMapHeader* _Val)
    {
        return (Native.PairEntry*)_Val;
    }

    internal static unsafe Native.TreeMapNode** IdentityTreeNodePtr(Native.TreeMapNode** _Val)
    {
        return _Val;
    }

    internal static unsafe void NoopDestroyTreeNodePtr(Native.TreeMapNodeVector* self, Native.TreeMapNode** _Ptr)
    {
    }

    internal static unsafe Native.TreeMapHeader* IdentityTreeHeaderAlt(Native.TreeMapHeader* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same slot copy and failure cleanup as ConstructCharRange, applied to tree node pointer
    /// slots.
    /// </summary>
    internal static unsafe void ConstructTreeNodeRange(Native.TreeMapNodeVector* self, Native.TreeMapNode** _Ptr, Native.TreeMapNode** source)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same 208-byte limit and ksh path as AllocateTreeNodeArray; the hint is not read.
    /// </summary>
    internal static unsafe Native.TreeMapNode* AllocateTreeNodeBuffer(ulong _Count, Native.TreeMapNode* hint)
    {
        void* buffer = null;
        if (_Count != 0uL)
        {
            if (_Count <= 88686269585142075uL)
            {
                buffer = @new(_Count * 208uL);
            }
            if (buffer == null)
            {
                ksh();
                return null;
            }
        }
        return (Native.TreeMapNode*)buffer;
    }

    internal static unsafe void NoopDestroyTreeNodeAlt(Native.TreeMapNodeAllocator* _Al, Native.TreeMapNode** _Ptr)
    {
    }

    internal static unsafe Native.TreeMapNode** ForwardTreeNodePtr(Native.TreeMapNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructTreeNodeRangeAlt(Native.TreeMapNodeAllocator* _Al, Native.TreeMapNode** _Ptr, Native.TreeMapNode** source)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void DeallocateTreeNodeAlt(Native.TreeMapHandleB* self, Native.TreeMapNode* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Zeroes the stored node address.
    /// </summary>
    internal static unsafe Native.TreeMapIterator* ClearTreeIter(Native.TreeMapIterator* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Hands the iterator to ReleaseTreeHead viewed as a tree head.
    /// </summary>
    internal static unsafe Native.TreeMapIterator* ClearTreeIterAndSelfAlt(Native.TreeMapIterator* self)
    {
        ReleaseTreeHead((Native.TreeMapHead*)self);
        return self;
    }

    internal static unsafe Native.TreeMapHead* ClearTreeHead(Native.TreeMapHead* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe Native.TreeMapHeader* ForwardTreeHeader(Native.TreeMapHeader* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NoopDestroyTreeNodeB(Native.TreeMapNodeAllocator* self, Native.TreeMapNode** _Ptr)
    {
    }

    internal static unsafe void ConstructTreeNodeRangeLast(Native.TreeMapNodeAllocator* self, Native.TreeMapNode** _Ptr, Native.TreeMapNode** source)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the limit that AllocateTreeNodeArray checks.
    /// </summary>
    internal static unsafe ulong GetMaxTreeNodeCount(Native.TreeMap* self)
    {
        return 88686269585142075uL;
    }

    internal static unsafe Native.TreeMapNodeIterator* ClearTreeHeadAndSelf(Native.TreeMapNodeIterator* self)
    {
        ReleaseTreeHead((Native.TreeMapHead*)self);
        return self;
    }

    internal static unsafe ulong GetMaxTreeNodeCountAlt(Native.TreeMapNodeVector* self)
    {
        return 88686269585142075uL;
    }

    internal static unsafe ulong GetMaxTreeNodeCountB(Native.TreeMapNodeAllocator* _Al)
    {
        return 88686269585142075uL;
    }

    internal static unsafe ulong GetMaxTreeNodeCountC(Native.TreeMapNodeAllocator* self)
    {
        return 88686269585142075uL;
    }

    /// <summary>
    /// Returns _Node unchanged; self and header are not read.
    /// </summary>
    internal static unsafe Native.TreeMapNode* SelectTreeNode(Native.TreeMap* self, Native.TreeMapNode* _Node, Native.TreeMapHeader* header)
    {
        return _Node;
    }

    internal static unsafe Native.TreeMapNodeIterator* ForwardTreeIteratorB(Native.TreeMapNodeIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Native.TreeMapNodeIterator* ForwardTreeIteratorC(Native.TreeMapNodeIterator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds an HRESULT in the way of the Windows HRESULT_FROM_WIN32 macro. A code that is
    /// positive when read as int keeps its low 16 bits and gains 0x80070000, so 5 becomes
    /// 0x80070005. Zero, and any value with the top bit set, come back as the same bits.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        return (int)(((int)x > 0) ? (x & 65535u | 2147942400u) : x);
    }

    internal static ViewerResultMN ConvertViewerResult(Viewing.ViewerResult result)
    {
        // Starting from ViewerFailed means a value outside the switch still returns a defined
        // result after the assertion is reported.
        ViewerResultMN converted = ViewerResultMN.ViewerFailed;
        // Each listed native result maps to the managed member of the same name.
        switch (result)
        {
            case Viewing.ViewerResult.ViewerNoError:
                converted = ViewerResultMN.ViewerNoError;
                break;
            case Viewing.ViewerResult.ViewerFileNotFound:
                converted = ViewerResultMN.ViewerFileNotFound;
                break;
            case Viewing.ViewerResult.ViewerFileNoReadAccess:
                converted = ViewerResultMN.ViewerFileNoReadAccess;
                break;
            case Viewing.ViewerResult.ViewerFileFormatUnknown:
                converted = ViewerResultMN.ViewerFileFormatUnknown;
                break;
            case Viewing.ViewerResult.ViewerFileCorrupted:
                converted = ViewerResultMN.ViewerFileCorrupted;
                break;
            case Viewing.ViewerResult.ViewerFileNoTempDir:
                converted = ViewerResultMN.ViewerFileNoTempDir;
                break;
            case Viewing.ViewerResult.ViewerOutOfMemory:
                converted = ViewerResultMN.ViewerOutOfMemory;
                break;
            case Viewing.ViewerResult.ViewerOutOfDisk:
                converted = ViewerResultMN.ViewerOutOfDisk;
                break;
            case Viewing.ViewerResult.ViewerCanceled:
                converted = ViewerResultMN.ViewerCanceled;
                break;
            case Viewing.ViewerResult.ViewerFileNeedsPassword:
                converted = ViewerResultMN.ViewerFileNeedsPassword;
                break;
            case Viewing.ViewerResult.ViewerFileNeedsCertificate:
                converted = ViewerResultMN.ViewerFileNeedsCertificate;
                break;
            case Viewing.ViewerResult.ViewerFailed:
                converted = ViewerResultMN.ViewerFailed;
                break;
            case Viewing.ViewerResult.ViewerLastAnalysisError:
                converted = ViewerResultMN.ViewerLastAnalysisError;
                break;
            default:
            {
                // Logged under the ASSERT tag first and then raised through Trace.Assert, so the
                // message is recorded even when no assert listener shows it.
                string text = "ERROR: ASSERTION FAILED in file Viewing.CPP. Undefined Value of ViewerResult";
                Logger.Log("ASSERT", text);
                Trace.Assert(false, text);
                break;
            }
        }
        return converted;
    }

    /// <summary>
    /// Fixed answer: the origin is always the top-left corner, and self is not read.
    /// </summary>
    internal static unsafe IVideoBuffer.VideoOrigin GetVideoOrigin(VideoBufferII* self)
    {
        return IVideoBuffer.VideoOrigin.TopLeftCorner;
    }

    /// <summary>
    /// Flags and stride, below, are both fixed at 0 for this buffer type.
    /// </summary>
    internal static unsafe uint GetBufferFlags(VideoBufferII* self)
    {
        return 0u;
    }

    internal static unsafe uint GetBufferStride(VideoBufferII* self)
    {
        return 0u;
    }

    /// <summary>
    /// Reset, release and dispose do nothing for this buffer type.
    /// </summary>
    internal static unsafe void ResetVideoBuffer(VideoBufferII* self)
    {
    }

    internal static unsafe void ReleaseVideoBuffer(VideoBufferII* self)
    {
    }

    internal static unsafe void DisposeVideoBuffer(VideoBufferII* self)
    {
    }

    /// <summary>
    /// Forwards to FreeJobBlock; the four methods after it forward to the spool, print, queue and
    /// form free functions in the same way.
    /// </summary>
    internal static unsafe void ReleaseJobState(Native.FixedBlock09* self)
    {
        FreeJobBlock(self);
    }

    internal static unsafe void ReleaseSpoolState(Native.FixedBlock12* self)
    {
        FreeSpoolBlock(self);
    }

    internal static unsafe void ReleasePrintState(Native.FixedBlock14* self)
    {
        FreePrintBlock(self);
    }

    internal static unsafe void ReleaseQueueState(Native.FixedBlock13* self)
    {
        FreeQueueBlock(self);
    }

    internal static unsafe void ReleaseFormState(Native.FixedBlock15* self)
    {
        FreeFormBlock(self);
    }

    /// <summary>
    /// GCHandle.Alloc with the default handle type keeps printer reachable by the garbage collector
    /// until FreePrinterHandle frees the handle. The handle's address form is written into the
    /// root's first eight bytes.
    /// </summary>
    internal static unsafe PrinterRoot* StorePrinterHandle(PrinterRoot* self, Printer printer)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(printer);
        *(long*)self = (long)value.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle written by StorePrinterHandle and zeroes the slot. Each stored handle must
    /// be freed once, and LoadPrinterFromHandle has no handle to read afterwards.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreePrinterHandle(PrinterRoot* self)
    {
        IntPtr value = new IntPtr(*(long*)self);
        ((GCHandle)value).Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the stored address and casts its Target to Printer. The handle is
    /// neither freed nor changed, so this can be called any number of times between store and free.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Printer LoadPrinterFromHandle(PrinterRoot* self)
    {
        IntPtr value = new IntPtr(*(long*)self);
        return (Printer)((GCHandle)value).Target;
    }

    /// <summary>
    /// Returns self unchanged; the stream overload below does the same for stream blocks.
    /// </summary>
    internal static unsafe Native.BufferBlock* IdentityBuffer(Native.BufferBlock* self)
    {
        return self;
    }

    internal static unsafe Native.StreamBlock* IdentityStream(Native.StreamBlock* self)
    {
        return self;
    }
}
