using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace eka.types
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct array_t
	{
	}

	/// <summary>
	/// A wide string: data at 0, size at +4, capacity at +8, allocator at +12, inline buffer of 8 chars at +16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct wide_string
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct binary_vector_range
	{
	}

	/// <summary>
	/// A narrow string: data at 0, size at +4, capacity at +8, allocator at +12, inline buffer of 16 bytes at +16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct narrow_string
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct empty_t
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct narrow_string_deleter
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct narrow_string_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct narrow_string_allocator_holder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct narrow_string_rep
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct binary_vector_storage
	{
	}

	/// <summary>
	/// A binary vector: begin at 0, end at +4, capacity end at +8, allocator at +12.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct binary_vector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct wide_string_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct wide_string_deleter
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct binary_vector_allocator_holder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct wide_string_rep
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct wide_string_allocator_holder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct hc
	{
	}

	/// <summary>
	/// A vector of wide strings, laid out as binary_vector.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct wide_string_vector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct wide_string_vector_range
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct wide_string_vector_storage
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct wide_string_vector_allocator_holder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct source_vector_allocator_holder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct source_vector_range
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct source_vector_storage
	{
	}

	/// <summary>
	/// A vector of updater.Source, laid out as binary_vector.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct source_vector
	{
	}

	/// <summary>
	/// A vector of updater.FileInfo, laid out as binary_vector.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct file_info_vector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct file_info_vector_range
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct null_t
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct shared_object
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ToStringDecorator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ToStringDecoratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal unsafe struct u16string
	{
		internal unsafe char* _M_start;
		internal uint _M_length;
		internal uint _M_capacity;
		internal abi_v1_allocator _Alloc;
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct unique_object
	{
	}

	/// <summary>
	/// The type tag at 0, the payload at +8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct variant_t
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal unsafe struct init_variant_visitor
		{
			internal unsafe variant_t* _selfVariant;
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal unsafe struct scoped_empty_initializer
		{
			internal unsafe variant_t* _variant;
			internal int _needFinish;
		}

		/// <summary>
		/// The payload kinds, in the order of the accessors. String is a narrow_string,
		/// WideString a wide_string, Object an eka.ObjectHolder, Binary an eka.types.binary_vector and Descriptor an
		/// eka.DescriptorBlock; the kinds before String hold plain values of at most 8 bytes.
		/// </summary>
		internal enum valtype_t
		{
			Empty,
			Null,
			Bool,
			Int8,
			Int16,
			Int32,
			Int64,
			UInt8,
			UInt16,
			UInt32,
			UInt64,
			Double,
			DateTime,
			String,
			WideString,
			Object,
			Binary,
			Array,
			Descriptor
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct wstring
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct file_info_vector_storage
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct file_info_vector_allocator_holder
	{
	}
}
