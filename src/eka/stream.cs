/*
 * Declares opaque layouts for the eka.stream formatting types. Only their sizes are fixed, and the
 * known field offsets are given in the summaries.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace eka.stream
{
	/// <summary>
	/// fill and width are each 4 bytes, the size of one format option slot.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct fill
	{
	}

	/// <summary>
	/// Width +0, radix +4, precision +8, adjust +12, fill +16, flag +20.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct format_options_t
	{
	}

	/// <summary>
	/// formatted_uint, formatted_int, formatted_cstring and wide_string_ostream_proxy all take 28
	/// bytes. That is the size of wide_string_ostream: a 4-byte string slot plus the 24-byte
	/// format_options_t that follows it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[NativeCppClass]
	internal struct formatted_uint
	{
	}

	/// <summary>
	/// The output string at 0, the format options at +4.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[NativeCppClass]
	internal struct wide_string_ostream
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[NativeCppClass]
	internal struct formatted_int
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[NativeCppClass]
	internal struct formatted_cstring
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct width
	{
	}
}

namespace eka.stream.detail
{
	/// <summary>
	/// Both value holders are 4 bytes wide, one int or uint slot each.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct int_value_holder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct uint_value_holder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[NativeCppClass]
	internal struct wide_string_ostream_proxy
	{
	}
}
