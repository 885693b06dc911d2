/*
 * Declares six opaque 4-byte native layouts in the msclr namespace. Each is the size of one
 * pointer under the 4-byte pointers used throughout these layouts, and none declares members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace msclr
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct aev
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct updater_config_gcroot
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct settings_editor_gcroot
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct infrastructure_gcroot
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct progress_observer_gcroot
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct string_list_gcroot
	{
	}
}
