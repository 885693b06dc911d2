/*
 * Declares two opaque one-byte native C++ class layouts, one in the facade namespace and one in
 * the service_manager namespace.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace app_core.facade
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IServiceManager
	{
	}
}

namespace app_core.service_manager
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct UpdatableCategory
	{
	}
}
