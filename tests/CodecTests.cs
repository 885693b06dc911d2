/*
 * Exercises the native text helpers on Module1 through raw pointers: hex-digit decoding, UTF-16
 * and UTF-8 encoding and decoding, narrow-string length and bounded search, and a trace stream
 * bound to a caller-owned buffer. Each test uses stack or pinned memory, so the helpers write
 * straight into buffers that the test then inspects.
 */
using System.Text;
using Xunit;

public class CodecTests
{
    [Fact]
    public unsafe void HexDigitsDecodeAndANonDigitLeavesTheOutputUntouched()
    {
        // Seeded with 99 so the final failed decode can be shown to leave the last good value, 7,
        // in place.
        byte value = 99;
        Assert.True(Module1.TryDecodeHexDigit((sbyte)'F', &value));
        Assert.Equal(15, value);
        Assert.True(Module1.TryDecodeHexDigit((sbyte)'a', &value));
        Assert.Equal(10, value);
        Assert.True(Module1.TryDecodeHexDigit((sbyte)'7', &value));
        Assert.Equal(7, value);
        Assert.False(Module1.TryDecodeHexDigit((sbyte)'g', &value));
        Assert.Equal(7, value);
    }

    [Fact]
    public unsafe void Utf16EncodesTheBmpAsOneUnitASupplementaryPointAsAPairAndNothingAbove()
    {
        char* units = stackalloc char[2];
        Assert.Equal(1u, Module1.Utf16UnitCount(0xFFFF));
        // 0x1F600 needs a pair: 0x1F600 - 0x10000 = 0xF600, giving a high unit of 0xD800 + (0xF600
        // >> 10) = 0xD83D and a low unit of 0xDC00 + (0xF600 & 0x3FF) = 0xDE00, as checked below.
        Assert.Equal(2u, Module1.Utf16UnitCount(0x1F600));
        // 0x110000 is one past the largest code point, so both counting and encoding give 0.
        Assert.Equal(0u, Module1.Utf16UnitCount(0x110000));
        Assert.Equal(1u, Module1.EncodeUtf16(0x41, units));
        Assert.Equal('A', units[0]);
        Assert.Equal(2u, Module1.EncodeUtf16(0x1F600, units));
        Assert.Equal("\uD83D\uDE00", new string(units, 0, 2));
        Assert.Equal(0u, Module1.EncodeUtf16(0x110000, units));

        uint point = 0x1F600;
        // TryEncodeBmpChar refuses a point that would need a surrogate pair and accepts one that
        // fits a single unit.
        Assert.False(Module1.TryEncodeBmpChar(&point, units));
        point = 0x42;
        Assert.True(Module1.TryEncodeBmpChar(&point, units));
        Assert.Equal('B', units[0]);
    }

    [Fact]
    public unsafe void Utf16DecodingTakesAPairAndAdvancesLoneAndReversedSurrogatesByOne()
    {
        uint point;
        // Holds a valid pair followed by a low surrogate and then a high one.
        fixed (char* text = "\uD83D\uDE00\uDE00\uD83D")
        {
            Assert.Equal(2u, Module1.DecodeUtf16CodePoint(text, text + 4, &point));
            Assert.Equal(0x1F600u, point);
            // A low surrogate cannot start a pair, so only one unit is consumed and it is returned
            // as the point.
            Assert.Equal(1u, Module1.DecodeUtf16CodePoint(text + 2, text + 4, &point));
            Assert.Equal(0xDE00u, point);
            // A high surrogate at the last unit has no partner before the end, so it too is
            // consumed alone.
            Assert.Equal(1u, Module1.DecodeUtf16CodePoint(text + 3, text + 4, &point));
            Assert.Equal(0xD83Du, point);
        }
    }

