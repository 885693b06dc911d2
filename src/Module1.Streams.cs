/*
 * Provides the low-level pieces behind a formatting stream that writes into a wide (UTF-16) string
 * buffer, along with helpers for wide and narrow string buffers, allocation, vectors and object
 * holders, all working on raw 32-bit layouts through integer casts. The initializers lay down a
 * format-options block with width at +0, radix at +4, precision at +8, adjust at +12, fill at +16
 * and a flag byte at +20, either on its own or after a leading value or buffer word. The padded
 * writers read those fields and emit fill, prefix and text in the order the adjust field picks.
 * Every append ends in AppendWideCharsForward, which reserves room, copies units, rewrites the
 * terminator and raises the size. Wide strings are read as data pointer at +0, size at +4 and
 * capacity at +8, and take 32 bytes each inside vectors; vectors keep begin, end and capacity-end
 * pointers with an allocator at +12. Because addresses pass through int, these offsets only hold
 * for 32-bit pointers.
 */
using System;
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// Formatted values keep their payload in the first word and the options block right after it
    /// at +4; this accessor and the matching ones for formatted_int, formatted_cstring and the
    /// stream all rely on that offset.
    /// </summary>
    internal static unsafe eka.stream.format_options_t* FormattedUIntOptions(eka.stream.formatted_uint* self)
    {
        return ((eka.stream.format_options_t*)(((int)(self) + 4)));
    }
    
    /// <summary>
    /// In a stream the first word is the target buffer, so the options block sits at +4, just as it
    /// does in the formatted value types.
    /// </summary>
    internal static unsafe eka.stream.format_options_t* GetWideStreamOptions(eka.stream.wide_string_ostream* self)
    {
        return ((eka.stream.format_options_t*)(((int)(self) + 4)));
    }
    
    /// <summary>
    /// Reads back the buffer pointer that InitWideStream stored in the stream's first word; the
    /// result is that same address.
    /// </summary>
    internal static unsafe eka.types.wide_string* GetWideStreamString(eka.stream.wide_string_ostream* self)
    {
        return ((eka.types.wide_string*)(*((int*)(self))));
    }
    
    /// <summary>
    /// Returns os so writes can be chained. The literal goes through WritePaddedNarrowCString, so
    /// the stream's precision can still cap how many of its bytes are written.
    /// </summary>
    internal static unsafe eka.stream.wide_string_ostream* WriteNarrowLiteral(eka.stream.wide_string_ostream* os, CppImplementationDetails.CharArray* arg)
    {
        // The stream's first word is its output buffer and the options follow at +4, matching the
        // layout set by InitWideStream.
        Module1.WritePaddedNarrowCString(((eka.types.wide_string*)(*((int*)(os)))), ((eka.stream.format_options_t*)(((int)(os) + 4))), ((sbyte*)(arg)));
        return os;
    }
    
    /// <summary>
    /// Writes the interface id in hexadecimal through WriteUInt32, with the stream's width, fill and
    /// adjustment, and no prefix.
    /// </summary>
    internal static unsafe eka.stream.wide_string_ostream* WriteInterfaceId(eka.stream.wide_string_ostream* os, eka.format_iid* value)
    {
        Module1.WriteUInt32(((eka.types.wide_string*)(*((int*)(os)))), ((eka.stream.format_options_t*)(((int)(os) + 4))), ((uint)(*((int*)(value)))), 16, 0, 0);
        return os;
    }
    
    /// <summary>
    /// The proxy is reinterpreted in place, so it must share the stream's layout: buffer pointer
    /// first, options at +4.
    /// </summary>
    internal static unsafe eka.stream.wide_string_ostream* AsWideStream(eka.stream.detail.wide_string_ostream_proxy* self)
    {
        return ((eka.stream.wide_string_ostream*)(self));
    }
    
    /// <summary>
    /// Forwards to the stream overload through the same cast that AsWideStream uses, so the output
    /// and the return value are the same as calling that overload directly.
    /// </summary>
    internal static unsafe eka.stream.wide_string_ostream* WriteInterfaceId(eka.stream.detail.wide_string_ostream_proxy* os, eka.format_iid* value)
    {
        return Module1.WriteInterfaceId(((eka.stream.wide_string_ostream*)(os)), value);
    }
    
    /// <summary>
    /// Stores the id in the first word, which is where WriteInterfaceId reads it back from.
    /// </summary>
    internal static unsafe eka.format_iid* InitFormatIid(eka.format_iid* self, uint id)
    {
        *((int*)(self)) = ((int)(id));
        return self;
    }
    
    /// <summary>
    /// Binds the stream to buffer and sets the default options: width 0 (no padding), radix 10,
    /// precision -1 (no cap), adjust 1 (pad before), fill 32 (a space) and flag 0.
    /// InitFormatOptions, InitFormattedInt, InitFormattedNarrowValue and InitFormattedNarrowString
    /// write the same defaults, so a change to one of them has to be made in all of them.
    /// </summary>
    internal static unsafe eka.stream.wide_string_ostream* InitWideStream(eka.stream.wide_string_ostream* self, eka.types.wide_string* buffer)
    {
        *((int*)(self)) = ((int)(buffer));
        *((int*)(((int)(self) + 4))) = 0;
        *((int*)(((int)(self) + 4) + 4)) = 10;
        *((int*)(((int)(self) + 4) + 8)) = -1;
        *((int*)(((int)(self) + 4) + 12)) = 1;
        *((int*)(((int)(self) + 4) + 16)) = 32;
        *((sbyte*)(((int)(self) + 4) + 20)) = ((sbyte)(0));
        return self;
    }
    
    /// <summary>
    /// The whole teardown is the base DestroyException call, which releases the message string.
    /// </summary>
    internal static unsafe void DestroyGetInterfaceException(eka.GetInterfaceException* self)
    {
        Module1.DestroyException(((eka.Exception*)(self)));
    }
    
    /// <summary>
    /// Radix lives at +4, and every initializer here defaults it to 10.
    /// </summary>
    internal static unsafe int FormatOptionsRadix(eka.stream.format_options_t* self)
    {
        return *((int*)(((int)(self) + 4)));
    }
    
    /// <summary>
    /// The flag is a single byte at +20, and any nonzero value reads as true; the bool is
    /// marshalled as one byte.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool FormatOptionsFlag(eka.stream.format_options_t* self)
    {
        return *((sbyte*)(((int)(self) + 20))) != 0;
    }
    
    /// <summary>
    /// Writes str, padded to the width at options+0, with an optional prefix. The adjust field at
    /// options+12 picks the padding spot: negative pads after the text, zero pads between prefix
    /// and text, positive pads before everything. Returns the total characters written, padding
    /// included.
    /// </summary>
    internal static unsafe uint WritePaddedWideChars(eka.types.wide_string* os, eka.stream.format_options_t* options, char* str, uint n, char* prefix, uint prefix_len)
    {
        uint result;
        uint missing_width;
        uint width;
        // The defaults set by the initializers put 1 here, so text is right-aligned (padded
        // before) unless the adjust field is changed.
        int adjust = *((int*)(((int)(options) + 12)));
        bool pad_after = adjust < 0;
        bool pad_inside = adjust == 0;
        bool pad_before = !pad_after && !pad_inside;
        result = 0;
        // With the default width of 0, width never exceeds n + prefix_len, so nothing is padded
        // until a width is set.
        width = ((uint)(*((int*)(options))));
        // Width counts the prefix and text together, so width 8 with a 2-char prefix and 3-char
        // text gives 3 fill characters. If width is not greater than n + prefix_len, the output is
        // not padded and never truncated.
        if ((width > (n + prefix_len)))
        {
            missing_width = (width - n - prefix_len);
        }
        else
        {
            missing_width = 0;
        }
        
        // Only one of the three padding branches can run, because the adjust flags are mutually
        // exclusive.
        if (pad_before && missing_width != 0)
        {
            uint fill;
            fill = ((uint)(*((int*)(((int)(options) + 16)))));
            uint pad_len;
            // Fill is a code point rather than a char. AppendCodePointRepeated encodes it, so a
            // fill above 0xFFFF adds two units per missing column and pad_len can exceed
            // missing_width.
            pad_len = Module1.AppendCodePointRepeated(os, missing_width, fill, default(eka.mpl_v2.Utf16TranscodeTag));
            result = (result + pad_len);
        }
        if ((!((prefix_len == 0))))
        {
            // The prefix is always written whole, whatever the width.
            Module1.AppendWideCharsForward(os, prefix, (prefix + prefix_len), default(std.forward_iterator_tag));
            result = (result + prefix_len);
        }
        if (pad_inside && missing_width != 0)
        {
            uint fill;
            fill = ((uint)(*((int*)(((int)(options) + 16)))));
            uint pad_len;
            pad_len = Module1.AppendCodePointRepeated(os, missing_width, fill, default(eka.mpl_v2.Utf16TranscodeTag));
            result = (result + pad_len);
        }
        // The n units of str are copied as they are, with no decoding, and this step runs
        // whichever adjust mode is set.
        Module1.AppendWideCharsForward(os, str, (str + n), default(std.forward_iterator_tag));
        result = (result + n);
        if (pad_after && missing_width != 0)
        {
            uint fill;
            fill = ((uint)(*((int*)(((int)(options) + 16)))));
            uint pad_len;
            pad_len = Module1.AppendCodePointRepeated(os, missing_width, fill, default(eka.mpl_v2.Utf16TranscodeTag));
            result = (result + pad_len);
        }
        // Worked example: width 6, adjust 0, a 2-unit prefix and 3 units of text give the prefix,
        // one fill unit, then the text, and the method returns 6.
        return result;
    }
    
    /// <summary>
    /// Uses the same +4 offset as FormattedIntOptions; both return the options block that
    /// InitFormattedInt lays down.
    /// </summary>
    internal static unsafe eka.stream.format_options_t* GetFormattedIntOptions(eka.stream.formatted_int* self)
    {
        return ((eka.stream.format_options_t*)(((int)(self) + 4)));
    }
    
    /// <summary>
    /// The holder is a single word that holds the int.
    /// </summary>
    internal static unsafe eka.stream.detail.int_value_holder* InitStreamIntValue(eka.stream.detail.int_value_holder* self, int value_)
    {
        *((int*)(self)) = value_;
        return self;
    }
    
    /// <summary>
    /// The value goes in the first word, and the options block at +4 gets the shared defaults
    /// listed with InitWideStream.
    /// </summary>
    internal static unsafe eka.stream.formatted_int* InitFormattedInt(eka.stream.formatted_int* self, int value)
    {
        *((int*)(self)) = value;
        *((int*)(((int)(self) + 4))) = 0;
        *((int*)(((int)(self) + 4) + 4)) = 10;
        *((int*)(((int)(self) + 4) + 8)) = -1;
        *((int*)(((int)(self) + 4) + 12)) = 1;
        *((int*)(((int)(self) + 4) + 16)) = 32;
        *((sbyte*)(((int)(self) + 4) + 20)) = ((sbyte)(0));
        return self;
    }
    
    /// <summary>
    /// Only the radix word changes; width, precision, adjust, fill and the flag keep their values.
    /// </summary>
    internal static unsafe void SetFormatOptionsRadix(eka.stream.format_options_t* self, int r)
    {
        *((int*)(((int)(self) + 4))) = r;
    }
    
    /// <summary>
    /// The padded writers compare this width against UTF-16 units for wide text and against source
    /// bytes for narrow text.
    /// </summary>
    internal static unsafe void SetFormatOptionsWidth(eka.stream.format_options_t* self, int w)
    {
        *((int*)(self)) = w;
    }
    
    /// <summary>
    /// Fill is stored as a full code point in the int at +16, so it can name a character outside
    /// the BMP.
    /// </summary>
    internal static unsafe void SetFormatOptionsFill(eka.stream.format_options_t* self, uint f)
    {
        *((int*)(((int)(self) + 16))) = ((int)(f));
    }
    
    internal static unsafe eka.stream.format_options_t* FormattedIntOptions(eka.stream.formatted_int* self)
    {
        return ((eka.stream.format_options_t*)(((int)(self) + 4)));
    }
    
    /// <summary>
    /// Stores ch as the holder's only word.
    /// </summary>
    internal static unsafe eka.stream.fill* InitStreamFill(eka.stream.fill* self, uint ch)
    {
        *((int*)(self)) = ((int)(ch));
        return self;
    }
    
    internal static unsafe eka.stream.width* InitStreamWidth(eka.stream.width* self, int n)
    {
        *((int*)(self)) = n;
        return self;
    }
    
    /// <summary>
    /// Returns the same pointer, because the wide string itself is the write target for every Write
    /// helper here.
    /// </summary>
    internal static unsafe eka.types.wide_string* WideStringAsStream(eka.types.wide_string* stream)
    {
        return stream;
    }
    
    /// <summary>
    /// Precision sits at +8. A negative value, including the default -1, means no cap in
    /// WritePaddedNarrowCString.
    /// </summary>
    internal static unsafe int FormatOptionsPrecision(eka.stream.format_options_t* self)
    {
        return *((int*)(((int)(self) + 8)));
    }
    
    /// <summary>
    /// Same count as NarrowStringLength but without the null check, so p must not be null.
    /// </summary>
    internal static unsafe uint CountNarrowChars(eka.mpl_v2.NarrowCharTag tag, sbyte* p)
    {
        uint size;
        size = 0;
        // An empty string skips the loop. Otherwise the pointer walks forward and size counts the
        // steps until the NUL, so "ab" gives 2.
        if (*p != 0)
        {
            do
            {
                p = (p + 1);
                size = (size + 1);
            } 
            while (*p != 0);
        }
        return size;
    }
    
    /// <summary>
    /// Length of a NUL-terminated byte string; null and empty both give 0.
    /// </summary>
    internal static unsafe uint NarrowStringLength(sbyte* p)
    {
        if (p == null)
        {
            return 0;
        }
        uint size;
        size = 0;
        // Indexes from the start instead of moving p. For "abc", size goes 1, 2, 3 and then p[3]
        // is the NUL.
        if (*p != 0)
        {
            do
            {
                size = (size + 1);
            } 
            while (p[size] != 0);
        }
        return size;
    }
    
    /// <summary>
    /// Searches at most n bytes for c and returns its address, or null when it is absent or n is 0.
    /// </summary>
    internal static unsafe sbyte* FindNarrowChar(sbyte* p, uint n, sbyte c)
    {
        if (!((n == 0)))
        {
            do
            {
                // The test comes before the step, so a match at the first byte is returned even
                // when n is 1.
                if (*(p) == c)
                {
                    return p;
                }
                p = (p + 1);
                n = (n - 1);
            } 
            while ((n != 0));
        }
        return null;
    }
    
    /// <summary>
    /// Adjust sits at +12. Below zero pads after the text, zero pads between prefix and text, and
    /// above zero pads before everything.
    /// </summary>
    internal static unsafe int FormatOptionsAdjust(eka.stream.format_options_t* self)
    {
        return *((int*)(((int)(self) + 12)));
    }
    
    internal static unsafe int FormatOptionsWidth(eka.stream.format_options_t* self)
    {
        return *((int*)(self));
    }
    
    /// <summary>
    /// The distance is in chars, not bytes, because C# pointer subtraction divides by the element
    /// size; a reversed range gives a negative value.
    /// </summary>
    internal static unsafe int WideCharDistance(char* _First, char* _Last)
    {
        return ((int)(_Last - _First));
    }
    
    /// <summary>
    /// Appends the half-open range [first, last) of UTF-16 units; every other append in this code
    /// ends up here. The tag argument only selects this overload and is not read.
    /// </summary>
    internal static unsafe void AppendWideCharsForward(eka.types.wide_string* self, char* first, char* last, std.forward_iterator_tag tag)
    {
        uint inserted_len;
        inserted_len = ((uint)(last - first));
        // An empty range returns without touching the buffer, so an empty append never allocates.
        if ((inserted_len > 0))
        {
            char* buffer;
            // The data pointer and size are read after WideStringReserveAdditional returns, so
            // they reflect the buffer as it stands after that call.
            Module1.WideStringReserveAdditional(self, 0, inserted_len);
            // Writing starts at data + size, which is the old terminator position; the terminator
            // is rewritten after the copied run.
            buffer = ((char*)(*((int*)(self)))) + *((int*)(((int)(self) + 4)));
            // The copy comes first, then the terminator, then the size update, so the string stays
            // NUL-terminated at its new length. Example: size 4 plus 3 units puts the units at 4
            // to 6, the NUL at 7, and size becomes 7.
            if ((!((first == last))))
            {
                do
                {
                    *((ushort*)(buffer)) = *((ushort*)(first));
                    first = (first + 1);
                    buffer = (buffer + 1);
                } 
                while ((!((first == last))));
            }
            *((short*)(buffer)) = ((short)(0));
            *((int*)(((int)(self) + 4))) = ((*((int*)(((int)(self) + 4)))) + ((int)(inserted_len)));
        }
    }
    
    /// <summary>
    /// Returns self so appends can be chained; the work itself is the same as
    /// AppendWideCharsForward.
    /// </summary>
    internal static unsafe eka.types.wide_string* WideStringAppendRange(eka.types.wide_string* self, char* first, char* last)
    {
        Module1.AppendWideCharsForward(self, first, last, default(std.forward_iterator_tag));
        return self;
    }
    
    /// <summary>
    /// Takes a pointer and a count instead of a range and forwards them as [str, str + n).
    /// </summary>
    internal static unsafe void AppendToWideString(eka.types.wide_string* cont, char* str, uint n)
    {
        Module1.AppendWideCharsForward(cont, str, (str + n), default(std.forward_iterator_tag));
    }
    
    /// <summary>
    /// Reports n as written, which equals the units appended because no transcoding happens on this
    /// path.
    /// </summary>
    internal static unsafe uint WriteWideChars(eka.types.wide_string* stream, char* str, uint n)
    {
        Module1.AppendWideCharsForward(stream, str, (str + n), default(std.forward_iterator_tag));
        return n;
    }
    
    /// <summary>
    /// Decodes n UTF-8 bytes and appends each code point as UTF-16 (EncodeUtf16, then AppendWideCharsForward); returns the
    /// units appended. A lead byte takes the continuation bytes it announces as far as they are
    /// there; any other byte stands for itself. A value EncodeUtf16 cannot encode adds nothing.
    /// </summary>
    internal static unsafe uint AppendUtf8AsUtf16(eka.types.wide_string* stream, sbyte* str, uint n, eka.mpl_v2.Utf16TranscodeTag tag)
    {
        uint written;
        uint wc;
        uint more;
        uint len;
        sbyte* end;
        // Two units are enough, because EncodeUtf16 never writes more than one surrogate pair.
        char* units = stackalloc char[2];
        written = 0;
        end = (str + n);
        while (str < end)
        {
            wc = ((uint)(*((byte*)(str))));
            str = (str + 1);
            // The lead byte decides how many continuation bytes to expect: three from 0xF0, two
            // from 0xE0, one from 0xC0, none below that. So ASCII bytes and stray continuation
            // bytes pass through as their own value.
            more = (wc >= 240) ? 3u : ((wc >= 224) ? 2u : ((wc >= 192) ? 1u : 0u));
            if (more != 0)
            {
                // The mask 63 >> more keeps the payload bits of the lead byte: 31 for one
                // follower, 15 for two, 7 for three. Example: E2 82 AC gives 0xE2 & 15 = 2, then
                // (2 << 6) | 2 = 0x82, then (0x82 << 6) | 0x2C = 0x20AC.
                wc = (wc & (63u >> ((int)(more))));
            }
            // The loop stops early at the end of input or at a byte that is not of the form
            // 10xxxxxx, and leaves that byte for the next round; the bits gathered so far are then
            // encoded as they are.
            while (more != 0 && str < end && (*((byte*)(str)) & 192) == 128)
            {
                wc = ((wc << 6) | (((uint)(*((byte*)(str)))) & 63));
                str = (str + 1);
                more = (more - 1);
            }
            // len is 0 when wc ends up above 0x10FFFF, which can happen with lead bytes from 0xF8.
            // In that case the append below is empty and written stays unchanged.
            len = Module1.EncodeUtf16(wc, units);
            Module1.AppendWideCharsForward(stream, units, (units + len), default(std.forward_iterator_tag));
            written = (written + len);
        }
        // written counts UTF-16 units, so it can differ from n: the three bytes of one BMP
        // character give 1, and the four bytes of a supplementary character give 2.
        return written;
    }
    
    /// <summary>
    /// An entry point with the tag filled in; the result is the UTF-16 unit count, not n.
    /// </summary>
    internal static unsafe uint WriteUtf8Chars(eka.types.wide_string* stream, sbyte* str, uint n)
    {
        return Module1.AppendUtf8AsUtf16(stream, str, n, default(eka.mpl_v2.Utf16TranscodeTag));
    }
    
    /// <summary>
    /// Copies one 32-bit unit and reports that one output unit was produced; the end pointer is not
    /// consulted.
    /// </summary>
    internal static unsafe uint CopyUtf32Unit(uint* src_begin, uint* src_end, uint* dst)
    {
        *((int*)(dst)) = *((int*)(src_begin));
        return 1;
    }
    
    /// <summary>
    /// Number of UTF-16 units needed for a code point: 1 up to 0xFFFF, 2 up to 0x10FFFF, and 0
    /// above that. Surrogate values in the BMP are still counted as 1.
    /// </summary>
    internal static uint Utf16UnitCount(uint wc)
    {
        if (wc > 65535)
        {
            if (!((wc <= 1114111)))
            {
                return 0;
            }
            else
            {
                return 2;
            }
        }
        else
        {
            return 1;
        }
    }
    
    /// <summary>
    /// Encodes a code point as UTF-16 and returns the unit count; 0 means nothing was written. s
    /// must hold two units whenever wc may be above 0xFFFF.
    /// </summary>
    internal static unsafe uint EncodeUtf16(uint wc, char* s)
    {
        // The BMP branch also takes surrogate values and stores them as a single unit without any
        // check.
        if (wc <= 65535)
        {
            *((short*)(s)) = ((short)(wc));
            return 1;
        }
        if (wc <= 1114111)
        {
            // Worked example: 0x1F600 minus 0x10000 is 0xF600; the high unit is 0xD800 + (0xF600
            // >> 10) = 0xD83D and the low unit is 0xDC00 + (0xF600 & 0x3FF) = 0xDE00.
            wc = (wc - 65536);
            *((short*)(s)) = ((short)(((int)((wc >> 10)) + 55296)));
            *((short*)((s + 1))) = ((short)(((int)((wc & 1023)) + 56320)));
            return 2;
        }
        // Above 0x10FFFF nothing is written, and the callers here treat the 0 as "append nothing".
        return 0;
    }
    
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool TryEncodeBmpChar(uint* @in, char* @out)
    {
        uint c;
        // Only BMP values get through, so out needs room for just one unit; a lone surrogate value
        // still counts as encodable.
        c = ((uint)(*((int*)(@in))));
        if (c > 65535)
        {
            return false;
        }
        // The return value of EncodeUtf16 is ignored because it is always 1 for a value up to
        // 0xFFFF.
        Module1.EncodeUtf16(c, @out);
        return true;
    }
    
    /// <summary>
    /// Capacity is counted in chars at +8 and leaves out the terminator, which is why
    /// ReserveWideString copies size + 1 units.
    /// </summary>
    internal static unsafe uint WideStringCapacity(eka.types.wide_string* self)
    {
        return ((uint)(*((int*)(((int)(self) + 8)))));
    }
    
    /// <summary>
    /// Reserves room for n chars: a larger block of n + 1 from AllocateWideStringBuffer takes the text with its
    /// terminator, and the old heap block is freed through ReleaseWideStringStorage. A big enough buffer stays as is.
    /// </summary>
    internal static unsafe void ReserveWideString(eka.types.wide_string* self, uint n)
    {
        // Only strict growth reallocates. Asking for the current capacity or less returns at once,
        // so the buffer never shrinks here.
        if (n > ((uint)(*((int*)(((int)(self) + 8))))))
        {
            char* buffer;
            buffer = Module1.AllocateWideStringBuffer(self, n);
            // The copy runs before the old block is released, because MoveWideChars reads from it;
            // copying size + 1 units carries the terminator over as well.
            Module1.MoveWideChars(buffer, ((char*)(*((int*)(self)))), (((uint)(*((int*)(((int)(self) + 4))))) + 1));
            Module1.ReleaseWideStringStorage(((eka.types.wide_string_base*)(self)), null);
            *((int*)(self)) = ((int)(buffer));
            *((int*)(((int)(self) + 8))) = ((int)(n));
        }
    }
    
    /// <summary>
    /// Writes n copies of c starting at s; n of 0 writes nothing, and the tag argument only picks
    /// the overload.
    /// </summary>
    internal static unsafe void FillWideChars(eka.mpl_v2.WideCharTag tag, char* s, uint n, char c)
    {
        if ((!((n == 0))))
        {
            do
            {
                *s = c;
                n = (n - 1);
                s = (s + 1);
            } 
            while ((n != 0));
        }
    }
    
    /// <summary>
    /// Does the same fill as FillWideChars but returns the start pointer s rather than the end, so
    /// the result points at the filled run.
    /// </summary>
    internal static unsafe char* AssignWideChar(char* s, uint n, char c)
    {
        char* dst;
        dst = s;
        uint remaining;
        remaining = n;
        if ((!((n == 0))))
        {
            do
            {
                *dst = c;
                remaining = (remaining - 1);
                dst = (dst + 1);
            } 
            while ((remaining != 0));
        }
        return s;
    }
    
    /// <summary>
    /// Resizes the buffer to exactly n characters. Growth fills the new tail with c; shrinking only
    /// moves the terminator. ReserveWideString is called first, so the data pointer is read only after any
    /// reallocation.
    /// </summary>
    internal static unsafe void ResizeWideStringWithFill(eka.types.wide_string* self, uint n, char c)
    {
        Module1.ReserveWideString(self, n);
        char* finish;
        uint size;
        uint to_fill;
        char* data;
        // Size and data are read after ReserveWideString, because a reallocation would leave earlier copies
        // stale.
        size = ((uint)(*((int*)(((int)(self) + 4)))));
        data = ((char*)(*((int*)(self))));
        // Example: size 3, n 5 and c '*' write '*' at 3 and 4, then size becomes 5 and a NUL goes
        // at 5. With n 2 on size 3 the loop is skipped and the NUL at 2 cuts the text short.
        if ((n > size))
        {
            to_fill = (n - size);
            finish = (data + size);
            if ((!((to_fill == 0))))
            {
                do
                {
                    *finish = c;
                    to_fill = (to_fill - 1);
                    finish = (finish + 1);
                } 
                while ((to_fill != 0));
            }
        }
        *((int*)(((int)(self) + 4))) = ((int)(n));
        *((short*)((data + n))) = ((short)(0));
    }
    
    /// <summary>
    /// Appends n copies of ch by resizing to size + n; a count of 0 leaves the buffer alone.
    /// </summary>
    internal static unsafe uint WriteWideChars(eka.types.wide_string* stream, uint n, char ch)
    {
        // Returns n whether or not anything was written, so the count equals the units appended.
        if (n > 0)
        {
            Module1.ResizeWideStringWithFill(stream, (((uint)(*((int*)(((int)(stream) + 4))))) + n), ch);
        }
        return n;
    }
    
    /// <summary>
    /// Appends n copies of the code point ch, encoded once by EncodeUtf16 (one or two units); returns the
    /// units appended.
    /// </summary>
    internal static unsafe uint AppendCodePointRepeated(eka.types.wide_string* os, uint n, uint ch, eka.mpl_v2.Utf16TranscodeTag tag)
    {
        uint len;
        uint remaining;
        char* units = stackalloc char[2];
        // The code point is encoded once, before the loop, and the same one or two units are then
        // appended n times.
        len = Module1.EncodeUtf16(ch, units);
        remaining = n;
        if ((!((remaining == 0))))
        {
            do
            {
                Module1.AppendWideCharsForward(os, units, (units + len), default(std.forward_iterator_tag));
                remaining = (remaining - 1);
            } 
            while ((remaining != 0));
        }
        // Returns n * len rather than counting appends. Example: n 3 with 0x1F600 gives 6. A code
        // point above 0x10FFFF gives len 0, so nothing is appended and 0 is returned.
        return (n * len);
    }
    
    internal static unsafe uint WriteCodePointRepeated(eka.types.wide_string* stream, uint n, uint ch)
    {
        return Module1.AppendCodePointRepeated(stream, n, ch, default(eka.mpl_v2.Utf16TranscodeTag));
    }
    
    /// <summary>
    /// Fill is returned as the full code point, not narrowed to a char.
    /// </summary>
    internal static unsafe uint FormatOptionsFill(eka.stream.format_options_t* self)
    {
        return ((uint)(*((int*)(((int)(self) + 16)))));
    }
    
    /// <summary>
    /// Same layout as WritePaddedWideChars but for a narrow source string, which goes through AppendUtf8AsUtf16; only the
    /// text-writing step differs, so keep the padding order of both methods in step.
    /// </summary>
    internal static unsafe uint WritePaddedNarrowChars(eka.types.wide_string* os, eka.stream.format_options_t* options, sbyte* str, uint n, char* prefix, uint prefix_len)
    {
        uint result;
        uint missing_width;
        uint width;
        int adjust = *((int*)(((int)(options) + 12)));
        bool pad_after = adjust < 0;
        bool pad_inside = adjust == 0;
        bool pad_before = !pad_after && !pad_inside;
        result = 0;
        width = ((uint)(*((int*)(options))));
        // Here n counts source bytes, not output units, so a multibyte UTF-8 character uses up
        // more than one column of the width. Example: a two-byte character under width 4 gets 2
        // fill units and yields 3 units of output in total.
        if ((width > (n + prefix_len)))
        {
            missing_width = (width - n - prefix_len);
        }
        else
        {
            missing_width = 0;
        }
        
        if (pad_before && missing_width != 0)
        {
            uint fill;
            fill = ((uint)(*((int*)(((int)(options) + 16)))));
            uint pad_len;
            pad_len = Module1.AppendCodePointRepeated(os, missing_width, fill, default(eka.mpl_v2.Utf16TranscodeTag));
            result = (result + pad_len);
        }
        if ((!((prefix_len == 0))))
        {
            Module1.AppendWideCharsForward(os, prefix, (prefix + prefix_len), default(std.forward_iterator_tag));
            result = (result + prefix_len);
        }
        if (pad_inside && missing_width != 0)
        {
            uint fill;
            fill = ((uint)(*((int*)(((int)(options) + 16)))));
            uint pad_len;
            pad_len = Module1.AppendCodePointRepeated(os, missing_width, fill, default(eka.mpl_v2.Utf16TranscodeTag));
            result = (result + pad_len);
        }
        // AppendUtf8AsUtf16 returns its own written count, which is added here so the total matches what WritePaddedWideChars
        // reports for wide text.
        result = (Module1.AppendUtf8AsUtf16(os, str, n, default(eka.mpl_v2.Utf16TranscodeTag)) + result);
        if (pad_after && missing_width != 0)
        {
            uint fill;
            fill = ((uint)(*((int*)(((int)(options) + 16)))));
            uint pad_len;
            pad_len = Module1.AppendCodePointRepeated(os, missing_width, fill, default(eka.mpl_v2.Utf16TranscodeTag));
            result = (result + pad_len);
        }
        return result;
    }
    
    /// <summary>
    /// Precision at options+8 caps how many bytes of str are written; a negative value (the default
    /// -1) means the whole NUL-terminated string.
    /// </summary>
    internal static unsafe uint WritePaddedNarrowCString(eka.types.wide_string* os, eka.stream.format_options_t* options, sbyte* str)
    {
        uint size;
        int precision;
        precision = *((int*)(((int)(options) + 8)));
        if ((precision < 0))
        {
            // NarrowStringLength returns 0 for a null pointer, so a null string with no precision becomes an
            // empty, padded field.
            size = Module1.NarrowStringLength(str);
        }
        else
        {
            sbyte* p;
            p = str;
            size = ((uint)(precision));
            // Stops at the first NUL or after precision bytes, whichever comes first, so a
            // precision of 5 on "abc" yields 3 and on "abcdefg" yields 5. A precision of 0 writes
            // only padding.
            if ((!((size == 0))))
            {
                do
                {
                    if (*p == 0)
                    {
                        break;
                    }
                    p = (p + 1);
                    size = (size - 1);
                } 
                while ((size != 0));
            }
            size = ((uint)((p - str)));
        }
        // No prefix is passed, so only width, adjust and fill shape the output around the chosen
        // bytes.
        return Module1.WritePaddedNarrowChars(os, options, str, size, null, 0);
    }
    
    /// <summary>
    /// Forwards unchanged to WritePaddedNarrowCString and returns the units it wrote.
    /// </summary>
    internal static unsafe uint FormatNarrowCString(eka.types.wide_string* os, eka.stream.format_options_t* options, sbyte* str)
    {
        return Module1.WritePaddedNarrowCString(os, options, str);
    }
    
    /// <summary>
    /// Reads the string pointer from the first word, as InitFormattedNarrowString stores it.
    /// </summary>
    internal static unsafe sbyte* GetFormattedNarrowStringValue(eka.stream.formatted_cstring* self)
    {
        return ((sbyte*)(*((int*)(self))));
    }
    
    /// <summary>
    /// Options sit at +4, after the string pointer.
    /// </summary>
    internal static unsafe eka.stream.format_options_t* GetFormattedNarrowStringOptions(eka.stream.formatted_cstring* self)
    {
        return ((eka.stream.format_options_t*)(((int)(self) + 4)));
    }
    
    /// <summary>
    /// Formats the stored C string with its own options and returns output for chaining; the unit
    /// count from WritePaddedNarrowCString is dropped.
    /// </summary>
    internal static unsafe eka.types.wide_string* WriteFormattedNarrowString(eka.types.wide_string* output, eka.stream.formatted_cstring* fmt)
    {
        Module1.WritePaddedNarrowCString(output, ((eka.stream.format_options_t*)(((int)(fmt) + 4))), ((sbyte*)(*((int*)(fmt)))));
        return output;
    }
    
    /// <summary>
    /// Writes the same defaults as InitWideStream, but to a standalone options block that starts at
    /// offset 0.
    /// </summary>
    internal static unsafe eka.stream.format_options_t* InitFormatOptions(eka.stream.format_options_t* self)
    {
        *((int*)(self)) = 0;
        *((int*)(((int)(self) + 4))) = 10;
        *((int*)(((int)(self) + 8))) = -1;
        *((int*)(((int)(self) + 12))) = 1;
        *((int*)(((int)(self) + 16))) = 32;
        *((sbyte*)(((int)(self) + 20))) = ((sbyte)(0));
        return self;
    }
    
    /// <summary>
    /// This method and InitFormattedNarrowString write the same bytes: the string pointer, then the
    /// default options at +4.
    /// </summary>
    internal static unsafe eka.stream.formatted_cstring* InitFormattedNarrowValue(eka.stream.formatted_cstring* self, sbyte* value)
    {
        *((int*)(self)) = ((int)(value));
        *((int*)(((int)(self) + 4))) = 0;
        *((int*)(((int)(self) + 4) + 4)) = 10;
        *((int*)(((int)(self) + 4) + 8)) = -1;
        *((int*)(((int)(self) + 4) + 12)) = 1;
        *((int*)(((int)(self) + 4) + 16)) = 32;
        *((sbyte*)(((int)(self) + 4) + 20)) = ((sbyte)(0));
        return self;
    }
    
    internal static unsafe eka.stream.formatted_cstring* InitFormattedNarrowString(eka.stream.formatted_cstring* self, sbyte* str)
    {
        *((int*)(self)) = ((int)(str));
        *((int*)(((int)(self) + 4))) = 0;
        *((int*)(((int)(self) + 4) + 4)) = 10;
        *((int*)(((int)(self) + 4) + 8)) = -1;
        *((int*)(((int)(self) + 4) + 12)) = 1;
        *((int*)(((int)(self) + 4) + 16)) = 32;
        *((sbyte*)(((int)(self) + 4) + 20)) = ((sbyte)(0));
        return self;
    }
    
    /// <summary>
    /// Copies the data and size of str into self through WideStringAssignChars; str is only read.
    /// </summary>
    internal static unsafe eka.types.wide_string* AssignWideString(eka.types.wide_string* self, eka.types.wide_string* str)
    {
        Module1.WideStringAssignChars(self, ((char*)(*((int*)(str)))), ((uint)(*((int*)(((int)(str) + 4))))));
        return self;
    }
    
    /// <summary>
    /// Example: 0x80070005 shifted right by 16 keeps its sign and becomes 0xFFFF8007, and the mask
    /// leaves 7.
    /// </summary>
    internal static int EKA_GET_RESULT_FACILITY(int res)
    {
        // Facility is bits 16..30 of the result code, with the sign bit masked off, so a negative
        // result still yields a value from 0 to 32767.
        return (((res >> 16) & 32767) & 32767);
    }
    
    /// <summary>
    /// The result code is read from +60 of the exception object.
    /// </summary>
    internal static unsafe int GetExceptionResultCode(eka.ResultCodeException* self)
    {
        return *((int*)(((int)(self) + 60)));
    }
    
    /// <summary>
    /// StringLength measures s before the copy, so s must be NUL-terminated.
    /// </summary>
    internal static unsafe eka.types.wide_string* AssignWideString(eka.types.wide_string* self, char* s)
    {
        Module1.WideStringAssignChars(self, s, Module1.StringLength(s));
        return self;
    }
    
    /// <summary>
    /// The message string is embedded at +24, so its address is computed rather than loaded.
    /// </summary>
    internal static unsafe eka.types.wide_string* GetExceptionMessage(eka.Exception* self)
    {
        return ((eka.types.wide_string*)(((int)(self) + 24)));
    }
    
    /// <summary>
    /// Teardown consists only of destroying the embedded message string.
    /// </summary>
    internal static unsafe void DestroyException(eka.Exception* self)
    {
        Module1.DestroyWideString(Module1.GetExceptionMessage(self));
    }
    
    internal static unsafe void DestroyException(eka.ic* self)
    {
        Module1.DestroyException(((eka.Exception*)(self)));
    }
    
    internal static unsafe void DestroyResultCodeException(eka.ResultCodeException* self)
    {
        Module1.DestroyException(((eka.Exception*)(self)));
    }
    
    internal static unsafe void DestroyException(eka.ie* self)
    {
        Module1.DestroyException(((eka.Exception*)(self)));
    }
    
    /// <summary>
    /// The allocator pointer is the first word of the base, so the address of the base is also the
    /// address of that field.
    /// </summary>
    internal static unsafe eka.IAllocator** GetAllocatorAddress(eka.AllocatorBase* self)
    {
        return ((eka.IAllocator**)(self));
    }
    
    internal static unsafe eka.IStructMetaInfoRegistry** GetMetaInfoRegistryAddress(eka.StructMetaInfoRegistryHolder* self)
    {
        return ((eka.IStructMetaInfoRegistry**)(self));
    }
    
    /// <summary>
    /// Stores a null registry pointer, which GetMetaInfoRegistry reads back as null until something
    /// else is stored.
    /// </summary>
    internal static unsafe eka.StructMetaInfoRegistryHolder* InitMetaInfoRegistryPtr(eka.StructMetaInfoRegistryHolder* self)
    {
        *((int*)(self)) = 0;
        return self;
    }
    
    /// <summary>
    /// A plain pointer needs no teardown, so the body is empty.
    /// </summary>
    internal static unsafe void DestroyNarrowCharPointer(sbyte** _Obj)
    {
    }
    
    internal static unsafe std.allocator_char* DefaultConstructCharAllocator(std.allocator_char* self)
    {
        return self;
    }
    
    /// <summary>
    /// These constructor and destructor helpers for standard string parts either return self or do
    /// nothing; the string fields themselves are written by ResetStdString and AssignStdString.
    /// </summary>
    internal static unsafe std.String_val_char._Bxty* ConstructStdStringBuffer(std.String_val_char._Bxty* self)
    {
        return self;
    }
    
    internal static unsafe void DestroyStdStringBuffer(std.String_val_char._Bxty* self)
    {
    }
    
    internal static unsafe void DestroyStdStringVal(std.String_val_char* self)
    {
    }
    
    internal static unsafe void DestroyCharAllocatorBase(std.jm* self)
    {
    }
    
    internal static unsafe std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return self;
    }
    
    /// <summary>
    /// Resets to the empty inline state: length 0, capacity 15 (16 bytes with the terminator),
    /// first byte NUL.
    /// </summary>
    internal static unsafe void ResetStdString(std.basic_string_char* self)
    {
        *((int*)(((int)(self) + 16))) = 0;
        *((int*)(((int)(self) + 20))) = 15;
        *((sbyte*)(self)) = ((sbyte)(0));
    }
    
    /// <summary>
    /// _Ptr is dereferenced before any check, so it must not be null. The scan counts bytes up to
    /// the NUL and forwards that length to the counted overload.
    /// </summary>
    internal static unsafe std.basic_string_char* AssignStdString(std.basic_string_char* self, sbyte* _Ptr)
    {
        sbyte* p;
        p = _Ptr;
        if (*(_Ptr) != 0)
        {
            do
            {
                p = (p + 1);
            } 
            while (*(p) != 0);
        }
        return Module1.AssignStdString(self, _Ptr, ((uint)((p - _Ptr))));
    }
    
    /// <summary>
    /// Assigns _Count bytes from _Ptr. A text longer than the capacity gets a block of _Count + 1
    /// bytes from AllocateNarrowChars, and the old block is freed when it was on the heap (capacity 16 or more).
    /// The copy is followed by the terminator.
    /// </summary>
    internal static unsafe std.basic_string_char* AssignStdString(std.basic_string_char* self, sbyte* _Ptr, uint _Count)
    {
        uint _Myres;
        sbyte* _Data;
        // The capacity at +20 decides both whether a new block is needed and whether the old one
        // lives on the heap.
        _Myres = ((uint)(*((int*)(((int)(self) + 20)))));
        if ((_Count > _Myres))
        {
            // Example: an inline string with capacity 15 assigned 20 bytes gets a 21-byte block.
            // Since 15 is below 16 nothing is released, and the capacity becomes 20.
            _Data = Module1.AllocateNarrowChars(Module1.GetCharAllocator(self), (_Count + 1));
            if (_Myres >= 16)
            {
                Module1.ReleaseBlock(((void*)(*((int*)(self)))), (_Myres + 1));
            }
            *((int*)(self)) = ((int)(_Data));
            *((int*)(((int)(self) + 20))) = ((int)(_Count));
        }
        // The data pointer is fetched after any swap, so the copy goes to the current buffer;
        // memmove in MoveStdStringChars allows source and target to overlap.
        _Data = Module1.ConstStringData(self);
        Module1.MoveStdStringChars(_Data, _Ptr, _Count);
        *((int*)(((int)(self) + 16))) = ((int)(_Count));
        *(_Data + _Count) = ((sbyte)(0));
        return self;
    }
    
    internal static unsafe void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* self)
    {
    }
    
    /// <summary>
    /// Short-string layout: when the capacity at +20 is below 16 the characters are held inline at
    /// the object itself, otherwise the first word points to heap storage.
    /// </summary>
    internal static unsafe sbyte* StdStringValData(std.String_val_char* self)
    {
        sbyte* result;
        result = ((sbyte*)(self));
        // Compared unsigned, so a corrupt negative capacity is treated as heap storage.
        if (((uint)(*((int*)(((int)(self) + 20))))) >= 16)
        {
            result = ((sbyte*)(*((int*)(self))));
        }
        return result;
    }
    
    /// <summary>
    /// Returns the target pointer, which is what memmove returns.
    /// </summary>
    internal static unsafe sbyte* MoveStdStringChars(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return ((sbyte*)(memmove(((void*)(_First1)), ((void*)(_First2)), _Count)));
    }
    
    internal static unsafe uint GetCharMaxSize(std.allocator_char* traits)
    {
        return uint.MaxValue;
    }
    
    internal static unsafe std.allocator_char* GetCharAllocator(std.jm* self)
    {
        return ((std.allocator_char*)(self));
    }
    
    internal static unsafe std.allocator_char* GetCharAllocator(std.basic_string_char* self)
    {
        return ((std.allocator_char*)(self));
    }
    
    /// <summary>
    /// A string is capped at 2147483647 characters, below the uint.MaxValue that GetCharMaxSize
    /// reports for the allocator.
    /// </summary>
    internal static unsafe uint StdStringMaxSize(std.basic_string_char* self)
    {
        return ((uint)(2147483647));
    }
    
    internal static unsafe std.allocator_char* AsCharAllocator(std.jm* self)
    {
        return ((std.allocator_char*)(self));
    }
    
    internal static unsafe std.allocator_char* AsCharAllocator(std.basic_string_char* self)
    {
        return ((std.allocator_char*)(self));
    }
    
    /// <summary>
    /// For a one-byte character type, bytes equal chars, so the count passes through unchanged.
    /// </summary>
    internal static uint GetCharByteCount(uint _Count)
    {
        return _Count;
    }
    
    /// <summary>
    /// Requests of 4096 bytes or more go through AllocateBigBlockAligned for aligned storage; zero bytes return null
    /// without allocating.
    /// </summary>
    internal static unsafe sbyte* AllocateNarrowChars(std.allocator_char* self, uint _Count)
    {
        void* _Ptr;
        // The 4096 threshold must stay the same as in AllocateStdBlock, because blocks of that size carry the
        // saved-pointer header.
        if (_Count >= 4096)
        {
            _Ptr = Module1.AllocateBigBlockAligned(_Count);
        }
        else
        {
            if (_Count != 0)
            {
                _Ptr = Module1.@new(_Count);
            }
            else
            {
                _Ptr = null;
            }
        }
        return ((sbyte*)(_Ptr));
    }
    
    internal static unsafe void AssignNarrowChar(sbyte* _Left, sbyte* _Right)
    {
        *(_Left) = *(_Right);
    }
    
    internal static unsafe sbyte** ForwardNarrowCharPointerValue(sbyte** _Val)
    {
        return _Val;
    }
    
    internal static unsafe sbyte** ForwardNarrowCharPointerReference(sbyte** _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Copies the pointer word from _Val into _Obj.
    /// </summary>
    internal static unsafe void ConstructNarrowCharPointer(sbyte** _Obj, sbyte** _Val)
    {
        *((int*)(_Obj)) = *((int*)(_Val));
    }
    
    internal static uint ConvertStringSize(uint _Len)
    {
        return _Len;
    }
    
    /// <summary>
    /// Counts bytes up to the first NUL; _First must not be null because it is read before any
    /// test.
    /// </summary>
    internal static unsafe uint NarrowCharTraitsLength(sbyte* _First)
    {
        sbyte* _Next;
        _Next = _First;
        if (*(_First) != 0)
        {
            do
            {
                _Next = (_Next + 1);
            } 
            while (*(_Next) != 0);
        }
        return ((uint)((_Next - _First)));
    }

    /// <summary>
    /// Does the same scan and assign as the one-argument AssignStdString, so _Ptr must likewise not
    /// be null.
    /// </summary>
    internal static unsafe std.basic_string_char* AssignCStringToStdString(std.basic_string_char* self, sbyte* _Ptr)
    {
        sbyte* p;
        p = _Ptr;
        if (*(_Ptr) != 0)
        {
            do
            {
                p = (p + 1);
            } 
            while (*(p) != 0);
        }
        return Module1.AssignStdString(self, _Ptr, ((uint)((p - _Ptr))));
    }
    
    /// <summary>
    /// This accessor and MetaInfoRegistryValue read the same first word.
    /// </summary>
    internal static unsafe eka.IStructMetaInfoRegistry* GetMetaInfoRegistry(eka.StructMetaInfoRegistryHolder* self)
    {
        return ((eka.IStructMetaInfoRegistry*)(*((int*)(self))));
    }
    
    internal static unsafe eka.IStructMetaInfoRegistry* MetaInfoRegistryValue(eka.StructMetaInfoRegistryHolder* self)
    {
        return ((eka.IStructMetaInfoRegistry*)(*((int*)(self))));
    }
    
    /// <summary>
    /// Ties return _Left, because _Right is chosen only when it is strictly greater.
    /// </summary>
    internal static unsafe uint* MaxUInt(uint* _Left, uint* _Right)
    {
        uint* _Maxval;
        if ((((uint)(*((int*)(_Left)))) < ((uint)(*((int*)(_Right))))))
        {
            _Maxval = _Right;
        }
        else
        {
            _Maxval = _Left;
        }
        return _Maxval;
    }
    
    /// <summary>
    /// Ties return _Left, because _Right is chosen only when it is strictly smaller.
    /// </summary>
    internal static unsafe uint* MinUInt(uint* _Left, uint* _Right)
    {
        uint* _Minval;
        if ((((uint)(*((int*)(_Right)))) < ((uint)(*((int*)(_Left))))))
        {
            _Minval = _Right;
        }
        else
        {
            _Minval = _Left;
        }
        return _Minval;
    }
    
    internal static int IntMaxValue()
    {
        return 2147483647;
    }
    
    /// <summary>
    /// AllocateNarrowChars and AllocateStdBlock call this for requests of 4096 bytes or more.
    /// </summary>
    internal static unsafe void* AllocateBigBlockAligned(uint _Bytes)
    {
        void* _Block;
        void* _Ptr;
        uint _Size;
        // Example: a _Bytes of uint.MaxValue - 10 plus 35 wraps to 24, which is not greater than
        // _Bytes, so RaiseNativeError is called.
        _Size = _Bytes + 35;
        // An unsigned wrap of _Bytes + 35 would make the size too small, so it is detected before
        // allocating.
        if (_Size <= _Bytes)
        {
            Module1.RaiseNativeError();
        }
        _Block = Module1.@new(_Size);
        if (_Block != null)
        {
            // The 35 extra bytes guarantee at least 4 bytes of room before the aligned pointer to
            // hold the saved block address.
            _Ptr = ((void*)((((uint)(_Block)) + 35) & 4294967264u));
            *((int*)(((int)(_Ptr) - 4))) = ((int)(_Block));
            return _Ptr;
        }
        // Reached only when new returned null.
        Module1._invalid_parameter_noinfo_noreturn();
        return null;
    }
    
    internal static unsafe void* AllocateDefaultBlock(uint _Bytes)
    {
        return Module1.@new(_Bytes);
    }
    
    /// <summary>
    /// Uses the same size dispatch as AllocateNarrowChars: the aligned path from 4096 bytes, new
    /// below that, and null for zero.
    /// </summary>
    internal static unsafe void* AllocateStdBlock(uint _Bytes)
    {
        if (_Bytes >= 4096)
        {
            return Module1.AllocateBigBlockAligned(_Bytes);
        }
        if (_Bytes != 0)
        {
            return Module1.@new(_Bytes);
        }
        return null;
    }
    
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool IsAllocatorNull(eka.AllocatorBase* self)
    {
        // Tests the allocator pointer held in the first word.
        return (*((eka.IAllocator**)(self))) == null;
    }
    
    internal static unsafe eka.types.wide_string_vector_range* AsWideStringVectorRange(eka.types.wide_string_vector* self)
    {
        return ((eka.types.wide_string_vector_range*)(self));
    }
    
    /// <summary>
    /// The contents are always destroyed; bit 0 of flags also frees the 32-byte object itself, and
    /// self is returned either way.
    /// </summary>
    internal static unsafe void* DeleteWideString(eka.types.wide_string* self, uint flags)
    {
        Module1.DestroyWideString(self);
        if ((flags & 1) != 0)
        {
            delete(((void*)(self)), 32);
        }
        return self;
    }
    
    internal static unsafe void DestroyWideStringInPlace(eka.types.wide_string* p)
    {
        Module1.DestroyWideString(p);
    }
    
    /// <summary>
    /// Walks [begin, end) in 32-byte steps, one wide string each; begin equal to end does nothing.
    /// DestroyWideStringElements and DestroyWideStrings repeat the same walk.
    /// </summary>
    internal static unsafe void DestroyWideStringRange(eka.types.wide_string* begin, eka.types.wide_string* end)
    {
        eka.types.wide_string* _Cur;
        _Cur = begin;
        if ((!((begin == end))))
        {
            do
            {
                Module1.DestroyWideString(_Cur);
                _Cur = ((eka.types.wide_string*)(((byte*)(_Cur)) + 32));
            } 
            while ((!((_Cur == end))));
        }
    }
    
    internal static unsafe void DestroyWideStringElements(eka.types.wide_string* begin, eka.types.wide_string* end)
    {
        eka.types.wide_string* _Cur;
        _Cur = begin;
        if ((!((begin == end))))
        {
            do
            {
                Module1.DestroyWideString(_Cur);
                _Cur = ((eka.types.wide_string*)(((byte*)(_Cur)) + 32));
            } 
            while ((!((_Cur == end))));
        }
    }
    
    internal static unsafe void DestroyWideStrings(eka.types.wide_string* begin, eka.types.wide_string* end)
    {
        eka.types.wide_string* _Cur;
        _Cur = begin;
        if ((!((begin == end))))
        {
            do
            {
                Module1.DestroyWideString(_Cur);
                _Cur = ((eka.types.wide_string*)(((byte*)(_Cur)) + 32));
            } 
            while ((!((_Cur == end))));
        }
    }
    
    internal static unsafe void ClearWideStringVector(eka.types.wide_string_vector* self)
    {
        eka.types.wide_string* _Cur;
        eka.types.wide_string* _Last;
        // Elements are destroyed from begin to end, and then end is reset to begin. The storage
        // and the capacity-end pointer stay as they are, so the block can still be reused or
        // released afterwards.
        _Last = ((eka.types.wide_string*)(*((int*)(((int)(self) + 4)))));
        _Cur = ((eka.types.wide_string*)(*((int*)(self))));
        if ((!((_Cur == _Last))))
        {
            do
            {
                Module1.DestroyWideString(_Cur);
                _Cur = ((eka.types.wide_string*)(((byte*)(_Cur)) + 32));
            } 
            while ((!((_Cur == _Last))));
        }
        *((int*)(((int)(self) + 4))) = *((int*)(self));
    }
    
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool HasWideStringVectorStorage(eka.types.wide_string_vector_storage* self)
    {
        // The result is true exactly when the begin pointer is non-null.
        int subscript;
        if (*((int*)(self)) == 0)
        {
            subscript = 0;
        }
        else
        {
            subscript = 1;
        }
        return subscript != 0;
    }
    
    internal static unsafe uint GetWideStringVectorCapacity(eka.types.wide_string_vector_range* self)
    {
        // Capacity in elements: byte span from begin to capacity end divided by 32 (shift by 5).
        return ((uint)(((*((int*)(((int)(self) + 8)))) - *((int*)(self))) >> 5));
    }
    
    internal static unsafe void DeallocateWideStringVectorStorage(eka.types.wide_string_vector_storage* self)
    {
        uint storage;
        storage = ((uint)(*((int*)(self))));
        if ((!((storage == 0))))
        {
            // The count handed back is (capacity end - begin) >> 5, so 4 slots spanning 128 bytes
            // report 4; the call goes through the allocator at +12.
            Module1.ReleaseCr(((eka.abi_v1_allocator*)(((int)(self) + 12))), ((void*)(storage)), (((uint)(*((int*)(((int)(self) + 8))))) - storage) >> 5);
        }
    }
    
    internal static unsafe void DestroyWideStringVector(eka.types.wide_string_vector* self)
    {
        // Elements are destroyed before the storage is released, while their memory is still
        // allocated.
        Module1.ClearWideStringVector(self);
        Module1.DeallocateWideStringVectorStorage(((eka.types.wide_string_vector_storage*)(self)));
    }
    
    internal static unsafe eka.types.wide_string_vector_allocator_holder* ConstructWideStringVectorStorage(eka.types.wide_string_vector_allocator_holder* vector, eka.abi_v1_allocator* allocator)
    {
        eka.abi_v1_allocator* _0;
        // The allocator reference is built at +12, after the three range pointers.
        _0 = ((eka.abi_v1_allocator*)(((int)(vector) + 12)));
        Module1.ConstructAllocatorRef(((eka.AllocatorBase*)(_0)), ((eka.AllocatorBase*)(allocator)));
        return vector;
    }
    
    /// <summary>
    /// Example: size 2 and capacity 4 put end at storage + 64 and capacity end at storage + 128.
    /// </summary>
    internal static unsafe void InitWideStringVectorRangeWithSize(eka.types.wide_string_vector_range* self, eka.types.wide_string* storage, uint size, uint capacity)
    {
        *((int*)(self)) = ((int)(storage));
        *((int*)(((int)(self) + 4))) = (int)((size * 32)) + (int)(storage);
        *((int*)(((int)(self) + 8))) = (int)((capacity * 32)) + (int)(storage);
    }
    
    /// <summary>
    /// Starts an empty range over n slots: end equals begin, and capacity end is storage + n * 32.
    /// </summary>
    internal static unsafe void InitWideStringVectorRange(eka.types.wide_string_vector_range* self, eka.types.wide_string* storage, uint n)
    {
        *((int*)(self)) = ((int)(storage));
        *((int*)(((int)(self) + 4))) = ((int)(storage));
        *((int*)(((int)(self) + 8))) = (int)((n * 32)) + (int)(storage);
    }
    
    /// <summary>
    /// Zeroes begin, end and capacity end; the allocator at +12 is left as it is.
    /// </summary>
    internal static unsafe void ResetWideStringVectorStorage(eka.types.wide_string_vector_storage* self)
    {
        *((int*)(self)) = 0;
        *((int*)(((int)(self) + 4))) = 0;
        *((int*)(((int)(self) + 8))) = 0;
    }
    
    internal static unsafe void WideStringVectorNoOp(eka.types.wide_string_vector* self)
    {
    }
    
    internal static unsafe void InitWideStringVector(eka.types.wide_string_vector* self)
    {
        // The allocator at +12 is set up first, then the three pointers are zeroed, which leaves
        // an empty vector with no storage.
        Module1.ConstructAllocatorRef(((eka.AllocatorBase*)(((int)(self) + 12))));
        Module1.ResetWideStringVectorStorage(((eka.types.wide_string_vector_storage*)(self)));
    }
    
    internal static unsafe eka.IObject* CastToIObjectWithTag(std.ay tag, eka.IObject* @object, eka.mpl_v2.ObjectTag unused)
    {
        return @object;
    }
    
    internal static unsafe eka.IObject* CastToIObject(eka.IObject* @object)
    {
        return @object;
    }
    
    /// <summary>
    /// Only stores p; no call is made on the object, whatever the attach argument.
    /// </summary>
    internal static unsafe eka.ObjectHolder* ConstructObjectPtr(eka.ObjectHolder* self, eka.attach_ref_t attach, eka.IObject* p)
    {
        *((int*)(self)) = ((int)(p));
        return self;
    }
    
    /// <summary>
    /// A plain swap of one slot, with no synchronisation and no call on either object.
    /// </summary>
    internal static unsafe eka.IObject* ExchangeObject(eka.IObject** val, eka.IObject* newVal)
    {
        eka.IObject* oldVal;
        oldVal = ((eka.IObject*)(*((int*)(val))));
        *((int*)(val)) = ((int)(newVal));
        return oldVal;
    }
    
    /// <summary>
    /// The holder is left null and the previous pointer is handed to the caller.
    /// </summary>
    internal static unsafe eka.IObject* DetachObject(eka.ObjectHolder* self)
    {
        eka.IObject* result;
        result = ((eka.IObject*)(*((int*)(self))));
        *((int*)(self)) = 0;
        return result;
    }
    
    internal static unsafe eka.ObjectHolder* ConstructObjectPtr(eka.ObjectHolder* self, eka.ObjectHolder* p)
    {
        // p is cleared before self is written, so the value moves rather than being shared, and
        // the result is still correct when self and p are the same holder.
        eka.IObject* tmp;
        tmp = ((eka.IObject*)(*((int*)(p))));
        *((int*)(p)) = 0;
        *((int*)(self)) = ((int)(tmp));
        return self;
    }
    
    /// <summary>
    /// Source vectors use the same layout as wide-string vectors, with the allocator at +12, but
    /// their elements are 72 bytes.
    /// </summary>
    internal static unsafe eka.types.source_vector_allocator_holder* ConstructSourceVectorStorage(eka.types.source_vector_allocator_holder* vector, eka.abi_v1_allocator* allocator)
    {
        eka.abi_v1_allocator* _0;
        _0 = ((eka.abi_v1_allocator*)(((int)(vector) + 12)));
        Module1.ConstructAllocatorRef(((eka.AllocatorBase*)(_0)), ((eka.AllocatorBase*)(allocator)));
        return vector;
    }
    
    /// <summary>
    /// Example: size 1 and capacity 3 give end at storage + 72 and capacity end at storage + 216.
    /// </summary>
    internal static unsafe void InitSourceVectorRangeWithSize(eka.types.source_vector_range* self, updater.Source* storage, uint size, uint capacity)
    {
        *((int*)(self)) = ((int)(storage));
        *((int*)(((int)(self) + 4))) = (int)((size * 72)) + (int)(storage);
        *((int*)(((int)(self) + 8))) = (int)((capacity * 72)) + (int)(storage);
    }
    
    /// <summary>
    /// End equals begin, and capacity end is storage + n * 72.
    /// </summary>
    internal static unsafe void InitSourceVectorRange(eka.types.source_vector_range* self, updater.Source* storage, uint n)
    {
        *((int*)(self)) = ((int)(storage));
        *((int*)(((int)(self) + 4))) = ((int)(storage));
        *((int*)(((int)(self) + 8))) = (int)((n * 72)) + (int)(storage);
    }
    
    internal static unsafe void ResetSourceVectorStorage(eka.types.source_vector_storage* self)
    {
        *((int*)(self)) = 0;
        *((int*)(((int)(self) + 4))) = 0;
        *((int*)(((int)(self) + 8))) = 0;
    }
    
    internal static unsafe void SourceVectorNoOp(eka.types.source_vector* self)
    {
    }
    
    /// <summary>
    /// Destroys each 72-byte Source in [begin, end); nothing happens when the two are equal.
    /// </summary>
    internal static unsafe void DestroySourceElements(updater.Source* begin, updater.Source* end)
    {
        updater.Source* _Cur;
        _Cur = begin;
        if ((!((begin == end))))
        {
            do
            {
                Module1.DestroySource(_Cur);
                _Cur = ((updater.Source*)(((byte*)(_Cur)) + 72));
            } 
            while ((!((_Cur == end))));
        }
    }
    
    internal static unsafe void ClearSourceVector(eka.types.source_vector* self)
    {
        updater.Source* _Cur;
        updater.Source* _Last;
        // Destroys the live elements and sets end back to begin, keeping the storage so it can be
        // reused.
        _Last = ((updater.Source*)(*((int*)(((int)(self) + 4)))));
        _Cur = ((updater.Source*)(*((int*)(self))));
        if ((!((_Cur == _Last))))
        {
            do
            {
                Module1.DestroySource(_Cur);
                _Cur = ((updater.Source*)(((byte*)(_Cur)) + 72));
            } 
            while ((!((_Cur == _Last))));
        }
        *((int*)(((int)(self) + 4))) = *((int*)(self));
    }
    
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool HasSourceVectorStorage(eka.types.source_vector_storage* self)
    {
        // The result is true exactly when the begin pointer is non-null.
        int subscript;
        if (*((int*)(self)) == 0)
        {
            subscript = 0;
        }
        else
        {
            subscript = 1;
        }
        return subscript != 0;
    }
    
    internal static unsafe uint GetSourceCapacity(eka.types.source_vector_range* self)
    {
        // A plain division by 72 is used because that size is not a power of two; 216 bytes give
        // 3.
        return ((uint)((((*((int*)(((int)(self) + 8)))) - *((int*)(self))) / 72)));
    }
    
    internal static unsafe void DeallocateSourceVectorStorage(eka.types.source_vector_storage* self)
    {
        uint storage;
        storage = ((uint)(*((int*)(self))));
        if ((!((storage == 0))))
        {
            // The capacity passed back is measured in Source elements, as the allocator expects.
            Module1.ReleaseSource(((eka.abi_v1_allocator*)(((int)(self) + 12))), ((void*)(storage)), ((uint)((((*((int*)(((int)(self) + 8)))) - (int)(storage)) / 72))));
        }
    }
    
    /// <summary>
    /// Both flag bytes at +0 and +1 start as 1, and the wide string at +4 is default-constructed;
    /// DestroyHttpsSettings tears down that same string.
    /// </summary>
    internal static unsafe updater.HttpsSettings* InitHttpsSettings(updater.HttpsSettings* self)
    {
        *((sbyte*)(self)) = ((sbyte)(1));
        *((sbyte*)(((int)(self) + 1))) = ((sbyte)(1));
        Module1.DefaultConstructWideString(((eka.types.wide_string*)(((int)(self) + 4))));
        return self;
    }
    
    internal static unsafe void DestroyHttpsSettings(updater.HttpsSettings* self)
    {
        Module1.DestroyWideString(((eka.types.wide_string*)(((int)(self) + 4))));
    }
    
    /// <summary>
    /// Stores the enum value as the holder's only word.
    /// </summary>
    internal static unsafe eka.BasesSignatureTypeValue* InitBasesSignatureType(eka.BasesSignatureTypeValue* self, updater.bases_signature_type.Enum value)
    {
        *((int*)(self)) = ((int)(value));
        return self;
    }
    
    /// <summary>
    /// Keeps a pointer to element, not a copy of it.
    /// </summary>
    internal static unsafe eka.vector_detail.inserter_copy_t* InitSourceInserter(eka.vector_detail.inserter_copy_t* self, updater.Source* element)
    {
        *((int*)(self)) = ((int)(element));
        return self;
    }
    
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool CanAppendSourcesInPlace(eka.types.source_vector* self, uint n)
    {
        // 59652323 is the largest n for which n * 72 fits in 32 bits (59652323 * 72 = 4294967256),
        // so the multiplication below cannot wrap; larger counts answer false.
        if (n <= 59652323)
        {
            int subscript;
            // The spare room is capacity end minus end, in bytes, and n fits when that is at least
            // n * 72. Example: 144 spare bytes take n 2 but not 3.
            if (((uint)(((*((int*)(((int)(self) + 8)))) - *((int*)(((int)(self) + 4)))))) < (n * 72))
            {
                subscript = 0;
            }
            else
            {
                subscript = 1;
            }
            return subscript != 0;
        }
        else
        {
            return false;
        }
    }
    
    internal static unsafe eka.types.source_vector_range* AsSourceRange(eka.types.source_vector* self)
    {
        return ((eka.types.source_vector_range*)(self));
    }
    
    /// <summary>
    /// Allocates room for n Source elements and records begin, end of the storage and the owning
    /// allocator, so the block can be handed back to that same allocator.
    /// </summary>
    internal static unsafe eka.SourceTempStorage* AllocateSourceStorage(eka.SourceTempStorage* self, eka.abi_v1_allocator* allocator, uint n)
    {
        updater.Source* ptr;
        // Example: n 4 puts the end pointer at ptr + 288.
        ptr = Module1.AllocateSource(allocator, n);
        *((int*)(self)) = ((int)(ptr));
        *((int*)(((int)(self) + 4))) = (int)((n * 72)) + (int)(ptr);
        *((int*)(((int)(self) + 8))) = ((int)(allocator));
        return self;
    }
    
    internal static unsafe uint* MinUIntPreferRight(uint* left, uint* right)
    {
        // Returns right when the values are equal, unlike MinUInt, which returns left on ties.
        uint* subscript;
        if ((((uint)(*((int*)(left)))) >= ((uint)(*((int*)(right))))))
        {
            subscript = right;
        }
        else
        {
            subscript = left;
        }
        return subscript;
    }
    
    internal static unsafe eka.types.source_vector_range* GetSourceRange(eka.types.source_vector* self)
    {
        return ((eka.types.source_vector_range*)(self));
    }
    
    /// <summary>
    /// Element count (end minus begin, divided by 72), as opposed to GetSourceCapacity, which measures capacity.
    /// </summary>
    internal static unsafe uint GetSourceCount(eka.types.source_vector* self)
    {
        // Example: 216 bytes between begin and end give 3 elements.
        return ((uint)((((*((int*)(((int)(self) + 4)))) - *((int*)(self))) / 72)));
    }
}
