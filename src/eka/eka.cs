/*
 * Declares the eka namespace's native layouts: opaque value types with fixed sizes, plus a few
 * pointer-holding structs whose fields managed code touches directly. Sizes fall into groups: one
 * byte for empty tags and interfaces, 4 for single-pointer holders and codes, 12 for three-slot
 * holders, and 56 for the exception family. The pointer fields refer to other types in this file,
 * and AllocatorBase is embedded by value in InterfaceVersion and SerObjHolder, so the layouts
 * nest. Nested namespaces add datetime, memory_detail, mpl_v2 tag and vector_detail inserter
 * layouts.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace eka
{
	/// <summary>
	/// Same single IAllocator* layout as AllocatorBase, filling 4 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct abi_v1_allocator
	{
		internal unsafe IAllocator* _Allocator;
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct aed
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct aee
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct aer
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct aes
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct attach_ref_t
	{
	}

	/// <summary>
	/// Each ErrorCode/Exception pair in this file shares the 56-byte size of Exception, so a value
	/// of any of them occupies exactly as much storage as an Exception.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct BadQueryInterfaceErrorCode
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct BadQueryInterfaceException
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct CheckFailedErrorCode
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct CheckFailedException
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct CheckResultFailedErrorCode
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct CheckResultFailedException
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct CreateInstanceErrorCode
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct CreateInstanceException
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct DefaultMemoryResource
	{
	}

	/// <summary>
	/// 4 bytes, the size of ServiceStrategy with its one IServiceLocator* field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct DirectServiceStrategy
	{
	}

	/// <summary>
	/// Result codes are 4 bytes wide; success_code_t and warning_code_t use the same size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct error_code_t
	{
	}

	/// <summary>
	/// The message string (eka.types.wide_string) is held at +24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct Exception
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct FileInfoItemTraits
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct format_iid
	{
	}

	/// <summary>
	/// Like the other exception layouts, this one is 56 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct GetInterfaceException
	{
	}

	/// <summary>
	/// An allocator reference: the IAllocator* at 0.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct AllocatorBase
	{
		/// <summary>
		/// The only field, a 4-byte pointer filling the struct. The struct is embedded at +8 in
		/// InterfaceVersion and SerObjHolder.
		/// </summary>
		internal unsafe IAllocator* _Allocator;
	}

	/// <summary>
	/// 16 bytes, the size of a standard GUID.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct guid_t
	{
	}

	/// <summary>
	/// 12 bytes, the same size as AllocatedBlock, SourceTempStorage and the other three-slot
	/// holders in this file.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct DescriptorBlock
	{
	}

	/// <summary>
	/// The 4-byte holders here declare only their size, which fits one 4-byte pointer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct LicensingTrustedStateHolder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct hr
	{
	}

	/// <summary>
	/// 12 bytes, the same size as SerObjHolder with its value pointer, descriptor pointer and
	/// allocator.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct TrustedStateSettingsSerObjHolder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct ServiceManagerHolder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct StructMetaInfoRegistryHolder
	{
	}

	/// <summary>
	/// Opaque here and used only through pointers, such as AllocatorBase._Allocator and
	/// abi_v1_allocator._Allocator.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct ic
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct ie
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IMetaInfoProvider
	{
	}

	/// <summary>
	/// _major at 0, _minor at 4 and the 4-byte AllocatorBase at 8 give the declared 12 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct InterfaceVersion
	{
		internal uint _major;
		internal uint _minor;
		internal AllocatorBase _policies;
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct InvalidArgumentErrorCode
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct InvalidArgumentException
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct InvalidResultErrorCode
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct InvalidResultException
	{
	}

	/// <summary>
	/// Opaque one-byte interface layout that declares no members.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IObject
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IServiceLocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IStructMetaInfoRegistry
	{
	}

	/// <summary>
	/// Reached through TraceHolder._Tracer and never held by value here.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ITracer
	{
	}

	/// <summary>
	/// A block: pointer at 0, size at +4 and the allocator reference at +8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct AllocatedBlock
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct ObjectHolder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct BasesSignatureTypeValue
	{
	}

	/// <summary>
	/// SourceTempStorage (12 bytes) and SourceDestroyGuard (8 bytes) have the same sizes as
	/// FileInfoTempStorage and FileInfoDestroyGuard below.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct SourceTempStorage
	{
	}

	/// <summary>
	/// 8 bytes, room for two 4-byte slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct SourceDestroyGuard
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct SourceTypeValue
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ki
	{
	}

	/// <summary>
	/// A reference-counted object with a wide string at +8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct RefCountedStringObject
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct ServiceLocatorHolder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct UpdateProgressObserverObject
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct RollbackStatTraits
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ResultStatTraits
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct CommonStatTraits
	{
	}

	/// <summary>
	/// The three stat holders are each one 4-byte slot.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct StatSenderHolder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct SendInfoUpdaterHolder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct StatSenderExHolder
	{
	}

	/// <summary>
	/// LogicError, RuntimeError and SystemException share the 56-byte exception size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct LogicError
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct MetaInfoProviderHolder
	{
		/// <summary>
		/// Sole 4-byte pointer field. IMetaInfoProvider itself stays opaque and is only ever
		/// pointed to.
		/// </summary>
		internal unsafe IMetaInfoProvider* _MetaInfoProvider;
	}

	/// <summary>
	/// The service-locator holder: the IServiceLocator* at 0.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct ServiceStrategy
	{
		internal unsafe IServiceLocator* _ServiceLocator;
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct my
	{
	}

	/// <summary>
	/// NativeClientIdentity, NativeProductStatistics and NativeUpdateableCategories are public,
	/// unlike the rest of this namespace, so they can appear in signatures outside the assembly.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	public struct NativeClientIdentity
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	public struct NativeProductStatistics
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	public struct NativeUpdateableCategories
	{
	}

	/// <summary>
	/// Another 56-byte member of the exception family.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct NonStandardSerializatorException
	{
	}

	/// <summary>
	/// Pointed to by eka.detail.polymorphic_allocator_base._Resource.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct polymorphic_memory_resource
	{
	}

	/// <summary>
	/// The result code is held at +60.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	[NativeCppClass]
	internal struct ResultCodeException
	{
	}

	/// <summary>
	/// RuntimeError stays at the common 56 bytes, whereas ResultCodeException adds 8 more to reach
	/// 64.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct RuntimeError
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct SerObjDescriptor
	{
	}

	/// <summary>
	/// _Value at 0, _Descr at 4 and the 4-byte _Alloc at 8 give the declared 12 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal unsafe struct SerObjHolder
	{
		internal unsafe void* _Value;
		internal unsafe SerObjDescriptor* _Descr;
		internal AllocatorBase _Alloc;
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct SerVectorHelper
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct SerVectorHolder
	{
		/// <summary>
		/// Untyped pointer, and the struct's only 4 bytes.
		/// </summary>
		internal unsafe void* _Vector;
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct string_t
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct success_code_t
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct SystemException
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct TraceHolder
	{
		/// <summary>
		/// Sole field, a 4-byte pointer to the opaque ITracer.
		/// </summary>
		internal unsafe ITracer* _Tracer;
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct UpdateInfoItemTraits
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct warning_code_t
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct weak_object
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct FileInfoSerVectorHelper
	{
	}

	/// <summary>
	/// 8 bytes, the same size as SourceDestroyGuard.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FileInfoDestroyGuard
	{
	}

	/// <summary>
	/// 12 bytes, the same size as SourceTempStorage and FileInfoRangeGuard.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct FileInfoTempStorage
	{
	}
}

namespace eka.datetime
{
	/// <summary>
	/// This datetime error keeps the 56-byte size shared by the eka exception family.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct TimeSystemError
	{
	}
}

namespace eka.memory_detail
{
	/// <summary>
	/// 12 bytes, the same size as FileInfoTempStorage.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct FileInfoRangeGuard
	{
	}
}

namespace eka.mpl_v2
{
	/// <summary>
	/// The mpl_v2 tags are empty one-byte types that carry no data.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct WideCharTag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct NarrowCharTag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct AllocatorTag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct Utf16TranscodeTag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ObjectTag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct LicensingTrustedStateTag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ServiceManagerTag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct StructMetaInfoRegistryTag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ServiceLocatorTag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct TracerTag
	{
	}
}

namespace eka.vector_detail
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct inserter_default_1_t
	{
	}

	/// <summary>
	/// Unlike the empty inserter_default_1_t, inserter_copy_t reserves 4 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct inserter_copy_t
	{
	}
}
