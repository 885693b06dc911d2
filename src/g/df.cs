using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace g
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct df
	{
	}
}
