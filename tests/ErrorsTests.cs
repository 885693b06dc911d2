/*
 * Checks the error plumbing: the text layout and serialization of the module-load exception that
 * carries a nested exception, how native result codes become EkaException, the sign and facility
 * helpers for result codes, and the null checks on update and bases parameters.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using Enterprise.Eka.Interfaces;
using Enterprise.UpdaterPDK.Interfaces;
using Xunit;

public class ErrorsTests
{
    /// <summary>
    /// The placeholders are the message, the primary exception and the nested exception, each
    /// formatted through its ToString.
    /// </summary>
    private const string Layout = "\nCrtImplementationDetails.ModuleLoadExceptionHandlerException: {0}\n--- Start of primary exception ---\n{1}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{2}\n--- End of nested exception ---\n";

    [Fact]
    public void ToStringLaysOutTypeMessagePrimaryAndNestedWithEmptyPartsAsEmptyText()
    {
        var inner = new InvalidOperationException("inner");
        var nested = new ArgumentException("nested");

        Assert.Equal(string.Format(Layout, "load failed", inner, nested), new CrtImplementationDetails.ModuleLoadExceptionHandlerException("load failed", inner, nested).ToString());
        // With null parts the section markers stay in place, but the bodies between them are
        // empty.
        Assert.Equal(string.Format(Layout, "load failed", "", ""), new CrtImplementationDetails.ModuleLoadExceptionHandlerException("load failed", null, null).ToString());
    }

    [Fact]
    public void ASerializationRoundTripKeepsTheNestedException()
    {
        var formatter = new BinaryFormatter();
        using (var stream = new MemoryStream())
        {
            // The exception is round-tripped through BinaryFormatter, so the nested exception must
            // survive serialization alongside InnerException.
            formatter.Serialize(stream, new CrtImplementationDetails.ModuleLoadExceptionHandlerException("load failed", new InvalidOperationException("inner"), new ArgumentException("nested")));
            stream.Position = 0;
            var copy = (CrtImplementationDetails.ModuleLoadExceptionHandlerException)formatter.Deserialize(stream);

            Assert.Equal("nested", copy.NestedException.Message);
            Assert.Equal("inner", copy.InnerException.Message);
        }
    }

    [Fact]
    public unsafe void CheckSucceededEkaThrowsTheMessageAndTheCodeBitForBitForANegativeCodeOnly()
    {
        var message = (IntPtr)Module1.AllocHGlobalAnsiString("open failed");
        // Zero and positive codes return without throwing.
        Module1.check_succeeded_eka(0, (sbyte*)message);
        Module1.check_succeeded_eka(1, (sbyte*)message);
        var e = Assert.Throws<EkaException>(() => Module1.check_succeeded_eka(-1, (sbyte*)message));
        Assert.Equal("open failed", e.Message);
        // -1 reinterpreted as unsigned is 0xFFFFFFFF, so Code keeps the same bits.
        Assert.Equal(0xFFFFFFFFu, e.Code);
        Marshal.FreeHGlobal(message);
    }

    [Fact]
    public void EkaResultMacrosFollowTheSignAndMaskTheFacility()
    {
        Assert.True(Module1.EKA_FAILED(-1));
        Assert.False(Module1.EKA_FAILED(0));
        Assert.True(Module1.EKA_SUCCEEDED(0));
        // int.MinValue has the sign bit set, so it counts as failed.
        Assert.False(Module1.EKA_SUCCEEDED(int.MinValue));
        // The facility is bits 16 to 30: 0x01230045 >> 16 = 0x0123, while 0xFFFF0000 gives 0xFFFF,
        // which the mask cuts to 0x7FFF.
        Assert.Equal(0x0123, Module1.EKA_GET_RESULT_FACILITY(0x01230045));
        Assert.Equal(0x7FFF, Module1.EKA_GET_RESULT_FACILITY(unchecked((int)0xFFFF0000)));
    }

    [Fact]
    public unsafe void RequireParametersThrowsArgumentExceptionWithTheMessageForNullOnly()
    {
        var message = (IntPtr)Module1.AllocHGlobalAnsiString("parameters missing");
        // Non-null parameters pass; only null throws, and the exception carries the given message.
        Module1.RequireUpdateParameters(new UpdateParameters(), (sbyte*)message);
        Module1.RequireBasesParameters(new BasesParameters(), (sbyte*)message);
        Assert.Equal("parameters missing", Assert.Throws<ArgumentException>(() => Module1.RequireUpdateParameters(null, (sbyte*)message)).Message);
        Assert.Equal("parameters missing", Assert.Throws<ArgumentException>(() => Module1.RequireBasesParameters(null, (sbyte*)message)).Message);
        Marshal.FreeHGlobal(message);
    }
}
