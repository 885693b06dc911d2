/*
 * Declares an empty opaque value type that is marked as a native C++ class and fixed at one byte.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CppImplementationDetails
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct CharArray
	{
	}
}
