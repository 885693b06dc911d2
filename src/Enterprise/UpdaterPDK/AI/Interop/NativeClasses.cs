using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Enterprise.UpdaterPDK.AI.Interop
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct GetBlacklistsTask
	{
	}

	/// <summary>
	/// The collected-flag byte at +4, the stored UntrustedUpdateResultStat at +8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 116)]
	[NativeCppClass]
	internal struct ProductStatisticsCollector
	{
	}

	/// <summary>
	/// The build number: four ints at +28.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	[NativeCppClass]
	internal struct UpdateClientIdentityProvider
	{
	}

	/// <summary>
	/// The legacy code at +16; the IUpdateProgressObserver part starts at +12; the managed-observer handle at +36.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	[NativeCppClass]
	internal struct UpdateProgressObserver
	{
	}

	/// <summary>
	/// GCHandles of the infrastructure at +4, the settings editor at +8 and the config at +12.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct UpdaterTask
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct UpdateTask
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct VerificationTask
	{
	}
}
