/*
 * Converts native pointer layouts and enum values for the ink-system and job-processing layer. The
 * first group treats iterators, cursors and node handles as one 8-byte pointer word. Its helpers
 * copy that word, read it back as a typed pointer, step it by 8 bytes to the next pointer slot, or
 * compare two words, and several others just hand back an argument. The guarded assignment helpers
 * copy one element into caller storage and send the destination to delete only when the copy
 * throws. The second group converts job source, result, hold reason, job status and surface status
 * between the JobManager/JobTicket enums and the IXVEVO.Interop enums. Each of these logs an
 * unlisted value, raises a Trace assertion and returns a fixed fallback, and TRACE is defined here
 * so those assertions are compiled in.
 */
#define TRACE

internal partial class NativeModule
{
	/// <summary>
	/// Copies the first 8 bytes of source into target, so target ends up holding the same node
	/// pointer word. It returns target so the call can be used inline.
	/// </summary>
	internal static unsafe Native.IteratorAik* CopyIteratorValue (Native.IteratorPair* source, Native.IteratorAik* target)
	{
		*((long*) target) = *((long*) source);

		return target;
	}

	/// <summary>
	/// Returns tag unchanged, whatever the second argument points to.
	/// </summary>
	internal static unsafe Native.bidirectional_iterator_tag* PassIteratorTag (Native.bidirectional_iterator_tag* tag, Native.AhwHandle* unused)

	{
		return tag;
	}

	/// <summary>
	/// Same as the overload above but takes an IteratorPair second argument; the tag comes back
	/// untouched.
	/// </summary>
	internal static unsafe Native.bidirectional_iterator_tag* PassIteratorTagWithSource (Native.bidirectional_iterator_tag* tag, Native.IteratorPair* unused)

	{
		return tag;
	}

