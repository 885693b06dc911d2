using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace updater
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct bases_signature_type
	{
		internal enum Enum
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[NativeCppClass]
	internal struct BlackListsInfo
	{
	}

	/// <summary>
	/// Four wide strings at 0, 32, 64 and 96, a binary vector (eka.types.binary_vector) at +128 and a 64-bit value at +144.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 152)]
	[NativeCppClass]
	internal struct FileInfo
	{
	}

	/// <summary>
	/// Two flags at 0 and +1, a wide string at +4.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 36)]
	[NativeCppClass]
	internal struct HttpsSettings
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IInstalledComponentObserver
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ILicensingTrustedState
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IProductStatisticsCollector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IUpdateClientIdentityProvider
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IUpdateJournalObserver
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IUpdateProgressObserver
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IUpdaterObserver
	{
	}

	/// <summary>
	/// A wide string at 0, the source_type at +32 and the HttpsSettings at +36.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct Source
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct source_type
	{
		internal enum Enum
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct TrustedStateSettings
	{
	}

	/// <summary>
	/// A wide string at 0 and a vector of FileInfo (eka.types.file_info_vector) at +32.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	[NativeCppClass]
	internal struct UpdateInfo
	{
	}
}

namespace updater.legacy.core
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ICoreResultCodeObserver
	{
	}
}
