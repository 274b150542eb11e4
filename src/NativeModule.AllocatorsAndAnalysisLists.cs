internal unsafe partial class NativeModule {
    internal static Native.Entry32* AllocateEntry32Buffer(
        Native.EntryAllocator* __formal,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            // 576460752303423487 is ulong.MaxValue divided by 32, rounded down. It is the largest
            // count whose byte size still fits in 64 bits. At 576460752303423488 the product
            // _Count * 32 would wrap, so the request is refused here by calling ksh and returning
            // null.
            if (576460752303423487ul < _Count) {
                ksh();
                return null;
            }

            // The byte size is _Count * 32, so 10 entries ask @new for 320 bytes. The check above
            // guarantees that this product does not wrap.
            _Buf = @new(_Count * 32);
            // A null result from @new is handled the same way as an oversized count: ksh is called
            // and null is returned to the caller.
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.Entry32*)_Buf;
    }

    internal static Native.EntryAllocatorRef* ReturnEntryAllocatorRef(
        Native.EntryAllocatorRef* __formal)
    {
        return __formal;
    }

    /// <summary>
    /// Follows the same steps as AllocateEntry32Buffer but with 56-byte elements, so both the size
    /// factor and the overflow limit differ. The allocator base argument is not read.
    /// </summary>
    internal static Native.Entry56* AllocateEntry56Buffer(
        Native.EntryAllocatorBase* __formal,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            // 329406144173384850 is ulong.MaxValue / 56, rounded down. One more element would make
            // _Count * 56 exceed 64 bits.
            if (329406144173384850ul < _Count) {
                ksh();
                return null;
            }

            // For example, 3 entries request 168 bytes from @new.
            _Buf = @new(_Count * 56);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.Entry56*)_Buf;
    }

    internal static Native.Entry56AllocatorRef* ReturnEntry56AllocatorRef(
        Native.Entry56AllocatorRef* __formal)
    {
        return __formal;
    }

    internal static Native.Node32* AllocateNode32Buffer(
        Native.NodeAllocator* __formal,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (576460752303423487ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 32);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.Node32*)_Buf;
    }

    /// <summary>
    /// Performs the same checks and the same 32-byte allocation as AllocateEntry32Buffer, reached
    /// through an allocator reference that is itself not read.
    /// </summary>
    internal static Native.Entry32* AllocateEntry32BufferFromRef(
        Native.EntryAllocatorRef* __formal,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (576460752303423487ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 32);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.Entry32*)_Buf;
    }

    /// <summary>
    /// Performs the same 56-byte allocation as AllocateEntry56Buffer, with the limit ulong.MaxValue
    /// / 56 guarding the multiplication. The reference argument is unused.
    /// </summary>
    internal static Native.Entry56* AllocateEntry56BufferFromRef(
        Native.Entry56AllocatorRef* __formal,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (329406144173384850ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 56);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.Entry56*)_Buf;
    }

    /// <summary>
    /// Performs the same 32-byte node allocation as AllocateNode32Buffer, reached through a
    /// NodeAllocatorRef that plays no part in the result.
    /// </summary>
    internal static Native.Node32* AllocateNode32BufferFromRef(
        Native.NodeAllocatorRef* __formal,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (576460752303423487ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 32);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.Node32*)_Buf;
    }

    /// <summary>
    /// Equality is derived from ComparePairEntryText. The result is true only when that call
    /// returns zero, and false for any other return value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ComparePointerText(
        Native.PairEntry* _Left,
        sbyte* _Right)
    {
        return ComparePairEntryText(_Left, _Right) == 0;
    }

    internal static Native.PairEntry* ReturnRawBlockPointer(
        Native.PairEntry* _Val)
    {
        return _Val;
    }

    internal static uint* ReturnUintPointer(
        uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The result is false for every pair of arguments, including an allocator compared with
    /// itself. No allocator state is inspected.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AlwaysUnequalNodeAllocator(
        Native.NodeAllocator* _Left,
        Native.NodeAllocator* _Right)
    {
        return false;
    }

    internal static uint* ReturnUintPointerValue(
        uint* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Does nothing with either argument. The uint pointer is not released or modified here.
    /// </summary>
    internal static void DiscardNodeAllocatorUintPointer(
        Native.NodeAllocator* __formal,
        uint* _Ptr)
    {
    }

    internal static IAnalysisManager.SysFontAttrib* ReturnSysFontAttribPointer(
        IAnalysisManager.SysFontAttrib* _Val)
    {
        return _Val;
    }

    internal static Native.Node32** ReturnNode32PointerPointer(
        Native.Node32** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty body. The Node32 pointer slot at _Ptr is left as it is.
    /// </summary>
    internal static void DiscardNodeAllocatorNode32PointerPointer(
        Native.NodeAllocator* __formal,
        Native.Node32** _Ptr)
    {
    }

    internal static Native.Entry32** ReturnEntry32PointerPointer(
        Native.Entry32** _Val)
    {
        return _Val;
    }

    internal static void DiscardEntryAllocatorEntry32PointerPointer(
        Native.EntryAllocator* __formal,
        Native.Entry32** _Ptr)
    {
    }

    internal static Native.Entry56** ReturnEntry56PointerPointer(
        Native.Entry56** _Val)
    {
        return _Val;
    }

    internal static void DiscardEntryBaseEntry56PointerPointer(
        Native.EntryAllocatorBase* __formal,
        Native.Entry56** _Ptr)
    {
    }

    /// <summary>
    /// Exchanges the two bytes through a temporary. When both pointers address the same byte, the
    /// value ends up unchanged.
    /// </summary>
    internal static void SwapSbytes(
        sbyte* _Left,
        sbyte* _Right)
    {
        sbyte _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    internal static Native.PairHandle* ReturnPairHandlePointer(
        Native.PairHandle* _Val)
    {
        return _Val;
    }

    internal static IAnalysisManager.SysFontAttrib* ReturnSysFontAttribValue(
        IAnalysisManager.SysFontAttrib* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards _Ptr to DestroySysFontAttrib with a flags value of 0. The allocator base argument
    /// is unused.
    /// </summary>
    internal static void ClearSysFontAttribSlot(
        Native.EntryAllocatorBase* __formal,
        IAnalysisManager.SysFontAttrib* _Ptr)
    {
        DestroySysFontAttrib(_Ptr, 0u);
    }

    /// <summary>
    /// Copies the Entry32 pointer stored at _Val2 into the slot at _Ptr. A null _Ptr leaves memory
    /// untouched but still counts as success.
    /// </summary>
    internal static void AssignEntry32PointerSlot(
        Native.EntryAllocator* __formal,
        Native.Entry32** _Ptr,
        Native.Entry32** _Val2)
    {
        Native.Entry32** _old_Ptr = _Ptr;
        // _Success is set to true only after the copy completes. The finally block therefore calls
        // delete with the original and current slot pointers only if the copy throws.
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the same guarded copy as AssignEntry32PointerSlot, but moves an Entry56 pointer
    /// from _Val2 into the slot at _Ptr.
    /// </summary>
    internal static void AssignEntry56PointerSlot(
        Native.EntryAllocatorBase* __formal,
        Native.Entry56** _Ptr,
        Native.Entry56** _Val2)
    {
        Native.Entry56** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the same guarded copy for a Node32 pointer. A null destination is skipped rather
    /// than treated as an error.
    /// </summary>
    internal static void AssignNode32PointerSlot(
        Native.NodeAllocator* __formal,
        Native.Node32** _Ptr,
        Native.Node32** _Val2)
    {
        Native.Node32** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the same 32-byte allocation as AllocateEntry32Buffer. The second argument only
    /// selects the element type and is never dereferenced.
    /// </summary>
    internal static Native.Entry32* AllocateEntry32ArrayUnnamed(
        ulong _Count,
        Native.Entry32* __formal)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (576460752303423487ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 32);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.Entry32*)_Buf;
    }

    internal static Native.Entry56* AllocateEntry56ArrayUnnamed(
        ulong _Count,
        Native.Entry56* __formal)
    {
        void* _Buf = null;
        if (_Count != 0) {
            // The limit ulong.MaxValue / 56 keeps _Count * 56 within 64 bits. Anything larger
            // calls ksh and returns null.
            if (329406144173384850ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 56);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.Entry56*)_Buf;
    }

    /// <summary>
    /// Performs the same 32-byte allocation for Node32 elements. The typed second argument is not
    /// read.
    /// </summary>
    internal static Native.Node32* AllocateNode32ArrayUnnamed(
        ulong _Count,
        Native.Node32* __formal)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (576460752303423487ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 32);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.Node32*)_Buf;
    }

    /// <summary>
    /// Empty body. Both the NodeAllocatorAlt pointer and the NilMarker value are ignored.
    /// </summary>
    internal static void IgnoreNodeAllocatorNil(
        Native.NodeAllocatorAlt* __formal,
        Native.NilMarker _Unused)
    {
    }

    /// <summary>
    /// ReleaseObjectHandleBase runs on the base view of the handle first. The same address is then
    /// returned, so the caller gets back the pointer it passed in.
    /// </summary>
    internal static Native.ObjectHandle* ReturnObjectHandleAfterCleanup(
        Native.ObjectHandle* _Left)
    {
        ReleaseObjectHandleBase((Native.ObjectHandleBase*)_Left);
        return _Left;
    }

    /// <summary>
    /// Reads the first eight bytes of the slot as an Entry32 pointer and returns that stored
    /// pointer.
    /// </summary>
    internal static Native.Entry32* ReadEntry32FromHandleSlot(
        Native.EntryHandleSlot* __formal)
    {
        return *((Native.Entry32**)__formal);
    }

    /// <summary>
    /// Reports the same element limit used by the 32-byte allocators, ulong.MaxValue / 32, whatever
    /// the argument.
    /// </summary>
    internal static ulong MaxSizeArrayHandle(
        Native.ArraySizeSource* __formal)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Returns the 32-byte element limit, matching the check in AllocateEntry32Buffer.
    /// </summary>
    internal static ulong MaxSizeEntryAllocator(
        Native.EntryAllocator* __formal)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Returns the 32-byte element limit, matching AllocateEntry32BufferFromRef. _Al is not read.
    /// </summary>
    internal static ulong MaxSizeEntryAllocatorRef(
        Native.EntryAllocatorRef* _Al)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Returns the same 32-byte limit for the same reference type as MaxSizeEntryAllocatorRef.
    /// </summary>
    internal static ulong MaxSizeEntryAllocatorAlt(
        Native.EntryAllocatorRef* __formal)
    {
        return 576460752303423487ul;
    }

    internal static int* ReturnIntPointer(
        int* _Arg)
    {
        return _Arg;
    }

    internal static DjString* ReturnDjStringPointer(
        DjString* _Arg)
    {
        return _Arg;
    }

    internal static Native.PairHandle* ReturnPairHandleArgument(
        Native.PairHandle* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns true for any pair of NodeAllocator pointers, so every two allocators of this type
    /// compare equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AlwaysEqualNodeAllocator(
        Native.NodeAllocator* _Left,
        Native.NodeAllocator* _Right)
    {
        return true;
    }

    /// <summary>
    /// Empty body. The uint pointer is neither freed nor changed.
    /// </summary>
    internal static void DiscardNodeRefUintPointer(
        Native.NodeAllocatorRef* _Al,
        uint* _Ptr)
    {
    }

    internal static void DiscardNodeRefNode32PointerPointer(
        Native.NodeAllocatorRef* _Al,
        Native.Node32** _Ptr)
    {
    }

    /// <summary>
    /// Returns a default tag value. Both PairEntry arguments are ignored and serve only to select
    /// this overload.
    /// </summary>
    internal static Native._Nonscalar_ptr_iterator_tag MakeNonscalarIteratorTag(
        Native.PairEntry* __formal,
        Native.PairEntry* __formal_1)
    {
        return default(Native._Nonscalar_ptr_iterator_tag);
    }

    internal static void DiscardEntryRefEntry32PointerPointer(
        Native.EntryAllocatorRef* _Al,
        Native.Entry32** _Ptr)
    {
    }

    internal static void DiscardEntry56RefEntry56PointerPointer(
        Native.Entry56AllocatorRef* _Al,
        Native.Entry56** _Ptr)
    {
    }

    internal static sbyte* ReturnSbytePointer(
        sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Unlike the neighbouring Discard methods, which do nothing, this one destroys the
    /// SysFontAttrib at _Ptr through DestroySysFontAttrib with flags 0.
    /// </summary>
    internal static void DiscardEntry56RefSysFontAttrib(
        Native.Entry56AllocatorRef* _Al,
        IAnalysisManager.SysFontAttrib* _Ptr)
    {
        DestroySysFontAttrib(_Ptr, 0u);
    }

    internal static Native.Entry32** ReturnEntry32PointerPointerArgument(
        Native.Entry32** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs the same guarded slot copy as AssignEntry32PointerSlot, taking an allocator
    /// reference instead. _Al is never read.
    /// </summary>
    internal static void AssignEntryRefEntry32PointerSlot(
        Native.EntryAllocatorRef* _Al,
        Native.Entry32** _Ptr,
        Native.Entry32** _Val2)
    {
        Native.Entry32** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    internal static Native.Entry56** ReturnEntry56PointerPointerArgument(
        Native.Entry56** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies an Entry56 pointer from _Val2 into _Ptr under the same success-flag pattern. A null
    /// _Ptr is skipped.
    /// </summary>
    internal static void AssignEntry56RefEntry56PointerSlot(
        Native.Entry56AllocatorRef* _Al,
        Native.Entry56** _Ptr,
        Native.Entry56** _Val2)
    {
        Native.Entry56** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    internal static Native.Node32** ReturnNode32PointerPointerArgument(
        Native.Node32** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs the guarded Node32 pointer copy through a NodeAllocatorRef. delete runs only if the
    /// write throws before _Success is set.
    /// </summary>
    internal static void AssignNodeRefNode32PointerSlot(
        Native.NodeAllocatorRef* _Al,
        Native.Node32** _Ptr,
        Native.Node32** _Val2)
    {
        Native.Node32** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns ulong.MaxValue / 32, the same limit as the Node32 allocators.
    /// </summary>
    internal static ulong MaxSizeNodeAllocatorAlt(
        Native.NodeAllocatorAlt* __formal)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Returns the 32-byte element limit used by AllocateNode32Buffer.
    /// </summary>
    internal static ulong MaxSizeNodeAllocator(
        Native.NodeAllocator* __formal)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Returns the 32-byte element limit used by AllocateNode32BufferFromRef.
    /// </summary>
    internal static ulong MaxSizeNodeAllocatorRef(
        Native.NodeAllocatorRef* _Al)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Returns the same value as MaxSizeNodeAllocatorRef for the same argument type.
    /// </summary>
    internal static ulong MaxSizeNodeAllocatorRefAlt(
        Native.NodeAllocatorRef* __formal)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Reinterprets the allocator as a NodeRebindTarget and passes it, together with the value
    /// pointer, to BuyNode32. It returns the node that call produces. The NilMarker argument is
    /// ignored.
    /// </summary>
    internal static Native.Node32* BuildNode32FromAllocator(
        Native.NodeAllocatorAlt* __formal,
        Native.NilMarker __formal_1,
        uint* _Val)
    {
        return BuyNode32((Native.NodeRebindTarget*)__formal, _Val);
    }

    internal static Native.ObjectHandle* ReturnObjectHandlePointer(
        Native.ObjectHandle* _Arg)
    {
        return _Arg;
    }

    internal static bool* ReturnBoolPointer(
        bool* _Arg)
    {
        return _Arg;
    }

    internal static Native.ObjectHandle* ReturnObjectHandlePointerAlt(
        Native.ObjectHandle* _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AlwaysEqualNodeRef(
        Native.NodeAllocatorRef* __formal,
        Native.NodeAllocatorRef* __formal_1)
    {
        // Returns true regardless of either reference, so any two NodeAllocatorRef pointers
        // compare equal.
        return true;
    }

    internal static void DiscardNodeRefUintPointerAlt(
        Native.NodeAllocatorRef* __formal,
        uint* _Ptr)
    {
    }

    internal static void DiscardNodeRefNode32PointerPointerAlt(
        Native.NodeAllocatorRef* __formal,
        Native.Node32** _Ptr)
    {
    }

    /// <summary>
    /// Calls TidyPairEntry on _Ptr with true and 0. The release target is not read and the block
    /// itself is not freed here.
    /// </summary>
    internal static void ReleaseRawBlockFromTarget(
        Native.ReleaseTarget* __formal,
        Native.PairEntry* _Ptr)
    {
        TidyPairEntry(_Ptr, true, 0ul);
    }

    internal static void DiscardEntryRefEntry32PointerPointerAlt(
        Native.EntryAllocatorRef* __formal,
        Native.Entry32** _Ptr)
    {
    }

    internal static void DiscardEntry56RefEntry56PointerPointerAlt(
        Native.Entry56AllocatorRef* __formal,
        Native.Entry56** _Ptr)
    {
    }

    /// <summary>
    /// Behaves the same as ClearSysFontAttribSlot: it destroys the attribute at _Ptr with flags 0
    /// and ignores the allocator reference.
    /// </summary>
    internal static void ClearEntry56SysFontAttribSlot(
        Native.Entry56AllocatorRef* __formal,
        IAnalysisManager.SysFontAttrib* _Ptr)
    {
        DestroySysFontAttrib(_Ptr, 0u);
    }

    /// <summary>
    /// Performs the guarded Entry32 slot copy. On success the slot at _Ptr holds the same pointer
    /// as the slot at _Val2.
    /// </summary>
    internal static void AssignEntryRefEntry32PointerSlotAlt(
        Native.EntryAllocatorRef* __formal,
        Native.Entry32** _Ptr,
        Native.Entry32** _Val2)
    {
        Native.Entry32** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the guarded Entry56 slot copy. A null destination still sets _Success, so no delete
    /// happens.
    /// </summary>
    internal static void AssignEntry56RefEntry56PointerSlotAlt(
        Native.Entry56AllocatorRef* __formal,
        Native.Entry56** _Ptr,
        Native.Entry56** _Val2)
    {
        Native.Entry56** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the guarded Node32 slot copy through a NodeAllocatorRef that is not used.
    /// </summary>
    internal static void AssignNodeRefNode32PointerSlotAlt(
        Native.NodeAllocatorRef* __formal,
        Native.Node32** _Ptr,
        Native.Node32** _Val2)
    {
        Native.Node32** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Calls TidyPairEntry with true and 0, the same call ReleaseRawBlockFromTarget makes. _Al is
    /// not read.
    /// </summary>
    internal static void ReleaseRawBlockFromSource(
        Native.ReleaseSource* _Al,
        Native.PairEntry* _Ptr)
    {
        TidyPairEntry(_Ptr, true, 0ul);
    }

    /// <summary>
    /// Frees the node with single-argument delete. The rebind target is ignored.
    /// </summary>
    internal static void DeleteNode32Rebind(
        Native.NodeRebindTarget* __formal,
        Native.Node32* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Copies one uint from _Val2 into _Ptr. The finally block reaches delete only when that write
    /// throws.
    /// </summary>
    internal static void AssignNodeAllocatorUintSlot(
        Native.NodeAllocator* __formal,
        uint* _Ptr,
        uint* _Val2)
    {
        uint* _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    internal static uint* ReturnUintPointerArgument(
        uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs the same guarded uint copy as AssignNodeAllocatorUintSlot.
    /// </summary>
    internal static void AssignNodeAllocatorUintSlotAlt(
        Native.NodeAllocator* __formal,
        uint* _Ptr,
        uint* _Val2)
    {
        uint* _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    internal static void ReleaseRawBlockFromSourceAlt(
        Native.ReleaseSource* __formal,
        Native.PairEntry* _Ptr)
    {
        // Tidies the entry with true and 0 and leaves its storage allocated.
        TidyPairEntry(_Ptr, true, 0ul);
    }

    /// <summary>
    /// Tidies the entry first, then frees its storage only when bit 0 of _Flags is set. For
    /// example, flags 1 frees the storage and flags 2 does not.
    /// </summary>
    internal static void* ReleaseRawBlockAndReturn(
        Native.PairEntry* _Ptr,
        uint _Flags)
    {
        TidyPairEntry(_Ptr, true, 0ul);
        if ((_Flags & 1) != 0) {
            delete((void*)_Ptr);
        }

        // The address is returned in both cases. After a call with bit 0 set it refers to freed
        // storage, so callers may compare it but must not read through it.
        return (void*)_Ptr;
    }

    /// <summary>
    /// Performs the guarded uint copy through a NodeAllocatorRef. _Al plays no part.
    /// </summary>
    internal static void AssignNodeRefUintSlot(
        Native.NodeAllocatorRef* _Al,
        uint* _Ptr,
        uint* _Val2)
    {
        uint* _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the same guarded uint copy as AssignNodeRefUintSlot.
    /// </summary>
    internal static void AssignNodeRefUintSlotAlt(
        Native.NodeAllocatorRef* _Al,
        uint* _Ptr,
        uint* _Val2)
    {
        uint* _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the same guarded uint copy. A null _Ptr leaves memory unchanged.
    /// </summary>
    internal static void AssignNodeRefUintSlotB(
        Native.NodeAllocatorRef* __formal,
        uint* _Ptr,
        uint* _Val2)
    {
        uint* _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the same guarded uint copy as the other AssignNodeRefUintSlot variants.
    /// </summary>
    internal static void AssignNodeRefUintSlotC(
        Native.NodeAllocatorRef* __formal,
        uint* _Ptr,
        uint* _Val2)
    {
        uint* _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Empty page callback. The ticket and page data are accepted and ignored.
    /// </summary>
    internal static void NoOpPageAnalysisCallback(
        IXVEVO.Interop.AnalysisCallbackII* _Self,
        IAnalysisTicket* ticket,
        IPageData* pageData)
    {
    }

    internal static void NoOpPageAnalysisCallbackAlt(
        IXVEVO.Interop.AnalysisCallbackII* _Self,
        IAnalysisTicket* ticket,
        IPageData* pageData)
    {
    }

    /// <summary>
    /// Empty thumbnail callback. The progress value and thumbnail pointer are ignored.
    /// </summary>
    internal static void NoOpThumbnailAnalysisCallback(
        IXVEVO.Interop.AnalysisCallbackII* _Self,
        IAnalysisTicket* ticket,
        IPageData* pageData,
        uint snapshotGenerationProgress,
        IThumbnail* thumbnail)
    {
    }

    /// <summary>
    /// Maps document-generator result codes onto extract results. It shifts each code up by 10, so
    /// the code range -10..0 becomes the case labels 0..10.
    /// </summary>
    internal static IXVEVO.Interop.ExtractResult ConvertExtractTypeCode(
        IDocumentGenerator.Result extractTypeCode)
    {
        // Codes outside -10..0 match no case and keep this initial ResultSucceeded value. For
        // example, a code of 1 gives 11 and is reported as success.
        IXVEVO.Interop.ExtractResult result = IXVEVO.Interop.ExtractResult.ResultSucceeded;
        // A code of -4 gives 6 and maps to ResultNotEnoughMemory. A code of -10 gives 0 and maps
        // to ResultGenericError.
        switch (((int) extractTypeCode + 10)) {
        case 0:
            result = IXVEVO.Interop.ExtractResult.ResultGenericError;
            break;
        case 1:
            result = IXVEVO.Interop.ExtractResult.ResultWritePermissionDenied;
            break;
        case 2:
            result = IXVEVO.Interop.ExtractResult.ResultPathNotExist;
            break;
        case 3:
            result = IXVEVO.Interop.ExtractResult.ResultFileNotSaved;
            break;
        case 4:
            result = IXVEVO.Interop.ExtractResult.ResultFileNotReadable;
            break;
        case 5:
            result = IXVEVO.Interop.ExtractResult.ResultFileNotFound;
            break;
        case 6:
            result = IXVEVO.Interop.ExtractResult.ResultNotEnoughMemory;
            break;
        case 7:
            result = IXVEVO.Interop.ExtractResult.ResultExtractPagesNotAllowed;
            break;
        case 8:
            result = IXVEVO.Interop.ExtractResult.ResultUnsupportedOutput;
            break;
        case 9:
            result = IXVEVO.Interop.ExtractResult.ResultCanceled;
            break;
        case 10:
            result = IXVEVO.Interop.ExtractResult.ResultSucceeded;
            break;
        }

        return result;
    }

    /// <summary>
    /// Copies the first eight bytes of the source handle, the stored node address, into the
    /// destination, then returns the destination.
    /// </summary>
    internal static Native.AhuHandle* CopyCursorToCursor(
        Native.AhoHandle* _Right,
        Native.AhuHandle* _Dest)
    {
        (*((long*)_Dest)) = (*((long*)_Right));
        return _Dest;
    }

    /// <summary>
    /// Copies the eight-byte node address from the source pair into the destination reference.
    /// </summary>
    internal static Native.CursorPairRef* CopyCursorPairToRef(
        Native.CursorPairSource* _Right,
        Native.CursorPairRef* _Dest)
    {
        (*((long*)_Dest)) = (*((long*)_Right));
        return _Dest;
    }

    internal static DjString* GetCursorDataPointer(
        Native.AhuHandle* _This)
    {
        // Loads the node address held in the handle and steps 16 bytes into that node. List nodes
        // from AllocateListNodeBuffer are 24 bytes long, so this lands on the node's last eight
        // bytes, read as a DjString.
        return (DjString*)((*((byte**)_This)) + 16);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreIteratorsDifferent(
        Native.AhwHandle* _This,
        Native.AhwHandle* _Right)
    {
        // Compares only the stored node addresses, not the values the nodes carry.
        return (*((long*)_This)) != (*((long*)_Right));
    }

    internal static IAnalyzer** GetCursorPairAnalyzerSlots(
        Native.CursorPairRef* _This)
    {
        // Uses the same 16-byte offset as GetCursorDataPointer, but returns that field as an
        // IAnalyzer pointer slot.
        return (IAnalyzer**)((*((byte**)_This)) + 16);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreIteratorPairsDifferent(
        Native.IteratorPair* _This,
        Native.IteratorPair* _Right)
    {
        // Like AreIteratorsDifferent, the result is true when the stored addresses differ.
        return (*((long*)_This)) != (*((long*)_Right));
    }

    internal static void DeleteIteratorNodeValue(
        Native.IteratorNodeOwner* _This)
    {
        // Frees the object whose address sits in the first eight bytes of _This. The owner storage
        // itself is not freed.
        delete(*((void**)_This));
    }

    internal static void DeleteIteratorOwnerValue(
        Native.IteratorOwner* _This)
    {
        // Frees the pointer stored at the start of the owner, the same way as
        // DeleteIteratorNodeValue.
        delete(*((void**)_This));
    }

    internal static void ReleaseCursorSource(
        Native.AhoHandle* _This)
    {
        // Delegates entirely to ReleaseCursorSourceNodes.
        ReleaseCursorSourceNodes(_This);
    }

    internal static void DeleteListNodeOwnerValue(
        Native.ListNodeOwner* _This)
    {
        // Frees the pointer held in the owner's first field.
        delete(*((void**)_This));
    }

    internal static Native.AicPointer** CastListNodePointerPointer(
        Native.AicPointer* _Pnode)
    {
        // Reinterprets the node pointer as a pointer to its first field, which itself holds a node
        // pointer.
        return (Native.AicPointer**) _Pnode;
    }

    internal static void ReleaseCursorPairSource(
        Native.CursorPairSource* _This)
    {
        // Delegates entirely to ReleaseCursorPairSourceNodes.
        ReleaseCursorPairSourceNodes(_This);
    }

    internal static void DeleteListNodeOwnerAltValue(
        Native.ListNodeOwnerAlt* _This)
    {
        delete(*((void**)_This));
    }

    internal static Native.ListNodeAlt** CastListNodeAltPointerPointer(
        Native.ListNodeAlt* _Pnode)
    {
        // Reinterprets the node as a pointer to its leading pointer-sized field.
        return (Native.ListNodeAlt**) _Pnode;
    }

    internal static Native.AhuHandle* InitCursorFromListNode(
        Native.AhuHandle* _This,
        Native.AicPointer* _Pnode,
        Native.ListHead* _Plist)
    {
        (*((long*)_This)) = ((long) _Pnode);
        // Only the node address is stored. The list head argument is not recorded, so the handle
        // carries no link back to its list.
        return _This;
    }

    internal static DjString* GetIteratorDataPointer(
        Native.AhwHandle* _This)
    {
        // Applies the same 16-byte offset into the current node as GetCursorDataPointer, for the
        // AhwHandle type.
        return (DjString*)((*((byte**)_This)) + 16);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsIteratorEqualTo(
        Native.AhwHandle* _This,
        Native.AhwHandle* _Right)
    {
        // Equality of the stored addresses, the exact negation of AreIteratorsDifferent.
        return (*((long*)_This)) == (*((long*)_Right));
    }

    internal static Native.CursorPairRef* InitCursorPairFromListNodeAlt(
        Native.CursorPairRef* _This,
        Native.ListNodeAlt* _Pnode,
        Native.ListHeadAlt* _Plist)
    {
        (*((long*)_This)) = ((long) _Pnode);
        // Writes the node address into the pair reference and drops _Plist.
        return _This;
    }

    internal static IAnalyzer** GetIteratorPairAnalyzerSlots(
        Native.IteratorPair* _This)
    {
        // Returns the 16-byte field of the current node as an IAnalyzer slot.
        return (IAnalyzer**)((*((byte**)_This)) + 16);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsIteratorPairEqualTo(
        Native.IteratorPair* _This,
        Native.IteratorPair* _Right)
    {
        // True exactly when AreIteratorPairsDifferent would return false.
        return (*((long*)_This)) == (*((long*)_Right));
    }

    /// <summary>
    /// Allocates _Count four-byte uint elements. The limit 4611686018427387903 is ulong.MaxValue /
    /// 4, so the byte size cannot wrap.
    /// </summary>
    internal static uint* AllocateUintBuffer(
        Native.UintAllocatorRef* __formal,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (4611686018427387903ul < _Count) {
                ksh();
                return null;
            }

            // For example, 1000 elements request 4000 bytes from @new.
            _Buf = @new(_Count * 4);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (uint*)_Buf;
    }

    internal static ulong MaxSizeUintAllocatorSize(
        Native.FixedBlock17* __formal)
    {
        // Returns the four-byte element limit, ulong.MaxValue / 4, whatever block is passed.
        return 4611686018427387903ul;
    }

    internal static void DeleteListNodeOwnerNode(
        Native.ListNodeOwner* _This,
        Native.AicPointer* _Pnode)
    {
        // Frees the node with one delete. The owner is not modified.
        delete((void*) _Pnode);
    }

    internal static void DeleteListNodeOwnerAltNode(
        Native.ListNodeOwnerAlt* _This,
        Native.ListNodeAlt* _Pnode)
    {
        delete((void*) _Pnode);
    }

    internal static Native.AhwHandle* InitIteratorFromListNode(
        Native.AhwHandle* _This,
        Native.AicPointer* _Pnode,
        Native.ListHead* _Plist)
    {
        (*((long*)_This)) = ((long) _Pnode);
        // Stores the node address as the iterator's only state. _Plist is ignored.
        return _This;
    }

    internal static Native.IteratorPair* InitIteratorPairFromListNodeAlt(
        Native.IteratorPair* _This,
        Native.ListNodeAlt* _Pnode,
        Native.ListHeadAlt* _Plist)
    {
        (*((long*)_This)) = ((long) _Pnode);
        return _This;
    }

    internal static ulong MaxSizeUintAllocatorRef(
        Native.UintAllocatorRef* __formal)
    {
        return 4611686018427387903ul;
    }

    /// <summary>
    /// Performs the same four-byte allocation as AllocateUintBuffer, taking an allocator instead of
    /// a reference.
    /// </summary>
    internal static uint* AllocateUintBufferFromAllocator(
        Native.UintAllocator* _Al,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (4611686018427387903ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 4);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (uint*)_Buf;
    }

    internal static Native.ListNodeAllocator* ReturnListNodeAllocatorRef(
        Native.ListNodeOwner* _This,
        Native.ListNodeAllocator* _Dest)
    {
        // Returns _Dest unchanged. _This is not read.
        return _Dest;
    }

    internal static void DeallocateListNodes(
        Native.ListNodeAllocator* _This,
        Native.AicPointer* _Ptr,
        ulong _Count)
    {
        // Frees the block with a single delete. _Count plays no part, so the block is released as
        // one allocation whatever count is given.
        delete((void*) _Ptr);
    }

    internal static void DeleteIteratorOwnerNode(
        Native.IteratorOwner* _This,
        Native.ListNodeAlt* _Pnode)
    {
        delete((void*) _Pnode);
    }

    internal static Native.AnalyzerAllocator* ReturnListNodeAllocatorAltRef(
        Native.ListNodeOwnerAlt* _This,
        Native.AnalyzerAllocator* _Dest)
    {
        return _Dest;
    }

    internal static void DeallocateListNodesAlt(
        Native.AnalyzerAllocator* _This,
        Native.ListNodeAlt* _Ptr,
        ulong _Count)
    {
        // Performs the same whole-block delete as DeallocateListNodes. _Count is ignored.
        delete((void*) _Ptr);
    }

    internal static Native.AijHandle* InitIteratorAijFromListNode(
        Native.AijHandle* _This,
        Native.AicPointer* _Pnode,
        Native.ListHead* _Plist)
    {
        (*((long*)_This)) = ((long) _Pnode);
        // Copies the node address into the handle. The list head argument is not used.
        return _This;
    }

    internal static Native.IteratorAik* InitIteratorAikFromListNodeAlt(
        Native.IteratorAik* _This,
        Native.ListNodeAlt* _Pnode,
        Native.ListHeadAlt* _Plist)
    {
        (*((long*)_This)) = ((long) _Pnode);
        return _This;
    }

    internal static ulong MaxSizeUintAllocator(
        Native.UintAllocator* _Al)
    {
        // Returns the four-byte uint limit used by AllocateUintBufferFromAllocator.
        return 4611686018427387903ul;
    }

    internal static Native.ListNodeAllocator* ReturnListNodeAllocatorPointer(
        Native.ListNodeAllocator* _This)
    {
        return _This;
    }

    internal static void DeallocateListAllocatorNodes(
        Native.ListAllocator* __formal,
        Native.AicPointer* _Ptr,
        ulong __formal_1)
    {
        // Frees _Ptr with one delete. The allocator and the count are ignored.
        delete((void*) _Ptr);
    }

    internal static Native.AnalyzerAllocator* ReturnListNodeAllocatorAltPointer(
        Native.AnalyzerAllocator* _This)
    {
        return _This;
    }

    internal static void DeallocateListAllocatorAltNodes(
        Native.HandleAllocator* __formal,
        Native.ListNodeAlt* _Ptr,
        ulong __formal_1)
    {
        // Frees _Ptr with one delete. The allocator and the count are ignored.
        delete((void*) _Ptr);
    }

    internal static ulong MaxSizeUintAllocatorAlt(
        Native.UintAllocator* __formal)
    {
        return 4611686018427387903ul;
    }

    internal static Native.ListAllocator* ReturnListAllocatorSelf(
        Native.ListAllocator* __formal)
    {
        return __formal;
    }

    internal static Native.HandleAllocator* ReturnListAllocatorAltSelf(
        Native.HandleAllocator* __formal)
    {
        return __formal;
    }

    internal static Native.AicPointer** ReturnListNodePointerPointer(
        Native.AicPointer** _Val)
    {
        return _Val;
    }

    internal static void DiscardListNodeAllocatorPointerPointer(
        Native.ListNodeAllocator* _This,
        Native.AicPointer** _Ptr)
    {
    }

    internal static Native.ListNodeAlt** ReturnListNodeAltPointerPointer(
        Native.ListNodeAlt** _Val)
    {
        return _Val;
    }

    internal static void DiscardListNodeAltAllocatorPointerPointer(
        Native.AnalyzerAllocator* _This,
        Native.ListNodeAlt** _Ptr)
    {
    }

    /// <summary>
    /// Performs the same four-byte allocation as AllocateUintBuffer. The typed second argument only
    /// selects this overload.
    /// </summary>
    internal static uint* AllocateUintBufferUnnamed(
        ulong _Count,
        uint* __formal)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (4611686018427387903ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 4);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (uint*)_Buf;
    }

    internal static DjString* ReturnDjStringPointerValue(
        DjString* _Val)
    {
        return _Val;
    }

    internal static void ReleaseListNodeAllocatorDjString(
        Native.ListNodeAllocator* _This,
        DjString* _Ptr)
    {
        // Passes the string to kss. The allocator is not read and the storage is not freed here.
        kss(_Ptr);
    }

    internal static IAnalyzer** ReturnAnalyzerPointerPointer(
        IAnalyzer** _Val)
    {
        return _Val;
    }

    internal static void DiscardListNodeAltAnalyzerPointerPointer(
        Native.AnalyzerAllocator* _This,
        IAnalyzer** _Ptr)
    {
    }

    internal static uint* ReturnNullUintPointer(
        uint* _Arg)
    {
        // Returns null whatever the argument is.
        return null;
    }

    internal static void DiscardListAllocatorNodePointerPointer(
        Native.ListAllocator* _Al,
        Native.AicPointer** _Ptr)
    {
    }

    internal static void DiscardListAllocatorAltPointerPointer(
        Native.HandleAllocator* _Al,
        Native.ListNodeAlt** _Ptr)
    {
    }

    internal static void ReleaseListAllocatorDjString(
        Native.ListAllocator* _Al,
        DjString* _Ptr)
    {
        // Hands _Ptr to kss without freeing its storage.
        kss(_Ptr);
    }

    internal static void DiscardListAllocatorAltAnalyzerPointerPointer(
        Native.HandleAllocator* _Al,
        IAnalyzer** _Ptr)
    {
    }

    internal static void DiscardListAllocatorNodePointerPointerAlt(
        Native.ListAllocator* __formal,
        Native.AicPointer** _Ptr)
    {
    }

    internal static void DiscardListAllocatorAltPointerPointerAlt(
        Native.HandleAllocator* __formal,
        Native.ListNodeAlt** _Ptr)
    {
    }

    internal static void ReleaseListAllocatorDjStringAlt(
        Native.ListAllocator* __formal,
        DjString* _Ptr)
    {
        // Has the same effect as ReleaseListAllocatorDjString.
        kss(_Ptr);
    }

    internal static void DiscardListAllocatorAltAnalyzerPointerPointerAlt(
        Native.HandleAllocator* __formal,
        IAnalyzer** _Ptr)
    {
    }

    /// <summary>
    /// Calls kss on the string first, then frees the storage only when bit 0 of _Flags is set, the
    /// same scheme as ReleaseRawBlockAndReturn.
    /// </summary>
    internal static void* ReleaseDjStringAndReturn(
        DjString* _Ptr,
        uint _Flags)
    {
        kss(_Ptr);
        if ((_Flags & 1) != 0) {
            delete((void*) _Ptr);
        }

        // The address is returned whether or not it was freed. With bit 0 set it must not be
        // dereferenced afterwards.
        return (void*) _Ptr;
    }

    internal static Native._Container_base0* ReturnNullContainerBase(
        Native._Iterator_base0* __formal)
    {
        // Returns null for any iterator.
        return null;
    }

    internal static Native.AhwHandle* CopyCursorToIterator(
        Native.AhoHandle* _Right,
        Native.AhwHandle* _Dest)
    {
        (*((long*)_Dest)) = (*((long*)_Right));
        // Copies the stored node address from the cursor into the iterator and returns the
        // iterator.
        return _Dest;
    }

    internal static Native.ListNodeAllocator* ReturnListNodeAllocatorCopy(
        Native.ListNodeAllocator* _Left,
        Native.ListNodeAllocator* _Right)
    {
        // Returns _Right, whereas ReturnListNodeAllocatorWithRight returns its left argument.
        return _Right;
    }

    internal static Native.IteratorPair* CopyCursorPairToIteratorPair(
        Native.CursorPairSource* _Right,
        Native.IteratorPair* _Dest)
    {
        (*((long*)_Dest)) = (*((long*)_Right));
        // Transfers the eight-byte node address from the source pair to the destination.
        return _Dest;
    }

    internal static Native.AnalyzerAllocator* ReturnListNodeAltAllocatorCopy(
        Native.AnalyzerAllocator* _Left,
        Native.AnalyzerAllocator* _Right)
    {
        // Returns the right-hand allocator and ignores _Left.
        return _Right;
    }

    internal static Native.ListNodeAllocator* ReturnListNodeAllocatorWithRight(
        Native.ListNodeAllocator* _Left,
        Native.ListAllocator* _Right)
    {
        // Returns _Left. The ListAllocator argument only selects the overload.
        return _Left;
    }

    internal static Native.ListAllocator* ReturnListAllocatorSelfAlt(
        Native.ListAllocator* _Left,
        Native.ListAllocator* _Al)
    {
        // Returns _Left unchanged. _Al is not read.
        return _Left;
    }

    internal static Native.AnalyzerAllocator* ReturnListNodeAllocatorAltWithRight(
        Native.AnalyzerAllocator* _Left,
        Native.HandleAllocator* _Right)
    {
        return _Left;
    }

    internal static Native.HandleAllocator* ReturnListAllocatorAltSelfAlt(
        Native.HandleAllocator* _Left,
        Native.HandleAllocator* _Al)
    {
        return _Left;
    }

    internal static Native.AicPointer* CreateListNodeFromOwner(
        Native.ListNodeOwner* _This)
    {
        // Calls BuyListNode with two null arguments and returns the node it builds.
        return BuyListNode(_This, null, null);
    }

    internal static Native.ListAllocator* ReturnListAllocatorCopy(
        Native.ListAllocator* _Left,
        Native.ListAllocator* _Right)
    {
        // Returns _Right, ignoring _Left.
        return _Right;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Native.ListAllocator* CopyAssignListAllocator(
        Native.ListAllocator* _Left,
        Native.ListAllocator* __formal)
    {
        // Copy assignment that changes nothing: _Left is returned as it was.
        return _Left;
    }

    internal static Native.ListNodeAlt* CreateListNodeAltFromOwner(
        Native.ListNodeOwnerAlt* _This)
    {
        // Calls BuyListNodeAlt with two null arguments.
        return BuyListNodeAlt(_This, null, null);
    }

    internal static Native.HandleAllocator* ReturnListAllocatorAltCopy(
        Native.HandleAllocator* _Left,
        Native.HandleAllocator* _Right)
    {
        return _Right;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static Native.HandleAllocator* CopyAssignListAllocatorAlt(
        Native.HandleAllocator* _Left,
        Native.HandleAllocator* __formal)
    {
        // Returns _Left untouched, with the same no-copy behaviour as CopyAssignListAllocator.
        return _Left;
    }

    /// <summary>
    /// Allocates _Count list nodes of 24 bytes each. The limit 768614336404564650 is ulong.MaxValue
    /// / 24, rounded down, which keeps the product within 64 bits.
    /// </summary>
    internal static Native.AicPointer* AllocateListNodeBuffer(
        Native.ListNodeAllocator* _This,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (768614336404564650ul < _Count) {
                ksh();
                return null;
            }

            // For example, 5 nodes request 120 bytes. The 16-byte value offset used by the cursor
            // accessors falls inside this size.
            _Buf = @new(_Count * 24);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.AicPointer*)_Buf;
    }

    /// <summary>
    /// Performs the same 24-byte node allocation for the alternate node type.
    /// </summary>
    internal static Native.ListNodeAlt* AllocateListNodeAltBuffer(
        Native.AnalyzerAllocator* _This,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (768614336404564650ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 24);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.ListNodeAlt*)_Buf;
    }

    /// <summary>
    /// Performs the same 24-byte allocation through a ListAllocator that is never read.
    /// </summary>
    internal static Native.AicPointer* AllocateListAllocatorNodeBuffer(
        Native.ListAllocator* _This,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (768614336404564650ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 24);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.AicPointer*)_Buf;
    }

    /// <summary>
    /// Performs the same 24-byte allocation through a HandleAllocator that is unused.
    /// </summary>
    internal static Native.ListNodeAlt* AllocateListAllocatorAltNodeBuffer(
        Native.HandleAllocator* _This,
        ulong _Count)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (768614336404564650ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 24);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.ListNodeAlt*)_Buf;
    }

    internal static Native.ListAllocatorView* ReturnListAllocatorView(
        Native.ListAllocatorView* _Left,
        Native.ListAllocator* __formal)
    {
        // Returns the view argument and ignores the allocator.
        return _Left;
    }

    internal static Native.ListAllocatorViewAlt* ReturnListAllocatorViewAlt(
        Native.ListAllocatorViewAlt* _Left,
        Native.HandleAllocator* __formal)
    {
        return _Left;
    }

    /// <summary>
    /// Copies the node pointer from _Val2 into the slot at _Ptr. delete runs in the finally block
    /// only if that write throws.
    /// </summary>
    internal static void AssignListNodeAllocatorSlot(
        Native.ListNodeAllocator* __formal,
        Native.AicPointer** _Ptr,
        Native.AicPointer** _Val2)
    {
        Native.AicPointer** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the same guarded node-pointer copy for the alternate node type.
    /// </summary>
    internal static void AssignListNodeAltAllocatorSlot(
        Native.AnalyzerAllocator* __formal,
        Native.ListNodeAlt** _Ptr,
        Native.ListNodeAlt** _Val2)
    {
        Native.ListNodeAlt** _old_Ptr = _Ptr;
        bool _Success = false;
        try {
            if (_Ptr != null) {
                *_Ptr = *_Val2;
            }

            _Success = true;
        } finally {
            if (!_Success) {
                delete((void*)_old_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Performs the 24-byte node allocation with the usual zero-count and overflow handling. The
    /// typed argument is ignored.
    /// </summary>
    internal static Native.AicPointer* AllocateListNodeArrayUnnamed(
        ulong _Count,
        Native.AicPointer* __formal)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (768614336404564650ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 24);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.AicPointer*)_Buf;
    }

    internal static Native.ListNodeAlt* AllocateListNodeAltArrayUnnamed(
        ulong _Count,
        Native.ListNodeAlt* __formal)
    {
        void* _Buf = null;
        if (_Count != 0) {
            if (768614336404564650ul < _Count) {
                ksh();
                return null;
            }

            _Buf = @new(_Count * 24);
            if (_Buf == null) {
                ksh();
                return null;
            }
        }

        return (Native.ListNodeAlt*)_Buf;
    }

    /// <summary>
    /// Copies the node address stored in the iterator into the Aij handle and returns the
    /// destination.
    /// </summary>
    internal static Native.AijHandle* CopyIteratorToIteratorAij(
        Native.AhwHandle* _Right,
        Native.AijHandle* _Dest)
    {
        (*((long*)_Dest)) = (*((long*)_Right));
        return _Dest;
    }
}