	/// <summary>
	/// Returns _Arg as it was given, so the slot address passes straight through.
	/// </summary>
	internal static unsafe Native.AicPointer** PassNodePointer (Native.AicPointer** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one AicPointer word (8 bytes) from source into the slot at _Ptr. The constructed flag
	/// turns true only after the copy, so the finally block passes the slot to delete only when
	/// reading source or writing _Ptr throws, and that exception then continues to the caller.
	/// </summary>
	internal static unsafe void AssignNodePointerSafely (Native.ListAllocator* _Al, Native.AicPointer** _Ptr, Native.AicPointer** source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			// A null destination is accepted: nothing is written, constructed still becomes true,
			// and the method returns normally.
			if (_Ptr != null) {
				*((long*) _Ptr) = *((long*) source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				// Gets the saved original address as well as _Ptr; both hold the same value
				// because _Ptr is never reassigned.
				delete (original, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns _Arg unchanged, the ListNodeAlt counterpart of PassNodePointer.
	/// </summary>
	internal static unsafe Native.ListNodeAlt** PassNodeHandle (Native.ListNodeAlt** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same steps as AssignNodePointerSafely, for ListNodeAlt handles: an 8-byte copy into a
	/// non-null _Ptr, and delete only when something throws before constructed is set.
	/// </summary>
	internal static unsafe void AssignNodeHandleSafely (Native.HandleAllocator* _Al, Native.ListNodeAlt** _Ptr, Native.ListNodeAlt** source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			if (_Ptr != null) {
				*((long*) _Ptr) = *((long*) source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				delete (original, _Ptr);
			}
		}
	}

	/// <summary>
	/// Reads the first word at handle and reinterprets it as an AicPointer address. There is no
	/// null check, so handle must point to readable storage.
	/// </summary>
	internal static unsafe Native.AicPointer* ReadNodePointer (Native.AijHandle* handle)
	{
		return (Native.AicPointer*) *((long*) handle);
	}

	/// <summary>
	/// Reads the iterator's stored word as a ListNodeAlt address, the reverse of what
	/// CopyIteratorValue writes.
	/// </summary>
	internal static unsafe Native.ListNodeAlt* ReadNodeHandle (Native.IteratorAik* iterator)
	{
		return (Native.ListNodeAlt*) *((long*) iterator);
	}

	/// <summary>
	/// Takes the same steps as AssignNodePointerSafely: the raw 8-byte copy is guarded by the
	/// constructed flag, and a null _Ptr skips the write.
	/// </summary>
	internal static unsafe void AssignNodePointerGuarded (Native.ListAllocator* allocator, Native.AicPointer** _Ptr, Native.AicPointer** source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			if (_Ptr != null) {
				*((long*) _Ptr) = *((long*) source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				delete (original, _Ptr);
			}
		}
	}

	/// <summary>
	/// Takes the same steps as AssignNodeHandleSafely, for ListNodeAlt handle slots.
	/// </summary>
	internal static unsafe void AssignNodeHandleGuarded (Native.HandleAllocator* allocator, Native.ListNodeAlt** _Ptr, Native.ListNodeAlt** source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			if (_Ptr != null) {
				*((long*) _Ptr) = *((long*) source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				delete (original, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns one fixed ceiling and never dereferences handle, so a null argument is accepted. All
	/// eight GetMax helpers below return this same constant, so they agree whatever is passed.
	/// </summary>
	internal static unsafe ulong GetMaxNodeCount (Native.AhoHandle* handle)
	{
		return (ulong) 768614336404564650;
	}

	/// <summary>
	/// Same constant as GetMaxNodeCount; source is not read.
	/// </summary>
	internal static unsafe ulong GetMaxPointerCount (Native.CursorPairSource* source)
	{
		return (ulong) 768614336404564650;
	}

	internal static unsafe ulong GetMaxStringCount (Native.ListNodeAllocator* allocator)
	{
		return (ulong) 768614336404564650;
	}

	internal static unsafe ulong GetMaxAnalyzerCount (Native.AnalyzerAllocator* allocator)
	{
		return (ulong) 768614336404564650;
	}

	/// <summary>
	/// Same constant again. A caller comparing a requested count against it gets the same answer
	/// from every allocator type.
	/// </summary>
	internal static unsafe ulong GetMaxNodeAllocatorCount (Native.ListAllocator* _Al)
	{
		return (ulong) 768614336404564650;
	}

	internal static unsafe ulong GetMaxHandleAllocatorCount (Native.HandleAllocator* _Al)
	{
		return (ulong) 768614336404564650;
	}

	internal static unsafe ulong GetMaxNodeAllocatorSize (Native.ListAllocator* allocator)
	{
		return (ulong) 768614336404564650;
	}

	internal static unsafe ulong GetMaxHandleAllocatorSize (Native.HandleAllocator* allocator)
	{
		return (ulong) 768614336404564650;
	}

	/// <summary>
	/// Returns the DjString pointer unchanged.
	/// </summary>
	internal static unsafe DjString* PassNativeString (DjString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the analyzer slot address unchanged.
	/// </summary>
	internal static unsafe IAnalyzer** PassAnalyzerPointer (IAnalyzer** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Unlike the pointer variants, fills the destination through ConstructNativeString instead of
	/// a raw 8-byte copy. If that call throws, the finally block passes the slot to delete before
	/// the exception propagates.
	/// </summary>
	internal static unsafe void AssignStringSafely (Native.ListNodeAllocator* allocator, DjString* _Ptr, DjString* source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			if (_Ptr != null) {
				ConstructNativeString (_Ptr, source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				delete (original, _Ptr);
			}
		}
	}

	/// <summary>
	/// Copies one IAnalyzer pointer word into a non-null _Ptr. It uses the same flag-and-finally
	/// guard as the node variants.
	/// </summary>
	internal static unsafe void AssignAnalyzerSafely (Native.AnalyzerAllocator* allocator, IAnalyzer** _Ptr, IAnalyzer** source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			if (_Ptr != null) {
				*((long*) _Ptr) = *((long*) source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				delete (original, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same ConstructNativeString path as AssignStringSafely, reached with a ListAllocator argument
	/// instead.
	/// </summary>
	internal static unsafe void AssignStringGuarded (Native.ListAllocator* _Al, DjString* _Ptr, DjString* source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			if (_Ptr != null) {
				ConstructNativeString (_Ptr, source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				delete (original, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same 8-byte guarded copy as AssignAnalyzerSafely, reached with a HandleAllocator argument.
	/// </summary>
	internal static unsafe void AssignAnalyzerGuarded (Native.HandleAllocator* _Al, IAnalyzer** _Ptr, IAnalyzer** source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			if (_Ptr != null) {
				*((long*) _Ptr) = *((long*) source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				delete (original, _Ptr);
			}
		}
	}

	/// <summary>
	/// A third entry point with the AssignStringGuarded behaviour: it constructs into a non-null
	/// _Ptr and deletes only on a throw.
	/// </summary>
	internal static unsafe void AssignStringChecked (Native.ListAllocator* allocator, DjString* _Ptr, DjString* source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			if (_Ptr != null) {
				ConstructNativeString (_Ptr, source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				delete (original, _Ptr);
			}
		}
	}

	/// <summary>
	/// A third entry point with the AssignAnalyzerGuarded behaviour, using a raw pointer copy.
	/// </summary>
	internal static unsafe void AssignAnalyzerChecked (Native.HandleAllocator* allocator, IAnalyzer** _Ptr, IAnalyzer** source)
	{
		var original = _Ptr;
		var constructed = false;

		try {
			if (_Ptr != null) {
				*((long*) _Ptr) = *((long*) source);
			}

			constructed = true;
		} finally {
			if (!constructed) {
				delete (original, _Ptr);
			}
		}
	}

	internal static unsafe void ResetCartridgeReportedStatus (PrinterInterface.IInkSystemTypes.InkCartridgeUserReportedStatus* status)
	{
	}

	internal static unsafe void ResetInkGroupReportedStatus (PrinterInterface.IInkSystemTypes.InkGroupUserReportedStatus* status)
	{
	}

	/// <summary>
	/// All teardown for the slot-group vector goes through TidySlotGroupVector; this method adds no
	/// work of its own.
	/// </summary>
	internal static unsafe void DisposeSlotGroupVector (Native.SlotGroupVector* vector)
	{
		TidySlotGroupVector (vector);
	}

	/// <summary>
	/// Starts the iterator at the address held in the vector's first word by copying those 8 bytes.
	/// It returns the iterator for chaining.
	/// </summary>
	internal static unsafe Native.SlotGroupIterator* AssignSlotGroupIterator (Native.SlotGroupVector* vector, Native.SlotGroupIterator* iterator)
	{
		*((long*) iterator) = *((long*) vector);

		return iterator;
	}

	/// <summary>
	/// Reinterprets the iterator's word as the address of the current ISlotGroup* element in the
	/// vector's pointer array.
	/// </summary>
	internal static unsafe IInkSystemStatus.ISlotGroup** ReadSlotGroupIteratorTarget (Native.SlotGroupIterator* iterator)
	{
		return (IInkSystemStatus.ISlotGroup**) *((long*) iterator);
	}

	/// <summary>
	/// Moves forward one element. Each element is an 8-byte pointer, so 0x1000 becomes 0x1008. No
	/// bound check is made, so stepping past the last element is not detected here.
	/// </summary>
	internal static unsafe Native.SlotGroupIterator* AdvanceSlotGroupIterator (Native.SlotGroupIterator* iterator)
	{
		*((long*) iterator) += 8;

		return iterator;
	}

	/// <summary>
	/// U1 marshalling returns the bool as a single byte to native callers.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsSlotGroupCursorDifferent (Native.SlotGroupCursor* cursor, Native.SlotGroupCursor* _Right)
	{
		// Compares the raw address words. The result is true when the cursors point at different
		// elements: 0x1000 against 0x1008 gives true, and two equal words give false.
		var current = *((long*) cursor);
		var equal = (current == *((long*) _Right)) ? 1 : 0;
		byte different = (byte) ((byte) equal == 0 ? 1 : 0);

		return different != 0 ? true : false;
	}

	/// <summary>
	/// Slot-vector teardown is left entirely to TidySlotVector.
	/// </summary>
	internal static unsafe void DisposeSlotVector (Native.SlotVector* vector)
	{
		TidySlotVector (vector);
	}

	/// <summary>
	/// Same as AssignSlotGroupIterator for ISlot vectors: the iterator takes the vector's first
	/// word.
	/// </summary>
	internal static unsafe Native.SlotIterator* AssignSlotIterator (Native.SlotVector* vector, Native.SlotIterator* iterator)
	{
		*((long*) iterator) = *((long*) vector);

		return iterator;
	}

	/// <summary>
	/// Returns the iterator's word as the address of the current ISlot* element.
	/// </summary>
	internal static unsafe IInkSystemStatus.ISlot** ReadSlotIteratorTarget (Native.SlotIterator* iterator)
	{
		return (IInkSystemStatus.ISlot**) *((long*) iterator);
	}

	/// <summary>
	/// Advances by one 8-byte pointer slot, with no check against the vector's end.
	/// </summary>
	internal static unsafe Native.SlotIterator* AdvanceSlotIterator (Native.SlotIterator* iterator)
	{
		*((long*) iterator) += 8;

		return iterator;
	}

	/// <summary>
	/// Inequality for slot cursors, returned as one byte. It is true exactly when the two stored
	/// addresses differ.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsSlotCursorDifferent (Native.SlotCursor* cursor, Native.SlotCursor* _Right)
	{
		var current = *((long*) cursor);
		var equal = (current == *((long*) _Right)) ? 1 : 0;
		byte different = (byte) ((byte) equal == 0 ? 1 : 0);

		return different != 0 ? true : false;
	}

	internal static unsafe Native.SlotGroupBufferAllocator* PassSlotGroupBufferAllocator (Native.SlotGroupBufferAllocator* allocator)

	{
		return allocator;
	}

	/// <summary>
	/// Points the iterator at _Parg by storing that address. _Pvector is not recorded, so the
	/// iterator keeps no link to its container.
	/// </summary>
	internal static unsafe Native.SlotGroupIterator* InitSlotGroupIterator (Native.SlotGroupIterator* iterator, IInkSystemStatus.ISlotGroup** _Parg, Native._Container_base0* _Pvector)
	{
		*((long*) iterator) = (long) _Parg;

		return iterator;
	}

	/// <summary>
	/// Reads the cursor's word back as an ISlotGroup** element address.
	/// </summary>
	internal static unsafe IInkSystemStatus.ISlotGroup** ReadSlotGroupCursor (Native.SlotGroupCursor* cursor)
	{
		return (IInkSystemStatus.ISlotGroup**) *((long*) cursor);
	}

	/// <summary>
	/// Steps the cursor one 8-byte element forward. For example, a cursor at 0x2000 moves to
	/// 0x2008.
	/// </summary>
	internal static unsafe Native.SlotGroupCursor* AdvanceSlotGroupCursor (Native.SlotGroupCursor* cursor)
	{
		*((long*) cursor) += 8;

		return cursor;
	}

	/// <summary>
	/// Equality counterpart of IsSlotGroupCursorDifferent: it is true when both words hold the same
	/// address, again returned as one byte.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsSlotGroupCursorEqual (Native.SlotGroupCursor* cursor, Native.SlotGroupCursor* _Right)
	{
		var current = *((long*) cursor);
		var equal = (current == *((long*) _Right)) ? 1 : 0;

		return equal != 0 ? true : false;
	}

	internal static unsafe void ResetSlotRange (Native.SlotVector* vector, IInkSystemStatus.ISlot** _First, IInkSystemStatus.ISlot** _Last)

	{
	}

	internal static unsafe Native.SlotCursorAllocator* PassSlotCursorAllocator (Native.SlotCursorAllocator* allocator)

	{
		return allocator;
	}

	/// <summary>
	/// Stores _Parg as the slot iterator's position; the container argument is not kept.
	/// </summary>
	internal static unsafe Native.SlotIterator* InitSlotIterator (Native.SlotIterator* iterator, IInkSystemStatus.ISlot** _Parg, Native._Container_base0* _Pvector)
	{
		*((long*) iterator) = (long) _Parg;

		return iterator;
	}

	/// <summary>
	/// Reads the cursor's word as an ISlot** element address.
	/// </summary>
	internal static unsafe IInkSystemStatus.ISlot** ReadSlotCursor (Native.SlotCursor* cursor)
	{
		return (IInkSystemStatus.ISlot**) *((long*) cursor);
	}

	/// <summary>
	/// Moves to the next ISlot* pointer, 8 bytes further.
	/// </summary>
	internal static unsafe Native.SlotCursor* AdvanceSlotCursor (Native.SlotCursor* cursor)
	{
		*((long*) cursor) += 8;

		return cursor;
	}

	/// <summary>
	/// True when both slot cursors hold the same address word.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsSlotCursorEqual (Native.SlotCursor* cursor, Native.SlotCursor* _Right)
	{
		var current = *((long*) cursor);
		var equal = (current == *((long*) _Right)) ? 1 : 0;

		return equal != 0 ? true : false;
	}

	internal static unsafe void ResetSlotGroupRange (Native.SlotGroupVector* vector, IInkSystemStatus.ISlotGroup** _First, IInkSystemStatus.ISlotGroup** _Last)

	{
	}

	/// <summary>
	/// Returns the allocator argument; source is not consulted.
	/// </summary>
	internal static unsafe Native.SlotGroupAllocator* PassSlotGroupAllocator (Native.SlotGroupAllocatorSource* source, Native.SlotGroupAllocator* allocator)

	{
		return allocator;
	}

	/// <summary>
	/// Releases the buffer by passing only _Ptr to delete. _Count is not forwarded, so the element
	/// count has no effect on the release.
	/// </summary>
	internal static unsafe void FreeSlotGroupBuffer (Native.SlotGroupAllocator* allocator, IInkSystemStatus.ISlotGroup** _Ptr, ulong _Count)

	{
		delete (_Ptr);
	}

	/// <summary>
	/// Sets the cursor to _Parg in the same way InitSlotGroupIterator does.
	/// </summary>
	internal static unsafe Native.SlotGroupCursor* InitSlotGroupCursor (Native.SlotGroupCursor* cursor, IInkSystemStatus.ISlotGroup** _Parg, Native._Container_base0* _Pvector)
	{
		*((long*) cursor) = (long) _Parg;

		return cursor;
	}

	internal static unsafe void ResetSlotGroupCursor (Native.SlotGroupCursor* cursor, Native.SlotGroupCursor* other)

	{
	}

	/// <summary>
	/// Returns the given slot buffer allocator unchanged.
	/// </summary>
	internal static unsafe Native.SlotBufferAllocator* PassSlotBufferAllocator (Native.SlotAllocatorSource* source, Native.SlotBufferAllocator* allocator)

	{
		return allocator;
	}

	/// <summary>
	/// Hands the slot buffer to delete using the pointer alone.
	/// </summary>
	internal static unsafe void FreeSlotBuffer (Native.SlotBufferAllocator* allocator, IInkSystemStatus.ISlot** _Ptr, ulong _Count)

	{
		delete (_Ptr);
	}

	/// <summary>
	/// Stores _Parg as the cursor position, with no link to the vector.
	/// </summary>
	internal static unsafe Native.SlotCursor* InitSlotCursor (Native.SlotCursor* cursor, IInkSystemStatus.ISlot** _Parg, Native._Container_base0* _Pvector)
	{
		*((long*) cursor) = (long) _Parg;

		return cursor;
	}

	internal static unsafe void ResetSlotCursor (Native.SlotCursor* cursor, Native.SlotCursor* other)

	{
	}

	/// <summary>
	/// Releases a slot-group cursor buffer through delete. The count argument is not passed on.
	/// </summary>
	internal static unsafe void FreeSlotGroupCursorBuffer (Native.SlotGroupBufferAllocator* allocator, IInkSystemStatus.ISlotGroup** _Ptr, ulong count)

	{
		delete (_Ptr);
	}

	internal static unsafe Native.SlotGroupAllocator* PassSlotGroupBufferAllocatorAlt (Native.SlotGroupAllocator* allocator)

	{
		return allocator;
	}

	/// <summary>
	/// Releases a slot cursor buffer through delete with the pointer only.
	/// </summary>
	internal static unsafe void FreeSlotCursorBuffer (Native.SlotCursorAllocator* allocator, IInkSystemStatus.ISlot** _Ptr, ulong count)

	{
		delete (_Ptr);
	}

	internal static unsafe Native.SlotBufferAllocator* PassSlotBufferAllocatorAlt (Native.SlotBufferAllocator* allocator)

	{
		return allocator;
	}

	internal static unsafe void DestroySlotRange (IInkSystemStatus.ISlot** _First, IInkSystemStatus.ISlot** _Last, Native.SlotBufferAllocator* _Al)

	{
	}

	internal static unsafe void DestroySlotGroupRange (IInkSystemStatus.ISlotGroup** _First, IInkSystemStatus.ISlotGroup** _Last,
	                                 Native.SlotGroupAllocator* _Al)

	{
	}

	/// <summary>
	/// Returns a freshly constructed tag. first and last are not read, so only their pointer types
	/// select this overload.
	/// </summary>
	internal static unsafe Native._Scalar_ptr_iterator_tag GetSlotPointerIteratorTag (IInkSystemStatus.ISlot** first, IInkSystemStatus.ISlot** last)

	{
		Native._Scalar_ptr_iterator_tag tag = new Native._Scalar_ptr_iterator_tag ();

		return tag;
	}

	internal static unsafe void DestroySlotRangeWithTag (IInkSystemStatus.ISlot** _First, IInkSystemStatus.ISlot** _Last, Native.SlotBufferAllocator* _Al,
	                                 Native._Scalar_ptr_iterator_tag tag)

	{
	}

	/// <summary>
	/// Same as GetSlotPointerIteratorTag, for ISlotGroup pointer ranges.
	/// </summary>
	internal static unsafe Native._Scalar_ptr_iterator_tag GetSlotGroupPointerIteratorTag (IInkSystemStatus.ISlotGroup** first,
	                                                         IInkSystemStatus.ISlotGroup** last)

	{
		Native._Scalar_ptr_iterator_tag tag = new Native._Scalar_ptr_iterator_tag ();

		return tag;
	}

	internal static unsafe void DestroySlotGroupRangeWithTag (IInkSystemStatus.ISlotGroup** _First, IInkSystemStatus.ISlotGroup** _Last,
	                                 Native.SlotGroupAllocator* _Al, Native._Scalar_ptr_iterator_tag tag)

	{
	}

	/// <summary>
	/// Maps the ticket's job source to the interop enum one-to-one for ten named sources. Any other
	/// value is logged under the ASSERT category and fails a Trace assertion. If execution
	/// continues after that, Application is returned.
	/// </summary>
	internal static IXVEVO.Interop.JobSourceMN MappingJobSource (JobTicket.ITicketSettings.JobSource.type jobSourceUM)
	{
		// Application serves both as the APPLICATION result and as the fallback, so the method
		// always returns a defined member.
		IXVEVO.Interop.JobSourceMN returnValue = IXVEVO.Interop.JobSourceMN.Application;

		switch (jobSourceUM) {
			case JobTicket.ITicketSettings.JobSource.type.USER_WEB:
				returnValue = IXVEVO.Interop.JobSourceMN.UserWeb;

				break;
			case JobTicket.ITicketSettings.JobSource.type.USER_IO:
				returnValue = IXVEVO.Interop.JobSourceMN.UserIo;

				break;
			case JobTicket.ITicketSettings.JobSource.type.SCANNER:
				returnValue = IXVEVO.Interop.JobSourceMN.Scanner;

				break;
			case JobTicket.ITicketSettings.JobSource.type.INTERNAL:
				returnValue = IXVEVO.Interop.JobSourceMN.Internal;

				break;
			case JobTicket.ITicketSettings.JobSource.type.SCANNER_BUILT_IN:
				returnValue = IXVEVO.Interop.JobSourceMN.ScannerBuiltIn;

				break;
			case JobTicket.ITicketSettings.JobSource.type.CLOUD:
				returnValue = IXVEVO.Interop.JobSourceMN.Cloud;

				break;
			case JobTicket.ITicketSettings.JobSource.type.IPP:
				returnValue = IXVEVO.Interop.JobSourceMN.Ipp;

				break;
			case JobTicket.ITicketSettings.JobSource.type.USB:
				returnValue = IXVEVO.Interop.JobSourceMN.Usb;

				break;
			case JobTicket.ITicketSettings.JobSource.type.MAIL:
				returnValue = IXVEVO.Interop.JobSourceMN.Mail;

				break;
			case JobTicket.ITicketSettings.JobSource.type.APPLICATION:
				returnValue = IXVEVO.Interop.JobSourceMN.Application;

				break;
			default:
				var fileName = string.Concat ("Job" + "Processing", ".cpp");

				string category = "ASSERT";

				var message = "ERROR: ASSERTION FAILED in file " + fileName + ". Undefined Value for JobSourceUM setting";

				// The log call comes before the assertion, so the message is recorded even if the
				// assertion does not return.
				IXVEVO.Interop.Logger.Log (category, message);
				// This call exists only because TRACE is defined at the top; without that define
				// it is removed and only the log line remains.
				System.Diagnostics.Trace.Assert (false, message);
				break;
		}

		return returnValue;
	}

	/// <summary>
	/// Inverse of the mapping above, covering the same ten sources in the other direction. Unlisted
	/// interop values are logged, asserted, and fall back to APPLICATION.
	/// </summary>
	internal static JobTicket.ITicketSettings.JobSource.type MappingJobSource (
		IXVEVO.Interop.JobSourceMN jobSourceMN)
	{
		JobTicket.ITicketSettings.JobSource.type returnValue = JobTicket.ITicketSettings.JobSource.type.APPLICATION;

		switch (jobSourceMN) {
			case IXVEVO.Interop.JobSourceMN.UserWeb:
				returnValue = JobTicket.ITicketSettings.JobSource.type.USER_WEB;

				break;
			case IXVEVO.Interop.JobSourceMN.UserIo:
				returnValue = JobTicket.ITicketSettings.JobSource.type.USER_IO;

				break;
			case IXVEVO.Interop.JobSourceMN.Scanner:
				returnValue = JobTicket.ITicketSettings.JobSource.type.SCANNER;

				break;
			case IXVEVO.Interop.JobSourceMN.Internal:
				returnValue = JobTicket.ITicketSettings.JobSource.type.INTERNAL;

				break;
			case IXVEVO.Interop.JobSourceMN.ScannerBuiltIn:
				returnValue = JobTicket.ITicketSettings.JobSource.type.SCANNER_BUILT_IN;

				break;
			case IXVEVO.Interop.JobSourceMN.Cloud:
				returnValue = JobTicket.ITicketSettings.JobSource.type.CLOUD;

				break;
			case IXVEVO.Interop.JobSourceMN.Ipp:
				returnValue = JobTicket.ITicketSettings.JobSource.type.IPP;

				break;
			case IXVEVO.Interop.JobSourceMN.Usb:
				returnValue = JobTicket.ITicketSettings.JobSource.type.USB;

				break;
			case IXVEVO.Interop.JobSourceMN.Mail:
				returnValue = JobTicket.ITicketSettings.JobSource.type.MAIL;

				break;
			case IXVEVO.Interop.JobSourceMN.Application:
				returnValue = JobTicket.ITicketSettings.JobSource.type.APPLICATION;

				break;
			default:
				var fileName = string.Concat ("Job" + "Processing", ".cpp");

				string category = "ASSERT";

				var message = "ERROR: ASSERTION FAILED in file " + fileName + ". Undefined Value for JobSourceMN setting";

				IXVEVO.Interop.Logger.Log (category, message);
				System.Diagnostics.Trace.Assert (false, message);
				break;
		}

		return returnValue;
	}

	internal static unsafe void NotifyJobPhaseChanged (IXVEVO.Interop.JobCallbackII* callback, JobTicket.IJobTicket* jobTicket,
	                                 JobManager.JobPhase phase, JobManager.JobPhaseEvent @event,
	                                 JobManager.JobResult result)
	{
	}

	/// <summary>
	/// The engine's one job manager; every call returns the same pointer.
	/// </summary>
	internal static unsafe JobManager.IJobManager* GetJobManagerInstance ()
	{
		return JobManager.IJobManager.GetInstance ();
	}

	/// <summary>
	/// Switches on the value plus one, so case 0 matches an underlying value of -1 and case 13
	/// matches 12. For example, a result whose integer value is 1 becomes case 2 and yields
	/// FileNotFound.
	/// </summary>
	internal static IXVEVO.Interop.JobResult GetJobResult (JobManager.JobResult result)
	{
		// NotStarted is both the case-0 result and the value returned after a failed assertion.
		IXVEVO.Interop.JobResult rValue = IXVEVO.Interop.JobResult.NotStarted;

		switch ((int) result + 1) {
			case 0:
				rValue = IXVEVO.Interop.JobResult.NotStarted;

				break;
			case 1:
				rValue = IXVEVO.Interop.JobResult.Success;

				break;
			case 2:
				rValue = IXVEVO.Interop.JobResult.FileNotFound;

				break;
			case 3:
				rValue = IXVEVO.Interop.JobResult.FileNoReadAccess;

				break;
			case 4:
				rValue = IXVEVO.Interop.JobResult.FileFormatUnknown;

				break;
			case 5:
				rValue = IXVEVO.Interop.JobResult.FileNoTempDir;

				break;
			case 6:
				rValue = IXVEVO.Interop.JobResult.OutOfMemory;

				break;
			case 7:
				rValue = IXVEVO.Interop.JobResult.Unauthorized;

				break;
			case 8:
				rValue = IXVEVO.Interop.JobResult.PDLError;

				break;
			case 9:
				rValue = IXVEVO.Interop.JobResult.JDFError;

				break;
			case 10:
				rValue = IXVEVO.Interop.JobResult.PrinterError;

				break;
			case 11:
				rValue = IXVEVO.Interop.JobResult.Canceled;

				break;
			case 12:
				rValue = IXVEVO.Interop.JobResult.Failed;

				break;
			case 13:
				rValue = IXVEVO.Interop.JobResult.Deleted;

				break;
			// Underlying values below -1 or above 12 arrive here.
			default:
				var message = "ERROR: ASSERTION FAILED in file \"JobProcessing.cpp\". Undefined Value of result of job complete";

				IXVEVO.Interop.Logger.Log ("ASSERT", message);
				System.Diagnostics.Trace.Assert (false, message);
				break;
		}

		return rValue;
	}

	/// <summary>
	/// Maps ten hold reasons by name. LAST_REASON and any other unlisted value take the default
	/// branch and return HoldLastReason after logging and asserting.
	/// </summary>
	internal static IXVEVO.Interop.HoldReason GetHoldReasonStatus (JobManager.HoldReason printingHoldReason)
	{
		// HoldLastReason is returned only when no case matched.
		IXVEVO.Interop.HoldReason rValue = IXVEVO.Interop.HoldReason.HoldLastReason;

		switch (printingHoldReason) {
			case JobManager.HoldReason.NONE:
				rValue = IXVEVO.Interop.HoldReason.HoldNone;

				break;
			case JobManager.HoldReason.PREVIEW:
				rValue = IXVEVO.Interop.HoldReason.HoldPreview;

				break;
			case JobManager.HoldReason.ACCOUNTING:
				rValue = IXVEVO.Interop.HoldReason.HoldAccounting;

				break;
			case JobManager.HoldReason.CONFLICT:
				rValue = IXVEVO.Interop.HoldReason.HoldConflict;

				break;
			case JobManager.HoldReason.ATTENDED_MODE:
				rValue = IXVEVO.Interop.HoldReason.HoldAttendedMode;

				break;
			case JobManager.HoldReason.STACKER_OPEN:
				rValue = IXVEVO.Interop.HoldReason.HoldStackerOpen;

				break;
			case JobManager.HoldReason.RECOVERED_FROM_DISK:
				rValue = IXVEVO.Interop.HoldReason.HoldRecoveredFromDisk;

				break;
			case JobManager.HoldReason.PRIVACY:
				rValue = IXVEVO.Interop.HoldReason.HoldPrivacy;

				break;
			case JobManager.HoldReason.USER:
				rValue = IXVEVO.Interop.HoldReason.HoldUser;

				break;
			case JobManager.HoldReason.MANUAL_RELEASE:
				rValue = IXVEVO.Interop.HoldReason.HoldManualRelease;

				break;
			default:
				var message = "ERROR: ASSERTION FAILED in file \"JobProcessing.cpp\". Undefined Value of result of hold reason";

				IXVEVO.Interop.Logger.Log ("ASSERT", message);
				System.Diagnostics.Trace.Assert (false, message);
				break;
		}

		return rValue;
	}

	/// <summary>
	/// Reverse of GetHoldReasonStatus for the same ten reasons. HoldLastReason has no case, so it
	/// goes through the assert path and comes back as LAST_REASON.
	/// </summary>
	internal static JobManager.HoldReason MapHoldReason (IXVEVO.Interop.HoldReason holdReason)
	{
		JobManager.HoldReason rValue = JobManager.HoldReason.LAST_REASON;

		switch (holdReason) {
			case IXVEVO.Interop.HoldReason.HoldNone:
				rValue = JobManager.HoldReason.NONE;

				break;
			case IXVEVO.Interop.HoldReason.HoldPreview:
				rValue = JobManager.HoldReason.PREVIEW;

				break;
			case IXVEVO.Interop.HoldReason.HoldAccounting:
				rValue = JobManager.HoldReason.ACCOUNTING;

				break;
			case IXVEVO.Interop.HoldReason.HoldConflict:
				rValue = JobManager.HoldReason.CONFLICT;

				break;
			case IXVEVO.Interop.HoldReason.HoldAttendedMode:
				rValue = JobManager.HoldReason.ATTENDED_MODE;

				break;
			case IXVEVO.Interop.HoldReason.HoldStackerOpen:
				rValue = JobManager.HoldReason.STACKER_OPEN;

				break;
			case IXVEVO.Interop.HoldReason.HoldRecoveredFromDisk:
				rValue = JobManager.HoldReason.RECOVERED_FROM_DISK;

				break;
			case IXVEVO.Interop.HoldReason.HoldPrivacy:
				rValue = JobManager.HoldReason.PRIVACY;

				break;
			case IXVEVO.Interop.HoldReason.HoldUser:
				rValue = JobManager.HoldReason.USER;

				break;
			case IXVEVO.Interop.HoldReason.HoldManualRelease:
				rValue = JobManager.HoldReason.MANUAL_RELEASE;

				break;
			default:
				var message =
					"ERROR: ASSERTION FAILED in file \"JobProcessing.cpp\". Undefined Value of result of hold reasons when mapping to UM object.";

				IXVEVO.Interop.Logger.Log ("ASSERT", message);
				System.Diagnostics.Trace.Assert (false, message);
				break;
		}

		return rValue;
	}

	/// <summary>
	/// Maps fourteen job states by name. LAST_STATE and any other unlisted state are logged and
	/// asserted, and then return NotStarted.
	/// </summary>
	internal static IXVEVO.Interop.JobStatus GetJobStatus (JobManager.JobStates status)
	{
		IXVEVO.Interop.JobStatus rValue = IXVEVO.Interop.JobStatus.NotStarted;

		switch (status) {
			case JobManager.JobStates.WAITING_FOR_DISK:
				rValue = IXVEVO.Interop.JobStatus.WaitingForDisk;

				break;
			case JobManager.JobStates.WAITING_TO_RENDER:
				rValue = IXVEVO.Interop.JobStatus.WaitingToRender;

				break;
			case JobManager.JobStates.RENDERING:
				rValue = IXVEVO.Interop.JobStatus.Rendering;

				break;
			case JobManager.JobStates.WAITING_TO_PRINT:
				rValue = IXVEVO.Interop.JobStatus.WaitingToPrint;

				break;
			case JobManager.JobStates.ABOUT_TO_PRINT:
				rValue = IXVEVO.Interop.JobStatus.AboutToPrint;

				break;
			case JobManager.JobStates.PRINTING:
				rValue = IXVEVO.Interop.JobStatus.Printing;

				break;
			case JobManager.JobStates.PRINTED:
				rValue = IXVEVO.Interop.JobStatus.Printed;

				break;
			case JobManager.JobStates.PAUSED:
				rValue = IXVEVO.Interop.JobStatus.Paused;

				break;
			case JobManager.JobStates.CANCELING:
				rValue = IXVEVO.Interop.JobStatus.Canceling;

				break;
			case JobManager.JobStates.CANCELED:
				rValue = IXVEVO.Interop.JobStatus.Canceled;

				break;
			case JobManager.JobStates.ON_HOLD:
				rValue = IXVEVO.Interop.JobStatus.OnHold;

				break;
			case JobManager.JobStates.FAILED:
				rValue = IXVEVO.Interop.JobStatus.Failed;

				break;
			case JobManager.JobStates.SERVICING:
				rValue = IXVEVO.Interop.JobStatus.Servicing;

				break;
			case JobManager.JobStates.WAITING_TO_CONNECT:
				rValue = IXVEVO.Interop.JobStatus.WaitingToConnect;

				break;
			default:
				var message = "ERROR: ASSERTION FAILED in file \"JobProcessing.cpp\". Undefined Value of result of job status";

				IXVEVO.Interop.Logger.Log ("ASSERT", message);
				System.Diagnostics.Trace.Assert (false, message);
				break;
		}

		return rValue;
	}

	/// <summary>
	/// Reverse of GetJobStatus for the same fourteen states. Any other value, NotStarted included,
	/// has no case here, so it logs, asserts and returns LAST_STATE.
	/// </summary>
	internal static JobManager.JobStates MapJobStatus (IXVEVO.Interop.JobStatus status)
	{
		JobManager.JobStates rValue = JobManager.JobStates.LAST_STATE;

		switch (status) {
			case IXVEVO.Interop.JobStatus.WaitingForDisk:
				rValue = JobManager.JobStates.WAITING_FOR_DISK;

				break;
			case IXVEVO.Interop.JobStatus.WaitingToRender:
				rValue = JobManager.JobStates.WAITING_TO_RENDER;

				break;
			case IXVEVO.Interop.JobStatus.Rendering:
				rValue = JobManager.JobStates.RENDERING;

				break;
			case IXVEVO.Interop.JobStatus.WaitingToPrint:
				rValue = JobManager.JobStates.WAITING_TO_PRINT;

				break;
			case IXVEVO.Interop.JobStatus.AboutToPrint:
				rValue = JobManager.JobStates.ABOUT_TO_PRINT;

				break;
			case IXVEVO.Interop.JobStatus.Printing:
				rValue = JobManager.JobStates.PRINTING;

				break;
			case IXVEVO.Interop.JobStatus.Printed:
				rValue = JobManager.JobStates.PRINTED;

				break;
			case IXVEVO.Interop.JobStatus.Paused:
				rValue = JobManager.JobStates.PAUSED;

				break;
			case IXVEVO.Interop.JobStatus.Canceling:
				rValue = JobManager.JobStates.CANCELING;

				break;
			case IXVEVO.Interop.JobStatus.Canceled:
				rValue = JobManager.JobStates.CANCELED;

				break;
			case IXVEVO.Interop.JobStatus.OnHold:
				rValue = JobManager.JobStates.ON_HOLD;
				break;
			case IXVEVO.Interop.JobStatus.Failed:
				rValue = JobManager.JobStates.FAILED;

				break;
			case IXVEVO.Interop.JobStatus.Servicing:
				rValue = JobManager.JobStates.SERVICING;

				break;
			case IXVEVO.Interop.JobStatus.WaitingToConnect:
				rValue = JobManager.JobStates.WAITING_TO_CONNECT;

				break;
			default:
				var message =
					"ERROR: ASSERTION FAILED in file \"JobProcessing.cpp\". Undefined Value of result of job status when mapping to UM object.";

				IXVEVO.Interop.Logger.Log ("ASSERT", message);
				System.Diagnostics.Trace.Assert (false, message);
				break;
		}

		return rValue;
	}

	/// <summary>
	/// Uses the same plus-one shift as GetJobResult: case 0 matches an underlying value of -1 and
	/// case 20 matches 19. For example, a status with integer value 10 becomes case 11 and yields
	/// Printing.
	/// </summary>
	internal static IXVEVO.Interop.SurfaceStatus GetSurfaceStatus (JobTicket.SurfaceStatus status)
	{
		// NotStarted is the result for an underlying value of -1 and also the fallback after an
		// assertion.
		IXVEVO.Interop.SurfaceStatus returnValue = IXVEVO.Interop.SurfaceStatus.NotStarted;

		switch ((int) status + 1) {
			case 0:
				returnValue = IXVEVO.Interop.SurfaceStatus.NotStarted;

				break;
			case 1:
				returnValue = IXVEVO.Interop.SurfaceStatus.Success;

				break;
			case 2:
				returnValue = IXVEVO.Interop.SurfaceStatus.Failed;

				break;
			case 3:
				returnValue = IXVEVO.Interop.SurfaceStatus.Canceled;

				break;
			case 4:
				returnValue = IXVEVO.Interop.SurfaceStatus.Ripping;

				break;
			case 5:
				returnValue = IXVEVO.Interop.SurfaceStatus.WaitingForDisk;

				break;
			case 6:
				returnValue = IXVEVO.Interop.SurfaceStatus.WaitingToPrint;

				break;
			case 7:
				returnValue = IXVEVO.Interop.SurfaceStatus.QueuedInEngine;

				break;
			case 8:
				returnValue = IXVEVO.Interop.SurfaceStatus.Saving;

				break;
			case 9:
				returnValue = IXVEVO.Interop.SurfaceStatus.Sending;

				break;
			case 10:
				returnValue = IXVEVO.Interop.SurfaceStatus.PreparingToPrint;

				break;
			case 11:
				returnValue = IXVEVO.Interop.SurfaceStatus.Printing;

				break;
			case 12:
				returnValue = IXVEVO.Interop.SurfaceStatus.Drying;

				break;
			case 13:
				returnValue = IXVEVO.Interop.SurfaceStatus.Finishing;

				break;
			case 14:
				returnValue = IXVEVO.Interop.SurfaceStatus.Folding;

				break;
			case 15:
				returnValue = IXVEVO.Interop.SurfaceStatus.Stacking;

				break;
			case 16:
				returnValue = IXVEVO.Interop.SurfaceStatus.Canceling;

				break;
			case 17:
				returnValue = IXVEVO.Interop.SurfaceStatus.HoldToRetrieve;

				break;
			case 18:
				returnValue = IXVEVO.Interop.SurfaceStatus.Paused;

				break;
			case 19:
				returnValue = IXVEVO.Interop.SurfaceStatus.Servicing;

				break;
			case 20:
				returnValue = IXVEVO.Interop.SurfaceStatus.WaitingToConnect;

				break;
			// Underlying values below -1 or above 19 reach this branch.
			default:
				var message = "ERROR: ASSERTION FAILED in file \"JobProcessing.cpp\". Undefined Value of surface status changed";

				IXVEVO.Interop.Logger.Log ("ASSERT", message);
				System.Diagnostics.Trace.Assert (false, message);
				break;
		}

		return returnValue;
	}
}
