using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// The calls that the managed classes make into the library's native part.
/// </summary>
internal static class NativeMethods
{
	/// <summary>
	/// Joins the filter pairs with ';' in a fixed order; a pair whose value is empty is left out.
	/// The installation id is written in the "D" format and retranslation as 1 or 0.
	/// </summary>
	public static string BuildFilterString(string applicationName, string[] components, string instructionSet, Guid installationId, bool isRetranslation)
	{
		var filters = new List<string>();
		AddFilter(filters, "ApplicationName", applicationName);
		AddFilter(filters, "Components", string.Join(",", components));
		AddFilter(filters, "InstructionSet", instructionSet);
		AddFilter(filters, "InstallationId", installationId == Guid.Empty ? string.Empty : installationId.ToString("D"));
		AddFilter(filters, "Retranslation", isRetranslation ? "1" : "0");
		return string.Join(";", filters);
	}

	private static void AddFilter(List<string> filters, string name, string value)
	{
		if (!string.IsNullOrEmpty(value))
		{
			filters.Add(name + "=" + value);
		}
	}

	/// <summary>
	/// Releases one progress observer: the GCHandle of its managed observer at offset 36, then its
	/// block. Null is ignored.
	/// </summary>
	public static unsafe void ReleaseRef(NativeHandleStruct* observer)
	{
		if (observer != null)
		{
			Module1.FreeManagedObserverHandle((msclr.progress_observer_gcroot*)((byte*)observer + 36));
			Marshal.FreeHGlobal((IntPtr)observer);
		}
	}
}
