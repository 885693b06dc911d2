using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Enterprise.Eka.Common.Storage
{
	/// <summary>
	/// The bases-storage switch is the byte at +4.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct AntivirusUpdateableCategoriesInfoProvider
	{
	}
}
