/*
 * Declares opaque layouts for the std library types this program uses, with members spelled out
 * only for the container and iterator bases. Empty tag, allocator and exception types take the
 * one-byte minimum size of a C++ object, and the string value layouts take 24 bytes with a 16-byte
 * nested _Bxty.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Container_base0
	{
	}

	/// <summary>
	/// _Myproxy is the only member, a 4-byte pointer, and _Iterator_base12 repeats this exact
	/// layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct _Container_base12
	{
		internal unsafe void* _Myproxy;
	}

	/// <summary>
	/// Empty helper types like this one keep the one-byte minimum size of a C++ object, so their
	/// address stays distinct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Fake_allocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Fake_proxy_ptr_impl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct _Iterator_base12
	{
		internal unsafe void* _Myproxy;
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Locinfo
	{
	}

	/// <summary>
	/// One 4-byte slot, the same size as a pointer in these layouts.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct array_uint3_iterator
	{
	}

	/// <summary>
	/// 12 bytes, three times the 4-byte size of array_uint3_iterator.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct array_uint3
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ay
	{
	}

	/// <summary>
	/// bad_alloc, exception and length_error are all opaque here at one byte, so no field of them
	/// can be read from managed code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bad_alloc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct basic_string_view
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct basic_string_wchar
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct defaultValue_t
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct EmptyBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct exception
	{
	}

	/// <summary>
	/// exception_ptr takes 8 bytes, two 4-byte slots, unlike the one-byte exception.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct exception_ptr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct forward_iterator_tag
	{
	}

	/// <summary>
	/// 24 bytes in all, of which the nested 16-byte _Bxty accounts for 16, leaving 8 for the rest.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct String_val_wchar
	{
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		[NativeCppClass]
		internal struct _Bxty
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct allocator_wchar
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct gi
	{
	}

	/// <summary>
	/// Same 24-byte size as String_val_char, while allocator_char stays at one byte.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct basic_string_char
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ios_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct allocator_char
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct String_val_char
	{
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		[NativeCppClass]
		internal struct _Bxty
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct jm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct length_error
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct String_alloc
	{
	}

	/// <summary>
	/// String_val repeats the 24-byte outer and 16-byte nested layout of String_val_wchar and
	/// String_val_char.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct String_val
	{
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		[NativeCppClass]
		internal struct _Bxty
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct StringViewShort
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct vh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct vl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct vn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct wp
	{
	}
}

namespace std.locale
{
	/// <summary>
	/// Declared in the nested std.locale namespace at the one-byte minimum size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct id
	{
	}
}
