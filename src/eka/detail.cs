/*
 * Declares the eka.detail native layouts. Most are opaque, and members are spelled out only where
 * managed code reads or writes them. The declared sizes count a pointer as 4 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace eka.detail
{
	/// <summary>
	/// The single 4-byte pointer to a polymorphic_memory_resource fills the whole declared size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct polymorphic_allocator_base
	{
		internal unsafe polymorphic_memory_resource* _Resource;
	}

	/// <summary>
	/// One int field exactly fills the 4 declared bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct RefCounter
	{
		internal int _Refcount;
	}

	/// <summary>
	/// The trace buffer itself, TRACE_BUFFER_SIZE (512) bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 512)]
	[NativeCppClass]
	internal struct TraceBufferHolder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct TraceFinalizer_Ignore
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct TraceLevelTester
	{
	}

	/// <summary>
	/// A trace stream over a 512-byte buffer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal unsafe struct TraceStream2
	{
		/// <summary>
		/// _Buffer and _BufPtr take 4 bytes each, the five uints add 20 and _FillChar adds 1. That
		/// totals 29 bytes, which pad to the declared 32.
		/// </summary>
		internal unsafe sbyte* _Buffer;
		internal unsafe sbyte* _BufPtr;
		internal uint _BufferSize;
		internal uint _FillSpace;
		internal uint _StreamOptions;
		internal uint _StreamPrecision;
		internal uint _StreamWidth;
		internal sbyte _FillChar;
	}

	/// <summary>
	/// Declared with the same 32-byte size as TraceStream2.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct TraceStreamProxy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct TraceSubmitter
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct VoidExceptionProcessor
	{
	}
}
