using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace eka
{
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

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct DirectServiceStrategy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct error_code_t
	{
	}

	/// <summary>
	/// The message string (eka.types.cr) is held at +24.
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

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct GetInterfaceException
	{
	}

	/// <summary>
	/// An allocator reference: the IAllocator* at 0. Module1.5 names it AllocatorBase.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct gq
	{
		internal unsafe IAllocator* _Allocator;
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct guid_t
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct hj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct hk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct hr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct ht
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct hu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct hv
	{
	}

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

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct InterfaceVersion
	{
		internal uint _major;
		internal uint _minor;
		internal gq _policies;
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
	internal struct jp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct jt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct jy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct ka
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct kb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct kc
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
	internal struct kv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct lf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct lg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct lh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct li
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct lj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct lk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct ll
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct lm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct LogicError
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct MetaInfoProviderHolder
	{
		internal unsafe IMetaInfoProvider* _MetaInfoProvider;
	}

	/// <summary>
	/// The service-locator holder; Module1.5 names it ServiceStrategy.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct mx
	{
		internal unsafe IServiceLocator* _ServiceLocator;
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct my
	{
	}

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

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct NonStandardSerializatorException
	{
	}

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

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal unsafe struct SerObjHolder
	{
		internal unsafe void* _Value;
		internal unsafe SerObjDescriptor* _Descr;
		internal gq _Alloc;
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
	internal struct zj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct zx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct zy
	{
	}
}

namespace eka.datetime
{
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct TimeSystemError
	{
	}
}

namespace eka.memory_detail
{
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct ze
	{
	}
}

namespace eka.mpl_v2
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ar
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct at
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ce
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct cg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct cn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct hf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct hg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct hh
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

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct jz
	{
	}
}
