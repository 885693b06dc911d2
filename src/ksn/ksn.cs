using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ksn
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IKsnSendInfoUpdater
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IKsnStatSender
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct IKsnStatSenderEx
	{
	}
}

namespace ksn.stat
{
	/// <summary>
	/// Three wide strings at 0, 32 and 64.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	[NativeCppClass]
	internal struct UnstrustedCommonStat
	{
	}

	/// <summary>
	/// The common part, the rollback counters at +96 and +100, a flag at +104.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 108)]
	[NativeCppClass]
	internal struct UntrustedUpdateResultStat
	{
	}

	/// <summary>
	/// The common part, then the two counters.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 104)]
	[NativeCppClass]
	internal struct UntrustedUpdateRollbackStat
	{
		[FieldOffset(96)] internal int transactionsRolledBackCount;
		[FieldOffset(100)] internal int actionsCount;
	}
}
