/*
 * Declares the native side of a mixed managed and native class. It has static fields pinned at
 * fixed addresses and extern methods with no managed bodies. Methods with DllImport bind to
 * exports of kernel32, vcruntime140, ucrtbase and msvcp140. Methods without it are called as
 * unmanaged code, with the signature kept exactly as written. Through these entries the class
 * reaches Win32 heaps, pointer encoding, C and C++ runtime memory and exception machinery, string
 * and stream objects, and allocator interfaces. Sizes and counts are 32-bit unsigned and arguments
 * are raw pointers, so each call must be given memory in the layout its parameter types describe.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	#region Fields
	
	/// <summary>
	/// FixedAddressValueType pins this static at one address for the life of the domain, so native
	/// code can hold a raw pointer to it across garbage collections; the same holds for every field
	/// below.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ProgressCurrent;
	
	/// <summary>
	/// An Int32 static starts at zero until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static Int32 ProgressStep;
	
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ProgressTotal;
	
	/// <summary>
	/// Like the other Int32 statics, this starts at zero until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static Int32 ProgressIndex;
	
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ProgressLast;
	
	/// <summary>
	/// A static Boolean starts false until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static Boolean IsReady;
	
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ProgressPending;
	
	/// <summary>
	/// The type is a pointer into an array of parameterless function pointers. This field and
	/// __onexitbegin_app_domain share that type and are named as the end and the beginning of one
	/// range.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	
	/// <summary>
	/// A raw untyped pointer, null until assigned. Nothing in this class ties it to StateSize, so
	/// any size relation between them is kept by the code that assigns them.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* StateBuffer;
	
	/// <summary>
	/// Starts at zero until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static Int32 StateSize;
	
	/// <summary>
	/// An unsigned count, zero until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static UInt32 __exit_list_size_app_domain;
	
	/// <summary>
	/// Same type as __onexitend_app_domain: a pointer into an array of parameterless function
	/// pointers, null until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;
	
	/// <summary>
	/// The serializer descriptors of the statistics records, the UpdateInfo and the FileInfo, as
	/// their registrations set them.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe eka.SerObjDescriptor* CommonStatDescriptor;
	
	/// <summary>
	/// Like the other descriptor pointers, this holds null until something assigns it, so readers
	/// must not dereference it before then.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe eka.SerObjDescriptor* ResultStatDescriptor;
	
	/// <summary>
	/// Null until assigned, like the descriptors around it.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe eka.SerObjDescriptor* RollbackStatDescriptor;
	
	/// <summary>
	/// Null until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe eka.SerObjDescriptor* FileInfoDescriptor;
	
	/// <summary>
	/// Null until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe eka.SerObjDescriptor* UpdateInfoDescriptor;
	
	#endregion
	#region Methods
	
	/// <summary>
	/// Reverses EncodePointer: decoding a value encoded in the same process gives back the original
	/// pointer. A value encoded in another process will not decode correctly. The
	/// ReliabilityContract states that the call succeeds without corrupting state, which lets it
	/// run inside constrained execution regions.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);
	
	/// <summary>
	/// Combines the pointer with a per-process secret, so a stored pointer is not usable as-is
	/// until DecodePointer turns it back. SuppressUnmanagedCodeSecurity skips the unmanaged-code
	/// permission stack walk on each call.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* _Ptr);
	
	/// <summary>
	/// The allocator interface comes first and a 32-bit element count second; the result is typed
	/// as signed bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte* AllocateSBytes(eka.abi_v1_allocator* p0, UInt32 p1);
	
	/// <summary>
	/// The same shape as AllocateSBytes but typed as unsigned bytes: allocator first, then count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Byte* AllocateBytes(eka.abi_v1_allocator* p0, UInt32 p1);
	
	/// <summary>
	/// Win32 HeapAlloc takes a heap handle, a flags word and a byte count. It returns null on
	/// failure unless the flags ask for exceptions. SetLastError makes the runtime save the error
	/// code for Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "HeapAlloc", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* HeapAlloc(void* p0, UInt32 p1, UInt32 p2);
	
	/// <summary>
	/// Returns 16-bit characters, which match wchar_t on Windows; the allocator comes first, then
	/// the count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Char* AllocateChars(eka.abi_v1_allocator* p0, UInt32 p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseBlock(void* p0, UInt32 p1);
	
	/// <summary>
	/// Releases the message string held by the exception data when that data owns it. Data produced
	/// by __std_exception_copy is released this way.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__std_exception_destroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);
	
	/// <summary>
	/// Copies the exception data in the first argument into the second. The copy holds its own
	/// message when the source owns one, so each can later be destroyed on its own.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__std_exception_copy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);
	
	/// <summary>
	/// Raises a C++ exception for the object at the first pointer, described by the throw info.
	/// Control does not return to the caller.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
	
	/// <summary>
	/// Copies the given number of bytes from the second pointer to the first and returns the
	/// destination. Unlike memcpy it is correct when the ranges overlap. The count is 32-bit, as
	/// size_t is in a 32-bit process.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, UInt32 p2);
	
	/// <summary>
	/// Takes an allocator, a block and a 32-bit count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeallocateBlock(eka.abi_v1_allocator* p0, void* p1, UInt32 p2);
	
	/// <summary>
	/// Takes one allocator interface pointer and returns another allocator interface pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe eka.abi_v1_allocator* CloneAllocator(eka.abi_v1_allocator* p0);
	
	/// <summary>
	/// Win32 HeapFree returns nonzero on success and zero on failure; the failure code is captured
	/// through SetLastError. The block must come from the same heap handle passed first.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "HeapFree", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int32 HeapFree(void* p0, UInt32 p1, void* p2);
	
	/// <summary>
	/// Returns the handle of the default process heap, the handle HeapAlloc and HeapFree need, or
	/// null on failure.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "GetProcessHeap", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* GetProcessHeap();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseAllocation(eka.abi_v1_allocator* p0, void* p1, UInt32 p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void @delete(void* p0, UInt32 p1);
	
	/// <summary>
	/// C mbrtowc converts at most the given number of bytes into one 16-bit character, carrying
	/// shift state in the _Mbstatet. It returns the bytes used, zero for a null character,
	/// (size_t)-2 for an incomplete sequence, or (size_t)-1 for an invalid one. For the single byte
	/// 'A' it stores 'A' and returns 1.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "mbrtowc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe UInt32 mbrtowc(Char* p0, SByte* p1, UInt32 p2, _Mbstatet* p3);
	
	/// <summary>
	/// Returns the readable name of a type. The name is cached in the type data, and its allocation
	/// is linked onto the node list so it can be released later.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__std_type_info_name", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte* __std_type_info_name(__std_type_info_data* p0, __type_info_node* p1);
	
	/// <summary>
	/// Bound through ucrtbase with the Cdecl convention; it takes one signed-byte string pointer.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "ReleaseName", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseName(SByte* p0);
	
	/// <summary>
	/// No DllImport names a library here. The call goes straight to native code with a 32-bit byte
	/// count and returns an untyped pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(UInt32 p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseArray(eka.abi_v1_allocator* p0, void* p1, UInt32 p2);
	
	/// <summary>
	/// Returns a typed pointer for updater.Source; the allocator comes first, then the count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe updater.Source* AllocateSource(eka.abi_v1_allocator* p0, UInt32 p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseSource(eka.abi_v1_allocator* p0, void* p1, UInt32 p2);
	
	/// <summary>
	/// Calls the runtime's invalid-parameter handler. It does not return, so code after a call to
	/// it is never reached.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_invalid_parameter_noinfo_noreturn", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();
	
	/// <summary>
	/// Returns the module handle for a wide-character module name. A null name gives the handle of
	/// the process executable. The reference count is not raised, so the handle is not freed by the
	/// caller.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "GetModuleHandleW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* GetModuleHandleW(Char* p0);
	
	/// <summary>
	/// MarshalAs U1 reads the result as a single byte, matching a C++ bool rather than the
	/// four-byte Win32 BOOL that is the default.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe Boolean AllocatorsEqual(eka.abi_v1_allocator* p0, eka.abi_v1_allocator* p1);
	
	/// <summary>
	/// ThisCall passes the first pointer as the object. The signature takes locale info and fills a
	/// _Cvtvec, the type _Mbrtowc takes as its last argument.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "ConstructCvtvec", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe _Cvtvec* ConstructCvtvec(std._Locinfo* p0, _Cvtvec* p1);
	
	/// <summary>
	/// ThisCall, with the locale info as the object; returns a pointer to 16-bit values.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "LocinfoDecimalPoint", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe UInt16* LocinfoDecimalPoint(std._Locinfo* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "LocinfoThousandsSep", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe UInt16* LocinfoThousandsSep(std._Locinfo* p0);
	
	/// <summary>
	/// ThisCall on a locale id with a 32-bit argument; it returns a pointer of the same id type.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "InitLocaleId", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale.id* InitLocaleId(std.locale.id* p0, UInt32 p1);
	
	/// <summary>
	/// Takes a block pointer and two 32-bit values and returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FillBlock(void* p0, UInt32 p1, UInt32 p2);
	
	/// <summary>
	/// Takes two 32-bit values, the same parameter shape as calloc below.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateZeroed(UInt32 p0, UInt32 p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseRaw(eka.abi_v1_allocator* p0, void* p1, UInt32 p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe updater.FileInfo* AllocateFileInfo(eka.abi_v1_allocator* p0, UInt32 p1);
	
	/// <summary>
	/// Returns, as an Int32, the size the runtime needs for its exception information when a C++
	/// exception is handled here.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Int32 __CxxQueryExceptionSize();
	
	/// <summary>
	/// Returns nonzero when the exception record at the pointer is a rethrow of an exception
	/// already being handled.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int32 __CxxDetectRethrow(void* p0);
	
	/// <summary>
	/// Undoes __CxxRegisterExceptionObject after a catch body ends. The Int32 carries the result
	/// that registration returned.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, Int32 p1);
	
	/// <summary>
	/// Decides whether a thrown C++ object matches a catch clause. The filter result is returned as
	/// an Int32 for the exception dispatcher.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int32 __CxxExceptionFilter(void* p0, void* p1, Int32 p2, void* p3);
	
	/// <summary>
	/// Drops this exception pointer's reference to its exception object. The object is freed when
	/// no copies made by __ExceptionPtrCopy remain.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "__ExceptionPtrDestroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrDestroy(void* p0);
	
	/// <summary>
	/// Bound by entry-point name in msvcp140 with the Cdecl convention. It takes no arguments and
	/// returns nothing.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "RaiseNativeError", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RaiseNativeError();
	
	/// <summary>
	/// Makes the first exception pointer refer to the same exception object as the second. Each
	/// copy then needs its own __ExceptionPtrDestroy.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "__ExceptionPtrCopy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);
	
	/// <summary>
	/// Records a caught C++ object as the current exception before a catch body runs. The Int32 it
	/// returns is handed back to __CxxUnregisterExceptionObject.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int32 __CxxRegisterExceptionObject(void* p0, void* p1);
	
	/// <summary>
	/// Returns count times size bytes, all zeroed, or null on failure. For example, calloc(4, 8)
	/// gives 32 zero bytes. The block is later freed through the C runtime's free.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "calloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* calloc(UInt32 p0, UInt32 p1);
	
	/// <summary>
	/// Like mbrtowc, but it takes the _Cvtvec that ConstructCvtvec fills, and it returns a signed
	/// Int32 rather than an unsigned count.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "_Mbrtowc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int32 _Mbrtowc(Char* p0, SByte* p1, UInt32 p2, _Mbstatet* p3, _Cvtvec* p4);
	
	/// <summary>
	/// ThisCall on a std.vh object, with a std.wp pointer and an Int32 mode; it returns the std.vh
	/// pointer.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "StreamInit", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.vh* StreamInit(std.vh* p0, std.wp* p1, Int32 p2);
	
	/// <summary>
	/// ThisCall on a std.vn object; it returns a pointer of the same type.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "StreamDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.vn* StreamDestroy(std.vn* p0);
	
	/// <summary>
	/// ThisCall on a std.wp object with three signed-byte pointers.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "AssignRange3", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AssignRange3(std.wp* p0, SByte* p1, SByte* p2, SByte* p3);
	
	[DllImport("msvcp140.dll", EntryPoint = "StringData", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte* StringData(std.wp* p0);
	
	/// <summary>
	/// The same parameter shape as AssignRange3: an object and three signed-byte pointers.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "AssignRangeFill", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AssignRangeFill(std.wp* p0, SByte* p1, SByte* p2, SByte* p3);
	
	[DllImport("msvcp140.dll", EntryPoint = "StringBegin", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte* StringBegin(std.wp* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "StringEnd", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte* StringEnd(std.wp* p0);
	
	/// <summary>
	/// Like AssignRange3 but with two signed-byte pointers after the object.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "AssignRange2", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AssignRange2(std.wp* p0, SByte* p1, SByte* p2);
	
	[DllImport("msvcp140.dll", EntryPoint = "StringCapacity", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte* StringCapacity(std.wp* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "StringSelf", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.wp* StringSelf(std.wp* p0);
	
	/// <summary>
	/// The bool is marshaled as one byte, matching a C++ bool argument.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "SetStreamState", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetStreamState(std.vn* p0, Int32 p1, [MarshalAs(UnmanagedType.U1)] Boolean p2);
	
	/// <summary>
	/// Returns a raw signed byte rather than a marshaled Boolean, so callers test it against zero
	/// themselves.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "StreamGood", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte StreamGood(std.vn* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "StreamRead", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.wp* StreamRead(std.vn* p0);
	
	/// <summary>
	/// Takes a signed-byte pointer and an Int64 start position, and returns an Int64 position.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "StringFindFrom", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int64 StringFindFrom(std.wp* p0, SByte* p1, Int64 p2);
	
	[DllImport("msvcp140.dll", EntryPoint = "ListBegin", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.vl* ListBegin(std.vl* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "ListClear", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ListClear(std.vl* p0);
	
	/// <summary>
	/// Unlike ListBegin and ListClear, the object parameter here is typed std.vn, while it returns
	/// a std.vl pointer.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "ListEnd", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.vl* ListEnd(std.vn* p0);
	
	/// <summary>
	/// The result is marshaled as one byte, like the other bool returns in this class.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "StreamIsOpen", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe Boolean StreamIsOpen(std.ios_base* p0);
	
	/// <summary>
	/// Cdecl with no object argument; the result is a one-byte bool.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "HasPendingException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern Boolean HasPendingException();
	
	/// <summary>
	/// ThisCall on an ios_base with an Int64 argument; it returns an Int64.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "SeekStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int64 SeekStream(std.ios_base* p0, Int64 p1);
	
	/// <summary>
	/// ThisCall on a std.wp object with one signed byte; it returns an Int32.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "StringPushBack", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int32 StringPushBack(std.wp* p0, SByte p1);
	
	[DllImport("msvcp140.dll", EntryPoint = "StreamFlags", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int32 StreamFlags(std.ios_base* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "StreamPosition", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int64 StreamPosition(std.ios_base* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "StreamReset", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamReset(std.vh* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "StringClear", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StringClear(std.wp* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "StringCStr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte* StringCStr(std.wp* p0);
	
	/// <summary>
	/// Takes the new size as a signed Int32, unlike the unsigned counts used by the allocation
	/// methods.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "StringResize", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StringResize(std.wp* p0, Int32 p1);
	
	[DllImport("msvcp140.dll", EntryPoint = "StringRawData", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte* StringRawData(std.wp* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "StringDataEnd", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe SByte* StringDataEnd(std.wp* p0);
	
	[DllImport("msvcp140.dll", EntryPoint = "StreamFlush", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamFlush(std.vn* p0);
	
	/// <summary>
	/// Returns a typed pointer for eka.types.wide_string; the allocator comes first, then the
	/// count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe eka.types.wide_string* AllocateCr(eka.abi_v1_allocator* p0, UInt32 p1);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseCr(eka.abi_v1_allocator* p0, void* p1, UInt32 p2);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseDa(eka.abi_v1_allocator* p0, void* p1, UInt32 p2);
	
	/// <summary>
	/// Returns a typed pointer for UpdatableCategory; the allocator comes first, then the count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe app_core.service_manager.UpdatableCategory* AllocateUpdatableCategory(eka.abi_v1_allocator* p0, UInt32 p1);
	
	/// <summary>
	/// Returns a typed pointer for eka.types.narrow_string; the allocator comes first, then the
	/// count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe eka.types.narrow_string* AllocateDa(eka.abi_v1_allocator* p0, UInt32 p1);
	
	/// <summary>
	/// Takes the exception pointers of an exception being dispatched and returns an Int32 filter
	/// result.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Int32 __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
	
	/// <summary>
	/// Returns the address of the current thread's slot for the context record of the exception
	/// being handled.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__current_exception_context", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception_context();
	
	/// <summary>
	/// Ends the process through the terminate handler; control does not come back.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();
	
	/// <summary>
	/// Returns the address of the current thread's slot for the exception record being handled. It
	/// is the companion of __current_exception_context.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__current_exception", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();
	
	/// <summary>
	/// Runs the registered exit handlers and termination steps of the C runtime without ending the
	/// process.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();
	
	/// <summary>
	/// Suspends the calling thread for the given number of milliseconds. Sleep(0) gives up the rest
	/// of the current time slice.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(UInt32 p0);
	
	/// <summary>
	/// Ends the process at once, without running exit handlers.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();
	
	/// <summary>
	/// Takes one 32-bit value and returns nothing. Like the other _Init_thread methods, it carries
	/// no DllImport and is called as unmanaged code.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_wait(UInt32 p0);
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_notify();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_unlock();
	
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_lock();
	
	#endregion
}
