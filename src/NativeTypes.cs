/*
 * Declares global-namespace opaque value types marked as native C++ classes. Each has a fixed
 * one-byte size, so managed code can take their addresses and pass pointers to them without
 * declaring any of their members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// One byte is the smallest size a C++ object may have, so even an empty native class gets a
/// distinct address.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct __std_exception_data
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct __std_type_info_data
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct __type_info_node
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct _Cvtvec
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct _Mbstatet
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct _s__ThrowInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct datetime_t
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct HINSTANCE__
{
}

/// <summary>
/// This is the only public type in this file, so it can appear in signatures outside the assembly;
/// the rest are internal.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
public struct NativeHandleStruct
{
}
