/*
 * Declares the managed entry points this class uses to reach native code, along with a set of
 * static fields pinned at fixed addresses. EncodePointer and DecodePointer are bound by DllImport
 * to KERNEL32.dll. Every other extern is marked MethodImplOptions.Unmanaged and has no DllImport,
 * so its body is native code rather than IL. The declarations cover string and container helpers,
 * geometry values, job ticket and printer settings, stream buffers, the C++ exception and
 * process-exit routines, and a few Win32 and C library calls. Each call passes raw pointers, so
 * the struct layouts on both sides must agree exactly.
 */
using Native;
using CrtImplementationDetails;
using JobTicket;
using JobManager;
using PrinterInterface;
using Viewing;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System;

internal partial class NativeModule
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for its whole lifetime, so a pointer
	/// taken to it stays valid. The same attribute is on every field below for the same reason.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State CurrentProgressState;

	/// <summary>
	/// A C# bool takes one byte in the field's storage, so native code that reads this field
	/// through a pointer must read one byte, not a four-byte BOOL.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsProgressActive;

	/// <summary>
	/// A separate Progress.State slot from CurrentProgressState, PendingProgressState and
	/// FinalProgressState, so writing one leaves the other three unchanged.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State PreviousProgressState;

	[FixedAddressValueType]
	internal static Progress.State PendingProgressState;

	/// <summary>
	/// Signed 32-bit counter, so its largest value is 2,147,483,647. Incrementing past that wraps
	/// to a negative number in an unchecked context.
	/// </summary>
	[FixedAddressValueType]
	internal static int ProgressStepCount;

	/// <summary>
	/// Also signed 32-bit, the same width as ProgressStepCount, so the two can be compared without
	/// widening.
	/// </summary>
	[FixedAddressValueType]
	internal static int ProgressTotal;

	[FixedAddressValueType]
	internal static Progress.State FinalProgressState;

	/// <summary>
	/// Unsigned 64-bit, so it can never hold a negative value. Subtracting past zero in unchecked
	/// code wraps to a very large number instead.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Typed as a pointer to parameterless function pointers. Subtracting it from another pointer
	/// of this type counts elements, not bytes: two addresses 24 bytes apart in a 64-bit process
	/// differ by 3.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Has the same element type as __onexitbegin_app_domain, so pointer arithmetic between the two
	/// gives an element count.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Plain 32-bit integer with no enum type, so the compiler cannot check which bit values are
	/// meaningful.
	/// </summary>
	[FixedAddressValueType]
	internal static int NativeStateFlags;

	/// <summary>
	/// Untyped pointer, so every read through it needs a cast to the matching native type. A wrong
	/// cast is not caught at compile time.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* NativeStateHandle;

	/// <summary>
	/// Holds a Native.NilMarker, the same type hhk takes by value as its last argument.
	/// </summary>
	[FixedAddressValueType]
	internal static Native.NilMarker cat;

	/// <summary>
	/// Reverses EncodePointer within the current process. Decoding a value that was never encoded
	/// returns an unrelated pointer. The ReliabilityContract lets the call appear inside a
	/// constrained execution region.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* Ptr);

	/// <summary>
	/// Scrambles a pointer with a per-process secret, so the stored value cannot be used until
	/// DecodePointer restores it. Within one process, the same input encodes to the same output.
	/// </summary>
	[SecurityCritical]
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// Takes a single _Container_base0 pointer and returns nothing, so any effect is on the
	/// pointed-to object. SuppressUnmanagedCodeSecurity skips the code-access-security stack walk
	/// on each call.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kru(_Container_base0* p0);

	/// <summary>
	/// Takes two _Container_base0 pointers. Both have the same type, so swapping them still
	/// compiles.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void krv(_Container_base0* p0, _Container_base0* p1);

	/// <summary>
	/// Returns a LocaleId pointer, the same type as its first argument. The ulong is 64 bits wide.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern locale.LocaleId* krw(locale.LocaleId* p0, ulong p1);

	/// <summary>
	/// Returns void**, a pointer to untyped pointer slots, so the caller dereferences once and then
	/// casts to reach an element.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** krx(QListData* p0);

	/// <summary>
	/// Has exactly the same signature as krx. The compiler cannot tell a call to one from a call
	/// meant for the other.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** kry(QListData* p0);

	/// <summary>
	/// Takes two QString pointers and returns one. Both inputs share a type, so argument order is
	/// not checked.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern QString* krz(QString* p0, QString* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ksa(QString* p0);

	/// <summary>
	/// Reads a QMapNodeBase.Color from a node. ksc takes the same node type plus a Color.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern QMapNodeBase.Color ksb(QMapNodeBase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ksc(QMapNodeBase* p0, QMapNodeBase.Color p1);

	/// <summary>
	/// Both parameters are QMapNodeBase pointers, so swapping them compiles.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ksd(QMapNodeBase* p0, QMapNodeBase* p1);

	/// <summary>
	/// Takes no input and returns a QMapDataBase pointer. That is the type ksf, ksg and ksi take
	/// first.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern QMapDataBase* kse();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ksf(QMapDataBase* p0, QMapNodeBase* p1);

	/// <summary>
	/// The final bool is marshaled as U1, one byte like a C++ bool, instead of the four-byte
	/// default. Dropping that attribute would change the argument's size.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern QMapNodeBase* ksg(QMapDataBase* p0, int p1, int p2, QMapNodeBase* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	/// <summary>
	/// Takes no arguments and returns nothing, so it acts only through native-side state.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void ksh();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ksi(QMapDataBase* p0);

	/// <summary>
	/// Returns a QListData.Data pointer, the type that ksq takes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern QListData.Data* ksl(QListData* p0, int p1);

	/// <summary>
	/// sbyte* is how this file passes a narrow C char pointer. The same convention applies to kst,
	/// ksu, ksv and the stream helpers.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ksm(sbyte* p0);

	/// <summary>
	/// PreserveSig keeps the declared return type as written instead of treating it as an HRESULT.
	/// The method takes no input and returns an ILog interface pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ILog* ksn();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kso(QVariant* p0);

	/// <summary>
	/// Takes and returns QVariant pointers. Both inputs share a type, so argument order is not
	/// checked.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern QVariant* ksp(QVariant* p0, QVariant* p1);

	/// <summary>
	/// Accepts the QListData.Data pointer type that ksl returns.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ksq(QListData.Data* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern DjString* ksr(DjString* p0, DjString* p1);

	/// <summary>
	/// Single DjString pointer and no result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void kss(DjString* p0);

	/// <summary>
	/// Win32 conversion with parameters in this order: code page, flags, source bytes, source
	/// length, destination, destination capacity. Passing 0 as the capacity returns the number of
	/// UTF-16 units needed. A source length of -1 treats the input as null-terminated and counts
	/// the terminator.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	/// <summary>
	/// The seventh and eighth arguments are the default replacement character and a flag set when
	/// it was used. For UTF-8, code page 65001, both must be null or the call fails. A capacity of
	/// 0 returns the required byte count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	/// <summary>
	/// Narrow string pointer in, no result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kst(sbyte* p0);

	/// <summary>
	/// Takes an int and returns a narrow char pointer. ksv has exactly the same shape.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* ksu(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* ksv(int p0);

	/// <summary>
	/// The @ prefix is needed because new is a C# keyword; the native name is still new. The ulong
	/// is the requested byte count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* @new(ulong p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* ksw(ulong p0);

	/// <summary>
	/// Takes an object pointer and an int. The int is separate from the pointer, so any value the
	/// native side expects must be passed explicitly.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// Takes no input and returns an int byte count from the native side.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Takes one untyped pointer and returns an int result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Takes two untyped pointers and returns an int. Because both are void*, swapping them is not
	/// caught at compile time.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Its int result is a filter decision, and its four untyped parameters give no type checking
	/// between them.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Takes two native exception pointers and returns one.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern exception* ksx(exception* p0, exception* p1);

	/// <summary>
	/// Raises a native C++ exception and does not return normally. The _s__ThrowInfo argument
	/// describes the thrown object's type, which catch handlers match against.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Untyped pointer in, no result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ksy(void* p0);

	/// <summary>
	/// C library copy of p2 bytes from p1 into p0 that stays correct when the two ranges overlap.
	/// It returns p0.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

	/// <summary>
	/// Takes two untyped pointers with no size argument, so their layout is fixed by the native
	/// side.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// Two delete overloads follow: one with a single pointer, and one with an extra untyped
	/// pointer. Overload resolution picks between them by argument count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void delete(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void delete(void* p0, void* p1);

	/// <summary>
	/// Native exception pointer in, no result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ksz(exception* p0);

	/// <summary>
	/// C library search of the first p2 bytes at p0 for the byte value p1. It returns a pointer to
	/// the first match, or null when none is found. For example, searching "abc" for 'c' with
	/// length 3 returns p0 + 2.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memchr(void* p0, int p1, ulong p2);

	/// <summary>
	/// C library length of the vector (p0, p1). For example, (3, 4) gives 5. It avoids the
	/// intermediate overflow of squaring: (1e200, 1e200) gives about 1.414e200, not infinity.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double _hypot(double p0, double p1);

	/// <summary>
	/// Returns a Distance pointer, the same type as its first argument. It also takes a signed int
	/// and an unsigned int, so a negative value passed as the uint would wrap.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Distance* kta(Distance* p0, int p1, uint p2);

	/// <summary>
	/// DjString plus a narrow char pointer in, DjString pointer out.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern DjString* ktb(DjString* p0, sbyte* p1);

	/// <summary>
	/// The second argument and the result are both SizeTraits pointers.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern SizeTraits* ktc(DjString* p0, SizeTraits* p1);

	/// <summary>
	/// Takes a job ticket interface and a callback interface, and returns a coverage-processor
	/// interface pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IJobCoverageProcessor* ktd(IJobTicket* p0, IJobCoverageProcessor.ICallback* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MetricRectangle* hbi(MetricRectangle* p0);

	/// <summary>
	/// Single one-byte bool in, nothing out.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kte([MarshalAs(UnmanagedType.U1)] bool p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void ktf();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern MetricPosition2D* ktg(MetricPosition2D* p0, MetricPosition2D* p1);

	/// <summary>
	/// Shares its exact signature with ktk, so a call sent to the wrong one still compiles.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MetricDistance* kth(MetricPosition2D* p0, MetricDistance* p1);

	/// <summary>
	/// Single MetricPosition2D pointer, no result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void kti(MetricPosition2D* p0);

	/// <summary>
	/// Shares its exact signature with kts.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MetricPosition2D* ktj(MetricRectangle* p0, MetricPosition2D* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MetricDistance* ktk(MetricPosition2D* p0, MetricDistance* p1);

	/// <summary>
	/// Shares its exact signature with ktn.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern MetricDistance* ktl(MetricRectangle* p0, MetricDistance* p1);

	/// <summary>
	/// Single MetricDistance pointer, no result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ktm(MetricDistance* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MetricDistance* ktn(MetricRectangle* p0, MetricDistance* p1);

	/// <summary>
	/// Returns a plain double read from a MetricDistance.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern double kto(MetricDistance* p0);

	/// <summary>
	/// Single MetricRectangle pointer, no result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ktp(MetricRectangle* p0);

	/// <summary>
	/// Takes no input and returns an IAnalysisManager interface pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IAnalysisManager* ktq();

	/// <summary>
	/// Same signature as the two-DjString ksr overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern DjString* ktr(DjString* p0, DjString* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern DjString* ksr(DjString* p0);

	/// <summary>
	/// Takes a PairEntry, a FixedBlock10 and a narrow string. FixedBlock10 is also the type hdm
	/// takes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void getTokens(PairEntry* p0, FixedBlock10* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern DjString* ksr(DjString* p0, char* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern MetricPosition2D* kts(MetricRectangle* p0, MetricPosition2D* p1);

	/// <summary>
	/// Takes no input and returns the IAppConfig pointer type that ktu takes first.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern IAppConfig* ktt();

	/// <summary>
	/// Its bool result is one byte wide, as U1 marks.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ktu(IAppConfig* p0, PairEntry* p1, DjString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ktv();

	/// <summary>
	/// Takes a 64-bit unsigned value and returns djRipConfig.result_t.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern djRipConfig.result_t ktw(ulong p0);

	/// <summary>
	/// Ten parameters: two DjString pointers, two one-byte bools, then six more DjString pointers.
	/// All eight DjString positions share one type, so their order is not checked.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ktx(DjString* p0, DjString* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, DjString* p4, DjString* p5, DjString* p6, DjString* p7, DjString* p8, DjString* p9);

	/// <summary>
	/// Takes no input and returns a DjErrorManager pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern DjErrorManager* kty();

	/// <summary>
	/// Takes no input and returns an IDocumentGenerator interface pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern IDocumentGenerator* ktz();

	/// <summary>
	/// Takes a Volume and a double, and returns a Volume pointer. kub takes that type and returns
	/// an int.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Volume* kua(Volume* p0, double p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int kub(Volume* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MetricRectangle* hbi(MetricRectangle* p0, double p1, double p2, double p3, double p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern MetricDistance* kuc(MetricDistance* p0, double p1);

	/// <summary>
	/// Returns a one-byte bool read from a DjString.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool kud(DjString* p0);

	/// <summary>
	/// Takes a DjString and returns a MediaDestination.type enum value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ITicketSettings.MediaDestination.type kue(DjString* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kuf([MarshalAs(UnmanagedType.U1)] bool p0);

	/// <summary>
	/// Takes no input and returns an IJobManager interface pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IJobManager* kug();

	/// <summary>
	/// Takes a JobManagerConfig pointer and returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool kuh(IJobManager.JobManagerConfig* p0);

	/// <summary>
	/// Returns a SetResult.type value. Both arguments use the BooleanPlusDefault family that icx
	/// also takes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ITicketSettings.SetResult.type kui(ITicketSettings.BooleanPlusDefault* p0, ITicketSettings.BooleanPlusDefault.type* p1);

	/// <summary>
	/// Same first two parameter types as kui, plus a one-byte bool. It returns a BooleanPlusDefault
	/// pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ITicketSettings.BooleanPlusDefault* icx(ITicketSettings.BooleanPlusDefault* p0, ITicketSettings.BooleanPlusDefault.type* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Takes ContentOutputCS and returns a DjString pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern DjString* kuj(JobTicketPreferences.ContentOutputCS* p0);

	/// <summary>
	/// Single ColorPreference pointer, no result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void kuk(JobTicketPreferences.ColorPreference* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MetricPosition2D* ktg(MetricPosition2D* p0, double p1, double p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void kul();

	/// <summary>
	/// Takes no input and returns an ILayoutManager pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern LayoutManager_2_0.ILayoutManager* kum();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kun();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MetricDistance* kuc(MetricDistance* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kuo();

	/// <summary>
	/// Reads from an ios_base and returns a one-byte bool. kuq and kur read the same type and
	/// return int and long.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool kup(ios_base* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int kuq(ios_base* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern long kur(ios_base* p0);

	/// <summary>
	/// kur overload that adds a long, the same width as its result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long kur(ios_base* p0, long p1);

	/// <summary>
	/// Single StreamBuffer pointer, no result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kus(StreamBuffer* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kut(StreamHandle* p0);

	/// <summary>
	/// Takes a StreamHandle, an int and a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void kuu(StreamHandle* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Takes a StreamHandle and returns a StreamBuffer pointer, the type most helpers below take.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern StreamBuffer* kuv(StreamHandle* p0);

	/// <summary>
	/// Takes a StringHolder and a double, and returns a StringHolder pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern StringHolder* kuw(StringHolder* p0, double p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kux(StreamIterator* p0);

	/// <summary>
	/// kuy, kuz, kva, kvb, kvc, kvf and kvi all take a StreamBuffer pointer and return a char
	/// pointer. Any of the seven can replace another without a compile error.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* kuy(StreamBuffer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* kuz(StreamBuffer* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* kva(StreamBuffer* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* kvb(StreamBuffer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* kvc(StreamBuffer* p0);

	/// <summary>
	/// Shares its exact signature with kvg.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kvd(StreamBuffer* p0, int p1);

	/// <summary>
	/// Takes three narrow char pointers after the buffer. This is the same shape as the
	/// three-pointer kvh overload.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kve(StreamBuffer* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* kvf(StreamBuffer* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kvg(StreamBuffer* p0, int p1);

	/// <summary>
	/// kvh has two overloads, with two or three char pointers after the buffer. Overload resolution
	/// picks by argument count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kvh(StreamBuffer* p0, sbyte* p1, sbyte* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kvh(StreamBuffer* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* kvi(StreamBuffer* p0);

	/// <summary>
	/// Returns a single signed byte value, not a pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte kvj(StreamHandle* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern StreamHandle* kvk(StreamHandle* p0);

	/// <summary>
	/// Takes an iterator, a buffer and an int, and returns an iterator pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern StreamIterator* kvl(StreamIterator* p0, StreamBuffer* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern StreamBuffer* kvm(StreamBuffer* p0);

	/// <summary>
	/// Takes a StreamHandle and returns a StringHolder pointer. kvo and kvp take that type.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern StringHolder* kvn(StreamHandle* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void kvo(StringHolder* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern StringHolder* kvp(StringHolder* p0);

	/// <summary>
	/// The character is passed as sbyte, so a byte above 127 arrives negative: 0xE9, which is 233,
	/// becomes -23. The int result can carry values outside the sbyte range.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int kvq(StreamBuffer* p0, sbyte p1);

	/// <summary>
	/// Both the length argument and the result are signed 64-bit counts.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern long kvr(StreamBuffer* p0, sbyte* p1, long p2);

	/// <summary>
	/// Takes no input and returns a one-byte bool.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool kvs();

	/// <summary>
	/// ixt, ixn, ixl, ixh and ixe share the shape PairEntry, enum, PairEntry. Each uses a different
	/// IMediaSystemTypes enum, so passing the wrong enum fails to compile.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern PairEntry* ixt(PairEntry* p0, IMediaSystemTypes.FolderTitleBlockPosition.enum_name p1, PairEntry* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern PairEntry* ixn(PairEntry* p0, IMediaSystemTypes.OutbinId.enum_name p1, PairEntry* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern PairEntry* ixl(PairEntry* p0, IMediaSystemTypes.OutputId.enum_name p1, PairEntry* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern PairEntry* ixh(PairEntry* p0, IMediaSystemTypes.OutputDeviceType.enum_name p1, PairEntry* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern PairEntry* ixe(PairEntry* p0, IMediaSystemTypes.InputId.enum_name p1, PairEntry* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void kvt(Versatype* p0);

	/// <summary>
	/// Takes a Versatype and returns a one-byte bool. kvz reads the same type and returns a double.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool kvu(Versatype* p0);

	/// <summary>
	/// Same shape as the ix functions, but keyed by IPrinterInterface.ColorModel.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern PairEntry* kvv(PairEntry* p0, IPrinterInterface.ColorModel.enum_name p1, PairEntry* p2);

	/// <summary>
	/// Same shape, keyed by IPaperListTypes.QualitySelector.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern PairEntry* kvw(PairEntry* p0, IPaperListTypes.QualitySelector.enum_name p1, PairEntry* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool kvx(PairEntry* p0);

	/// <summary>
	/// Takes a PairEntry, a ulong, a printer pointer and eight one-byte bools. The bools differ
	/// only by position, so their order is not checked.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool kvy(PairEntry* p0, ulong p1, IPrinter.Printer* p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern double kvz(Versatype* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Versatype* kwa(Versatype* p0);

	/// <summary>
	/// Single one-byte bool, no result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void kwb([MarshalAs(UnmanagedType.U1)] bool p0);

	/// <summary>
	/// Takes no input and returns an IDocumentViewerManager pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IDocumentViewerManager* kwc();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kwd();

	/// <summary>
	/// The last argument is a tag struct passed by value. It selects this overload by type and
	/// carries no data the signature shows.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* guu(PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* p0, PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* p1, PrinterInterface.IConsumeTypes.InkCollectionConsume.ConsumptionRecord* p2, Native.lr* p3, Native._Nonscalar_ptr_iterator_tag p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void gkl(PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* p0, PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* p1);

	/// <summary>
	/// Takes a media consumption record and a uint count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void gva(PrinterInterface.IConsumeTypes.MediaCollectionConsume.ConsumptionRecord* p0, uint p1);

	/// <summary>
	/// Takes SizeTraits, a one-byte bool and a ulong. TidyPairEntry and ReleasePrinterEntry use the
	/// same bool-then-ulong tail.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void gwn(Native.SizeTraits* p0, [MarshalAs(UnmanagedType.U1)] bool p1, ulong p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void hae(Native.FixedBlock17* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void hcx(Native.NodeAllocatorAlt* p0, Native.NodeAllocatorAlt* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void hdk(Native.acq* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void hdm(Native.FixedBlock10* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void hfb(Native.ArraySizeSource* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void hfe(Native.afq* p0);

	/// <summary>
	/// Head pointer plus two signed 64-bit values, returning an element pointer. hgo, igh, iof,
	/// ioh, ioj and iom follow the same pattern with their own types.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.Entry32* hgk(Native.afy* p0, long p1, long p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.Entry56* hgo(Native.aga* p0, long p1, long p2);

	/// <summary>
	/// The trailing NilMarker is passed by value, with the same type as the cat field.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void hhk(Native.NodeAllocatorAlt* p0, Native.acb* p1, [MarshalAs(UnmanagedType.U1)] bool p2, uint* p3, Native.NilMarker p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ibp(Native.FixedBlock06* p0);

	/// <summary>
	/// Takes two Roll pointers of the same type, so their order is not checked.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ieo(LayoutManager_2_0.IRollSelector.Roll* p0, LayoutManager_2_0.IRollSelector.Roll* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void iet(LayoutManager_2_0.IRollSelector.Roll* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ifv(Native.NodeList* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.RollNode* igh(Native.NodeListHead* p0, long p1, long p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ijw(Native.AnfCursor* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ikh(Native.AngCursor* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ikq(Native.FixedBlock08* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ilk(Native.AncCount* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void imk(Native.AlsSize* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.AnrRecord* iof(Native.CursorHead* p0, long p1, long p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.AooBlock* ioh(Native.ListHead* p0, long p1, long p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.AosBlock* ioj(Native.MultiHead* p0, long p1, long p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.AojBlock* iom(Native.TreeHead* p0, long p1, long p2);

	/// <summary>
	/// Takes a narrow string and a PairEntry, and returns an int result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int ComparePairEntryText(Native.PairEntry* p0, sbyte* p1);

	/// <summary>
	/// Shares its exact signature with ReleasePrinterEntry, so the two can be swapped without a
	/// compile error.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void TidyPairEntry(Native.PairEntry* p0, [MarshalAs(UnmanagedType.U1)] bool p1, ulong p2);

	/// <summary>
	/// Takes a uint after the pointer. DeleteNodeHeader and DeleteNodePointer end with the same
	/// uint parameter.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void DestroySysFontAttrib(IAnalysisManager.SysFontAttrib* p0, uint p1);

	/// <summary>
	/// The uint pointer lets the native side read or write a count through it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.Node32* BuyNode32(Native.NodeRebindTarget* p0, uint* p1);

	/// <summary>
	/// Owner plus two AicPointer pointers of one type, so their order is not checked.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.AicPointer* BuyListNode(Native.ListNodeOwner* p0, Native.AicPointer* p1, Native.AicPointer* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Native.ListNodeAlt* BuyListNodeAlt(Native.ListNodeOwnerAlt* p0, Native.ListNodeAlt* p1, Native.ListNodeAlt* p2);

	/// <summary>
	/// Same signature as ktr and the two-DjString ksr overload.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ConstructNativeString(DjString* p0, DjString* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void TidySlotVector(Native.SlotVector* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void TidySlotGroupVector(Native.SlotGroupVector* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ReleaseCursorSourceNodes(Native.AhoHandle* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ReleaseCursorPairSourceNodes(Native.CursorPairSource* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ReleaseObjectHandleBase(Native.ObjectHandleBase* p0);

	/// <summary>
	/// Shares its exact signature with ReleaseTreeHead.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void DestroyTreeHead(Native.TreeMapHead* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ReleaseTreeHead(Native.TreeMapHead* p0);

	/// <summary>
	/// Shares its exact signature with ReleaseListIterator.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void DestroyListIterator(Native.ListIterator* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ReleaseListIterator(Native.ListIterator* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void DeleteNodeHeader(Native.NodeHeader* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void DeleteNodePointer(Native.NodePointer* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ReleasePrinterEntry(Native.PairEntry* p0, [MarshalAs(UnmanagedType.U1)] bool p1, ulong p2);

	/// <summary>
	/// Returns an untyped pointer, so the caller must cast it. InsertTreeEntry does the same for a
	/// TreeMap.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* InsertMapEntry(Native.MapTree* p0, Native.PairEntry* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* InsertTreeEntry(Native.TreeMap* p0, Native.PairEntry* p1);

	/// <summary>
	/// Each Free*Block takes its own FixedBlock type, so passing the wrong block type fails to
	/// compile.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void FreeJobBlock(Native.FixedBlock09* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void FreeSpoolBlock(Native.FixedBlock12* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void FreePrintBlock(Native.FixedBlock14* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void FreeQueueBlock(Native.FixedBlock13* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void FreeFormBlock(Native.FixedBlock15* p0);

	/// <summary>
	/// Win32 call whose argument must be the base address that MapViewOfFile returned. A nonzero
	/// int means success.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int UnmapViewOfFile(void* p0);

	/// <summary>
	/// Win32 call with parameters in this order: mapping handle, access, offset high, offset low,
	/// byte count. The two offset words form one 64-bit offset, so high 1 and low 0 mean 4 GiB. A
	/// byte count of 0 maps to the end of the mapping, and failure returns null.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* MapViewOfFile(void* p0, uint p1, uint p2, uint p3, ulong p4);

	/// <summary>
	/// char* here is a UTF-16 string. It is passed with a printer-agent callback, and the result is
	/// a one-byte bool.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool kwe(char* p0, WinspoolerAgent.IPrinterAgentCallback* p1);

	/// <summary>
	/// Same as kwe, plus a PrinterCapabilities pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool kwf(char* p0, WinspoolerAgent.IPrinterAgentCallback* p1, WinspoolerAgent.PrinterCapabilities* p2);

	/// <summary>
	/// Takes no input and returns an untyped pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// CRT routine that ends the process with the given runtime error code.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _amsg_exit(int p0);

	/// <summary>
	/// Sets the stack-protection cookie. It must run before any function that checks the cookie
	/// returns.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Win32 pause for the given number of milliseconds. Sleep(0) only gives up the rest of the
	/// current time slice.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// Runs CRT cleanup such as exit handlers without ending the process.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	/// <summary>
	/// Returns an int filter decision for the given exception record.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// C++ runtime routine that ends the program without returning.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();
}