    [Fact]
    public unsafe void Utf8EncodesEachLengthClassAndRefusesOrReplacesOutOfRange()
    {
        sbyte* bytes = stackalloc sbyte[4];
        // The largest point of each UTF-8 length class, so the loop checks every upper boundary
        // from 1 to 4 bytes.
        var lastOfEachClass = new uint[] { 0x7F, 0x7FF, 0xFFFF, 0x10FFFF };
        for (uint length = 1; length <= 4; length++)
        {
            Assert.Equal(length, Module1.utf8_bytes(lastOfEachClass[length - 1]));
            Assert.Equal(length, Module1.Utf8LengthWithReplacement(lastOfEachClass[length - 1]));
        }
        // For 0x20AC: 0xE0 | 0x2 = 0xE2, then 0x80 | ((0x20AC >> 6) & 0x3F) = 0x82, then 0x80 |
        // (0x20AC & 0x3F) = 0xAC.
        Assert.Equal(3u, Module1.EncodeUtf8CodePoint(0x20AC, bytes));
        Assert.Equal(new byte[] { 0xE2, 0x82, 0xAC }, new[] { (byte)bytes[0], (byte)bytes[1], (byte)bytes[2] });
        Assert.Equal(4u, Module1.EncodeUtf8CodePoint(0x1F600, bytes));
        Assert.Equal(new byte[] { 0xF0, 0x9F, 0x98, 0x80 }, new[] { (byte)bytes[0], (byte)bytes[1], (byte)bytes[2], (byte)bytes[3] });
        // 0xE9 fits in two bytes: 0xC0 | (0xE9 >> 6) = 0xC3 and 0x80 | (0xE9 & 0x3F) = 0xA9.
        Assert.Equal(2u, Module1.EncodeUtf8WithReplacement(0xE9, bytes));
        Assert.Equal(new byte[] { 0xC3, 0xA9 }, new[] { (byte)bytes[0], (byte)bytes[1] });

        Assert.Equal(0u, Module1.utf8_bytes(0x110000));
        Assert.Equal(1u, Module1.Utf8LengthWithReplacement(0x110000));
        Assert.Equal(0u, Module1.EncodeUtf8CodePoint(0x110000, bytes));
        // The refused encode leaves byte 0 at 0xC3 from the previous call, whereas the replacement
        // variant writes a single '?'.
        Assert.Equal(0xC3, (byte)bytes[0]);
        Assert.Equal(1u, Module1.EncodeUtf8WithReplacement(0x110000, bytes));
        Assert.Equal((sbyte)'?', bytes[0]);
    }

    [Fact]
    public unsafe void NarrowLengthAndBoundedSearch()
    {
        fixed (byte* text = Encoding.ASCII.GetBytes("abc\0"))
        {
            var p = (sbyte*)text;
            // A null pointer and an empty string both give 0.
            Assert.Equal(0u, Module1.NarrowStringLength(null));
            Assert.Equal(0u, Module1.NarrowStringLength(p + 3));
            Assert.Equal(3u, Module1.NarrowStringLength(p));
            // The count bounds the search: 'c' sits at index 2, so a count of 2 misses it and a
            // count of 0 finds nothing.
            Assert.True(Module1.FindNarrowChar(p, 3, (sbyte)'c') == p + 2);
            Assert.True(Module1.FindNarrowChar(p, 2, (sbyte)'c') == null);
            Assert.True(Module1.FindNarrowChar(p, 0, (sbyte)'a') == null);
        }
    }

    [Fact]
    public unsafe void ATraceStreamWritesFromTheStartOfTheHoldersBuffer()
    {
        var holder = new eka.detail.TraceBufferHolder();
        var stream = new eka.detail.TraceStream2();
        Module1.ConstructTraceStream(&stream, &holder);
        fixed (byte* text = Encoding.ASCII.GetBytes("ok"))
        {
            Module1.TraceStreamWriteChars(&stream, (sbyte*)text, 2);
        }
        Module1.FlushTraceStream(&stream);
        // Shows that the text starts at the holder's first byte. new string stops at the first
        // zero byte, which the zero-initialized holder provides after the text.
        Assert.Equal("ok", new string((sbyte*)&holder));
    }
}
