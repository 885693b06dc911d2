/*
 * Manages unmanaged storage for narrow (sbyte) and wide (char) strings, byte vectors,
 * single-pointer holders, GCHandle slots for an updater task and a radix number writer, all
 * addressed by fixed byte offsets with pointers stored as 32-bit ints. Each string keeps its data
 * pointer at offset 0, its size at 4, its capacity at 8, an allocator reference at 12 and an
 * inline buffer at 16. A heap block of capacity + 1 elements is used only once a text outgrows
 * that inline room, and every assign or insert writes a terminator at data[size]. Managed strings
 * come in through MarshalNarrowString and MarshalWideString, which copy a temporary HGlobal buffer
 * into the assign methods, and go back out through InteropConvert. Holders built from another
 * holder take its pointer and zero the source, and eka error codes below zero are raised as
 * EkaException.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Versioning;

internal partial class Module1
{
    /// <summary>
    /// Returns the ANSI copy as an HGlobal block that the caller owns and must release with
    /// Marshal.FreeHGlobal; a null string gives a null pointer, as StringToHGlobalAnsi does.
    /// </summary>
    internal static unsafe sbyte* AllocHGlobalAnsiString(string @string)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(@string).ToPointer();
    }
    internal static unsafe sbyte* IntPtrToSBytePointer(System.IntPtr intPtr)
    {
        return (sbyte*)intPtr.ToPointer();
    }
    /// <summary>
    /// Despite the parameter name, only whether the char pointer is null is tested; the message
    /// bytes are read up to their NUL to build the ArgumentException text. RequireWideChars2 has
    /// the same body.
    /// </summary>
    internal static unsafe void RequireWideChars(char* condition, sbyte* message)
    {
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }
    internal static unsafe void MarshalNarrowString(string @string, eka.types.narrow_string* outputString)
    {
        string text;
        // A null managed string becomes an empty one, so outputString ends with size 0 and only
        // its terminator instead of being left as it was.
        if (@string == null)
        {
            text = string.Empty;
        }
        else
        {
            text = @string;
        }
        // The ANSI copy is temporary. NarrowStringAssignChars is expected to copy it into outputString, because the
        // buffer is freed right after, on the next line, and outputString must not keep ptr.
        sbyte* ptr = (sbyte*)Marshal.StringToHGlobalAnsi(text).ToPointer();
        // size is text.Length; for "abc" that is 3, so three bytes are copied and
        // NarrowStringAssignChars puts the terminator at index 3.
        uint size = (uint)text.Length;
        NarrowStringAssignChars(outputString, ptr, size);
        // If NarrowStringAssignChars throws, this free never runs and the unmanaged buffer leaks.
        Marshal.FreeHGlobal(new System.IntPtr(ptr));
    }
    /// <summary>
    /// Same work as NarrowStringAssignChars, returning self so the call can be chained.
    /// </summary>
    internal static unsafe eka.types.narrow_string* NarrowStringAssign(eka.types.narrow_string* self, sbyte* s, uint n)
    {
        NarrowStringAssignChars(self, s, n);
        return self;
    }
    /// <summary>
    /// Assigns n bytes from s. A text longer than the capacity gets a new block of n + 1 bytes
    /// from AllocateNarrowStringBuffer and the old heap block goes back through ReleaseNarrowStringStorage; the copy is followed by the
    /// terminator. The wide twin is WideStringAssignChars.
    /// </summary>
    internal static unsafe void NarrowStringAssignChars(eka.types.narrow_string* self, sbyte* s, uint n)
    {
        // Growth is decided against the capacity at offset 8 only. A text that fits reuses the
        // current buffer, inline or heap, and nothing ever shrinks. Example: inline capacity 15
        // and n = 20 allocates 21 bytes, and the capacity becomes exactly 20.
        if (n > (uint)(*(int*)((byte*)self + 8)))
        {
            // The new block is obtained before anything is written, so if the allocation throws,
            // self still has its old pointer, size and capacity.
            sbyte* ptr = AllocateNarrowStringBuffer(self, n);
            // ReleaseNarrowStringStorage frees only a heap block, so nothing is freed from the
            // inline state. The old text is not copied because it is about to be overwritten.
            ReleaseNarrowStringStorage((eka.types.narrow_string_base*)self, null);
            *(int*)self = (int)ptr;
            *(int*)((byte*)self + 8) = (int)n;
        }
        // memmove copies n bytes from s, so s must have at least n readable bytes. With n = 0
        // nothing is copied, but the size and the terminator are still reset below.
        MoveNarrowChars(*(sbyte**)self, s, n);
        *(int*)((byte*)self + 4) = (int)n;
        // The terminator goes at data[n], which lies inside the n + 1 bytes that a capacity of n
        // always provides.
        AssignNarrowChar(*(sbyte**)self + n, 0);
    }
    /// <summary>
    /// The begin and end readers below share one layout. Begin is the data pointer at offset 0, and
    /// end is data plus the size at offset 4, so end points at the terminator; for "abc" it is data
    /// + 3.
    /// </summary>
    internal static unsafe sbyte* NarrowStringRangeBegin(eka.types.narrow_string* r)
    {
        return *(sbyte**)r;
    }
    internal static unsafe sbyte* NarrowStringRangeEnd(eka.types.narrow_string* r)
    {
        return *(sbyte**)r + *(int*)((byte*)r + 4);
    }
    /// <summary>
    /// The container forms return the same values as the range forms, and so do NarrowStringBegin
    /// and NarrowStringEnd.
    /// </summary>
    internal static unsafe sbyte* NarrowStringContainerBegin(eka.types.narrow_string* c)
    {
        return *(sbyte**)c;
    }
    internal static unsafe sbyte* NarrowStringContainerEnd(eka.types.narrow_string* c)
    {
        return *(sbyte**)c + *(int*)((byte*)c + 4);
    }
    internal static unsafe sbyte* NarrowStringEnd(eka.types.narrow_string* self)
    {
        return *(sbyte**)self + *(int*)((byte*)self + 4);
    }
    internal static unsafe sbyte* NarrowStringBegin(eka.types.narrow_string* self)
    {
        return *(sbyte**)self;
    }
    /// <summary>
    /// Each range test subtracts the range start as an unsigned value, so a character below the
    /// start wraps to a large number and fails the single &lt;= test. Negative sbyte values also
    /// become large and fail all three tests. Example: 'C' (67) gives 67 - 65 = 2 &lt;= 5, and 67 -
    /// 55 = 12 is stored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryDecodeHexDigit(sbyte ch, byte* data)
    {
        uint num = (uint)ch;
        uint num2 = num - 65u;
        bool result;
        if (num2 <= 5u)
        {
            *(sbyte*)data = (sbyte)(num - 55u);
            result = true;
        }
        else
        {
            uint num3 = num - 97u;
            // Lower-case 'a' to 'f' are mapped through ch - 87, so 'f' (102) stores 15.
            if (num3 <= 5u)
            {
                *(sbyte*)data = (sbyte)(num - 87u);
                result = true;
            }
            else
            {
                // Digits store ch - 48, so '7' (55) stores 7. Any other character returns false
                // and leaves *data unwritten.
                uint num4 = num - 48u;
                if (num4 <= 9u)
                {
                    *(sbyte*)data = (sbyte)num4;
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Returns a fixed 4294967294 whatever self is. At that size, the capacity + 1 in
    /// AllocateNarrowStringBuffer comes to 4294967295 and still fits in a uint.
    /// </summary>
    internal static unsafe uint NarrowStringMaxSize(eka.types.narrow_string* self)
    {
        return 4294967294u;
    }
    /// <summary>
    /// The allocator reference is at offset 12; a null self gives null rather than the address 12.
    /// </summary>
    internal static unsafe eka.abi_v1_allocator* NarrowStringStorageAllocator(eka.types.narrow_string* self)
    {
        return self != null ? (eka.abi_v1_allocator*)((byte*)self + 12) : null;
    }
    /// <summary>
    /// Asks for one byte more than capacity, which is room for the terminator that assign and
    /// insert write at data[size]. A capacity of 20 takes a 21-byte block, the same n + 1 that
    /// ReleaseNarrowStringStorage passes when it frees.
    /// </summary>
    internal static unsafe sbyte* AllocateNarrowStringBuffer(eka.types.narrow_string* self, uint capacity)
    {
        return AllocateSBytes(self != null ? (eka.abi_v1_allocator*)((byte*)self + 12) : null, capacity + 1u);
    }
    /// <summary>
    /// Grows the length by count bytes at position pos, filled with ch: the storage grows to size
    /// + count when needed (old text copied, old heap block freed), the tail from pos moves up by
    /// count and the gap is filled. The tag argument is not read. The wide twin is WideStringInsertFill.
    /// </summary>
    internal static unsafe void NarrowStringInsertFill(eka.types.narrow_string* self, uint tag, uint count, uint ch, uint pos)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        uint num2 = num + count;
        // Growth sets the capacity to exactly size + count, with no spare room. Example: size 10
        // held inline (capacity 15) plus count 8 gives 18 > 15, so a 19-byte block is taken.
        if (num2 > (uint)(*(int*)((byte*)self + 8)))
        {
            sbyte* ptr = AllocateNarrowStringBuffer(self, num2);
            // The old text is copied into the new block before the release, because the release
            // frees a heap buffer; from the inline state the copy is still needed because data
            // will point away from the inline bytes.
            MoveNarrowChars(ptr, *(sbyte**)self, num);
            ReleaseNarrowStringStorage((eka.types.narrow_string_base*)self, null);
            *(int*)self = (int)ptr;
            *(int*)((byte*)self + 8) = (int)num2;
        }
        // data is read after the possible swap, so the moves below work on the current buffer.
        sbyte* data = *(sbyte**)self;
        // memmove handles the overlap as the tail from pos shifts up by count, and num - pos
        // relies on pos being no greater than the size. Example: "abcd" with pos 1 and count 2
        // moves "bcd" from index 1 to index 3.
        MoveNarrowChars(data + pos + count, data + pos, num - pos);
        // Continuing the example with ch 'x', indexes 1 and 2 become 'x', which gives "axxbcd".
        for (uint i = 0u; i < count; i++)
        {
            AssignNarrowChar(data + pos + i, (sbyte)ch);
        }
        *(int*)((byte*)self + 4) = (int)num2;
        // The terminator goes at the new size, index 6 in the example.
        AssignNarrowChar(data + num2, 0);
    }
    internal static unsafe void ResizeNarrowString(eka.types.narrow_string* self, uint new_size)
    {
        // The current size is held at offset 4. Growing goes through NarrowStringInsertFill to make room for new_size
        // - num more elements; shrinking only writes the new size and leaves the contents and
        // capacity as they are.
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (new_size > num)
        {
            // Example: size 3 grown to 8 asks NarrowStringInsertFill for 5 more elements, with num as the position
            // they are added at.
            NarrowStringInsertFill(self, 0, new_size - num, 0u, num);
        }
        else
        {
            *(int*)((byte*)self + 4) = (int)new_size;
        }
    }
    /// <summary>
    /// Uses memmove, so source and destination may overlap, as in the tail shift of
    /// NarrowStringInsertFill; the destination is returned.
    /// </summary>
    internal static unsafe sbyte* MoveNarrowChars(sbyte* s, sbyte* p, uint n)
    {
        memmove((void*)s, (void*)p, n);
        return s;
    }
    /// <summary>
    /// Exposes the GUID's bytes in memory order; GuidBegin returns the same address.
    /// </summary>
    internal static unsafe byte* GuidData(eka.guid_t* self)
    {
        return (byte*)(void*)self;
    }
    /// <summary>
    /// The distance is a byte count. end must not come before begin, because a negative distance
    /// would wrap to a large uint.
    /// </summary>
    internal static unsafe uint ByteDistance(sbyte* begin, sbyte* end)
    {
        return (uint)(end - begin);
    }
    /// <summary>
    /// The four CopyChars variants share one body. Each copies end - begin bytes with memmove,
    /// skips the call for an empty range and returns out advanced past the copy, so copies can be
    /// chained; copying 5 bytes returns out + 5.
    /// </summary>
    internal static unsafe sbyte* CopyChars(sbyte* begin, sbyte* end, sbyte* @out)
    {
        uint num = (uint)(end - begin);
        if (num != 0u)
        {
            memmove((void*)@out, (void*)begin, num);
        }
        return @out + num;
    }
    internal static unsafe sbyte* CopyCharsUnchecked(sbyte* begin, sbyte* end, sbyte* @out)
    {
        uint num = (uint)(end - begin);
        if (num != 0u)
        {
            memmove((void*)@out, (void*)begin, num);
        }
        return @out + num;
    }
    internal static unsafe sbyte* CopyCharsTrivial(sbyte* begin, sbyte* end, sbyte* @out)
    {
        uint num = (uint)(end - begin);
        if (num != 0u)
        {
            memmove((void*)@out, (void*)begin, num);
        }
        return @out + num;
    }
    internal static unsafe sbyte* CopyCharsMemmove(sbyte* begin, sbyte* end, sbyte* @out)
    {
        uint num = (uint)(end - begin);
        if (num != 0u)
        {
            memmove((void*)@out, (void*)begin, num);
        }
        return @out + num;
    }
    /// <summary>
    /// Copy construction: shares other's allocator, starts from the empty inline state and copies
    /// the text through NarrowStringAssignChars. The wide twin is CopyConstructWideStringBase.
    /// </summary>
    internal static unsafe void CopyConstructNarrowStringBase(eka.types.narrow_string_base* self, eka.types.narrow_string_base* other)
    {
        // The allocator reference is copied first, so any heap block needed for a long text comes
        // from other's allocator.
        ConstructAllocatorRef((eka.AllocatorBase*)((byte*)self + 12), (eka.AllocatorBase*)((byte*)other + 12));
        // After this reset the capacity is 15, so texts of up to 15 bytes stay inline and only
        // longer ones allocate; a 20-byte text takes a 21-byte block.
        ResetNarrowStringToInline(self);
        // Only other's size is copied, not its capacity, so the copy of a string with spare
        // capacity is allocated at exactly its length.
        NarrowStringAssignChars((eka.types.narrow_string*)self, *(sbyte**)other, (uint)(*(int*)((byte*)other + 4)));
    }
    internal static unsafe eka.types.narrow_string_base* ForwardNarrowStringBase(eka.types.narrow_string_base* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Typed wrapper over CopyConstructNarrowStringBase; the pointer is only recast, and both views
    /// use the same offsets.
    /// </summary>
    internal static unsafe eka.types.narrow_string* CopyConstructNarrowString(eka.types.narrow_string* self, eka.types.narrow_string* other)
    {
        CopyConstructNarrowStringBase((eka.types.narrow_string_base*)self, (eka.types.narrow_string_base*)other);
        return self;
    }
    /// <summary>
    /// Sets only the allocator reference at offset 12. The data, size and capacity fields are left
    /// as they are, so they still have to be set afterwards, for example by
    /// ResetNarrowStringToInline.
    /// </summary>
    internal static unsafe eka.types.narrow_string_allocator_holder* ConstructNarrowStringStorage(eka.types.narrow_string_allocator_holder* self, eka.abi_v1_allocator* allocator)
    {
        eka.abi_v1_allocator* ptr = (eka.abi_v1_allocator*)((byte*)self + 12);
        ConstructAllocatorRef((eka.AllocatorBase*)ptr, (eka.AllocatorBase*)allocator);
        return self;
    }
    /// <summary>
    /// Fills the first three words as an empty range over first: data is first, size is 0 and there
    /// is room for n elements.
    /// </summary>
    internal static unsafe void InitNarrowStringRange(eka.types.narrow_string_rep* self, sbyte* first, uint n)
    {
        *(int*)self = (int)first;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = (int)n;
    }
    /// <summary>
    /// The inline buffer starts at offset 16 and holds 15 characters plus the terminator, matching
    /// the capacity that ResetNarrowStringToInline records.
    /// </summary>
    internal static unsafe sbyte* NarrowStringInlineBuffer(eka.types.narrow_string_base* self)
    {
        return (sbyte*)(void*)((int)self + 16);
    }
    /// <summary>
    /// Resets to the empty inline state: data points to the inline buffer at offset 16 with size 0.
    /// The recorded capacity of 15 is what ReleaseNarrowStringStorage and IsNarrowStringOnHeap treat as inline, not heap.
    /// </summary>
    internal static unsafe void ResetNarrowStringToInline(eka.types.narrow_string_base* self)
    {
        *(int*)self = (int)self + 16;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 15;
    }
    internal static void bth()
    {
    }
    internal static unsafe void NarrowStringNoOp(eka.types.narrow_string* self)
    {
    }
    /// <summary>
    /// AsNarrowStringRange and GetNarrowStringRange are the same recast to the range view, which
    /// reads data, size and capacity at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe eka.types.narrow_string_rep* AsNarrowStringRange(eka.types.narrow_string* self)
    {
        return (eka.types.narrow_string_rep*)(void*)self;
    }
    internal static unsafe void AssignNarrowChar(sbyte* c, sbyte d)
    {
        *c = d;
    }
    internal static unsafe eka.types.narrow_string_rep* GetNarrowStringRange(eka.types.narrow_string* self)
    {
        return (eka.types.narrow_string_rep*)(void*)self;
    }
    internal static unsafe byte* GuidBegin(eka.guid_t* self)
    {
        return (byte*)(void*)self;
    }
    /// <summary>
    /// Takes the low 32 bits of each 8-byte half of the GUID, XORs them and keeps the low 18 bits,
    /// so the result always lies in 0 to 262143. Example: low words 0x12345678 and 0x0000FFFF XOR
    /// to 0x1234A987, which masks to 0x0A987 (43399).
    /// </summary>
    internal static unsafe uint GetInstallBucket(eka.guid_t* updateTarget)
    {
        return ((uint)(*(long*)((byte*)updateTarget + 8)) ^ (uint)(*(long*)updateTarget)) & 262143u;
    }
    internal static unsafe uint GetBinaryStorageMaxSize(eka.types.binary_vector_storage* self)
    {
        return uint.MaxValue;
    }
    /// <summary>
    /// A binary vector keeps its begin, end and end-of-capacity pointers at offsets 0, 4 and 8, so
    /// the size is end - begin; begin 0x1000 and end 0x1010 give 16.
    /// </summary>
    internal static unsafe uint GetBinaryVectorSize(eka.types.binary_vector* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self);
    }
    /// <summary>
    /// Same offset-12 allocator as the strings; a null self gives null.
    /// </summary>
    internal static unsafe eka.abi_v1_allocator* GetBinaryVectorAllocator(eka.types.binary_vector* self)
    {
        return self != null ? (eka.abi_v1_allocator*)((byte*)self + 12) : null;
    }
    internal static unsafe eka.types.binary_vector_range* AsBinaryRange(eka.types.binary_vector* self)
    {
        return (eka.types.binary_vector_range*)(void*)self;
    }
    internal static unsafe uint ByteDistance(byte* begin, byte* end)
    {
        return (uint)(end - begin);
    }
    /// <summary>
    /// The four CopyBytes variants repeat the CopyChars body for byte pointers: a memmove of end -
    /// begin bytes, no call for an empty range, and out returned advanced by the count.
    /// </summary>
    internal static unsafe byte* CopyBytes(byte* begin, byte* end, byte* @out)
    {
        uint num = (uint)(end - begin);
        if (num != 0u)
        {
            memmove((void*)@out, (void*)begin, num);
        }
        return @out + num;
    }
    internal static unsafe byte* CopyBytesUnchecked(byte* begin, byte* end, byte* @out)
    {
        uint num = (uint)(end - begin);
        if (num != 0u)
        {
            memmove((void*)@out, (void*)begin, num);
        }
        return @out + num;
    }
    internal static unsafe byte* CopyBytesTrivial(byte* begin, byte* end, byte* @out)
    {
        uint num = (uint)(end - begin);
        if (num != 0u)
        {
            memmove((void*)@out, (void*)begin, num);
        }
        return @out + num;
    }
    internal static unsafe byte* CopyBytesMemmove(byte* begin, byte* end, byte* @out)
    {
        uint num = (uint)(end - begin);
        if (num != 0u)
        {
            memmove((void*)@out, (void*)begin, num);
        }
        return @out + num;
    }
    /// <summary>
    /// Same offset-12 allocator as the narrow string; WideStringStorageAllocator returns the same
    /// value.
    /// </summary>
    internal static unsafe eka.abi_v1_allocator* WideStringAllocator(eka.types.wide_string* self)
    {
        return self != null ? (eka.abi_v1_allocator*)((byte*)self + 12) : null;
    }
    /// <summary>
    /// Zeroes the data, allocator and size, which is the state in which DestroyWideBuffer and
    /// ResetWideBuffer free nothing.
    /// </summary>
    internal static unsafe eka.types.wide_string_deleter* InitWideBuffer(eka.types.wide_string_deleter* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// A deleter holds the data at offset 0, the allocator pointer at 4 and the block size at 8. It
    /// frees only when both data and allocator are non-zero, passing the stored size, which
    /// ReleaseWideStringStorage sets to capacity + 1.
    /// </summary>
    internal static unsafe void DestroyWideBuffer(eka.types.wide_string_deleter* self)
    {
        uint num = (uint)(*(int*)self);
        if (num != 0u)
        {
            uint num2 = (uint)(*(int*)((byte*)self + 4));
            if (num2 != 0u)
            {
                DeallocateBlock((eka.abi_v1_allocator*)num2, (char*)num, (uint)(*(int*)((byte*)self + 8)));
            }
        }
    }
    /// <summary>
    /// 2147483647 is the largest count for which the n &lt;&lt; 1 byte size in MoveWideChars still
    /// fits in a uint (4294967294).
    /// </summary>
    internal static unsafe uint WideStringMaxSize(eka.types.wide_string* self)
    {
        return 2147483647u;
    }
    /// <summary>
    /// Returns the pointer to the larger value; on a tie, right is returned.
    /// </summary>
    internal static unsafe uint* MaxUIntPointer(uint* left, uint* right)
    {
        uint* result;
        if (*right >= *left)
        {
            result = right;
        }
        else
        {
            result = left;
        }
        return result;
    }
    /// <summary>
    /// Calls HeapAlloc with the caller's flags. With flags 0 the memory is not zeroed, and a
    /// failure returns null.
    /// </summary>
    internal static unsafe void* AllocateFromHeap(void* heap, uint size, uint flags)
    {
        return HeapAlloc(heap, flags, size);
    }
    internal static unsafe void* AllocateFromProcessHeap(uint size)
    {
        void* processHeap = GetProcessHeap();
        uint flags = 0u;
        return HeapAlloc(processHeap, flags, size);
    }
    /// <summary>
    /// The alignment argument is not read; the block has whatever alignment HeapAlloc gives.
    /// </summary>
    internal static unsafe void* AllocateFromProcessHeap(uint bytes, uint alignment)
    {
        void* processHeap = GetProcessHeap();
        uint flags = 0u;
        return HeapAlloc(processHeap, flags, bytes);
    }
    internal static unsafe eka.abi_v1_allocator* WideStringStorageAllocator(eka.types.wide_string* self)
    {
        return self != null ? (eka.abi_v1_allocator*)((byte*)self + 12) : null;
    }
    /// <summary>
    /// Allocates capacity + 1 chars: a capacity of 10 takes 11 chars, the last one for the
    /// terminator.
    /// </summary>
    internal static unsafe char* AllocateWideStringBuffer(eka.types.wide_string* self, uint capacity)
    {
        return AllocateChars(self != null ? (eka.abi_v1_allocator*)((byte*)self + 12) : null, capacity + 1u);
    }
    /// <summary>
    /// Makes room for n more chars after the current size (ReserveWideString keeps the text). The tag argument
    /// is not read.
    /// </summary>
    internal static unsafe void WideStringReserveAdditional(eka.types.wide_string* self, uint tag, uint n)
    {
        // Example: size 5 with n 3 reserves a total of 8.
        ReserveWideString(self, (uint)(*(int*)((byte*)self + 4)) + n);
    }
    /// <summary>
    /// n counts chars and is shifted left once to get a byte count for memmove, so 5 chars move 10
    /// bytes; overlap is allowed.
    /// </summary>
    internal static unsafe char* MoveWideChars(char* s, char* p, uint n)
    {
        memmove((void*)s, (void*)p, n << 1);
        return s;
    }
    internal static unsafe uint WideStringSize(eka.types.wide_string* self)
    {
        return (uint)(*(int*)((byte*)self + 4));
    }
    internal static unsafe char* WideStringData(eka.types.wide_string* self)
    {
        return *(char**)self;
    }
    /// <summary>
    /// Default construction: no allocator, the empty inline state of ResetWideStringToInline and a terminated buffer.
    /// </summary>
    internal static unsafe eka.types.wide_string* DefaultConstructWideString(eka.types.wide_string* self)
    {
        // With no allocator given, the reference at offset 12 holds 0.
        ConstructAllocatorRef((eka.AllocatorBase*)((byte*)self + 12));
        ResetWideStringToInline((eka.types.wide_string_base*)self);
        // ResetWideStringToInline writes no terminator, so it is written here at data[0] to make
        // an empty text.
        AssignWideChar(*(char**)self, '\0');
        return self;
    }
    internal static unsafe eka.types.binary_vector_range* GetBinaryRange(eka.types.binary_vector* self)
    {
        return (eka.types.binary_vector_range*)(void*)self;
    }
    /// <summary>
    /// Sets only the allocator reference at offset 12, as ConstructNarrowStringStorage does for
    /// strings.
    /// </summary>
    internal static unsafe eka.types.binary_vector_allocator_holder* ConstructBinaryStorage(eka.types.binary_vector_allocator_holder* self, eka.abi_v1_allocator* allocator)
    {
        eka.abi_v1_allocator* ptr = (eka.abi_v1_allocator*)((byte*)self + 12);
        ConstructAllocatorRef((eka.AllocatorBase*)ptr, (eka.AllocatorBase*)allocator);
        return self;
    }
    /// <summary>
    /// Sizes count bytes. Example: storage S, size 4 and capacity 16 give end S + 4 and
    /// end-of-capacity S + 16.
    /// </summary>
    internal static unsafe void InitBinaryRangeWithSize(eka.types.binary_vector_range* self, byte* storage, uint size, uint capacity)
    {
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)(storage + size);
        *(int*)((byte*)self + 8) = (int)(storage + capacity);
    }
    /// <summary>
    /// An empty vector with room for n: begin and end are both storage.
    /// </summary>
    internal static unsafe void InitBinaryRange(eka.types.binary_vector_range* self, byte* storage, uint n)
    {
        *(int*)self = (int)storage;
        *(int*)((byte*)self + 4) = (int)storage;
        *(int*)((byte*)self + 8) = (int)(storage + n);
    }
    /// <summary>
    /// All three pointers become null, so the size and capacity read as 0.
    /// </summary>
    internal static unsafe void ResetBinaryStorage(eka.types.binary_vector_storage* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }
    internal static unsafe void BinaryVectorNoOp(eka.types.binary_vector* self)
    {
    }
    internal static void IgnoreExpressionResult([MarshalAs(UnmanagedType.U1)] bool expressionResult)
    {
    }
    /// <summary>
    /// Heap storage means a non-zero capacity together with a data pointer other than the inline
    /// buffer at offset 16; ReleaseWideStringStorage uses the same test. A capacity of 0 counts as
    /// not on the heap, whatever the pointer is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsWideStringOnHeap(eka.types.wide_string_base* self)
    {
        byte b;
        if ((uint)(*(int*)((byte*)self + 8)) > 0u)
        {
            b = (byte)((*(int*)self != (int)((byte*)self + 16)) ? 1 : 0);
        }
        else
        {
            b = 0;
        }
        return b != 0;
    }
    /// <summary>
    /// Same body as DestroyWideBuffer.
    /// </summary>
    internal static unsafe void ReleaseWideBuffer(eka.types.wide_string_deleter* self)
    {
        uint num = (uint)(*(int*)self);
        if (num != 0u)
        {
            uint num2 = (uint)(*(int*)((byte*)self + 4));
            if (num2 != 0u)
            {
                DeallocateBlock((eka.abi_v1_allocator*)num2, (char*)num, (uint)(*(int*)((byte*)self + 8)));
            }
        }
    }
    /// <summary>
    /// Releases the block the deleter currently holds, when both its data and allocator are set,
    /// and then takes data, alloc and size as the new held block.
    /// </summary>
    internal static unsafe void ResetWideBuffer(eka.types.wide_string_deleter* self, char* data, eka.abi_v1_allocator* alloc, uint size)
    {
        uint num = (uint)(*(int*)self);
        if (num != 0u)
        {
            uint num2 = (uint)(*(int*)((byte*)self + 4));
            if (num2 != 0u)
            {
                DeallocateBlock((eka.abi_v1_allocator*)num2, (char*)num, (uint)(*(int*)((byte*)self + 8)));
            }
        }
        *(int*)self = (int)data;
        *(int*)((byte*)self + 4) = (int)alloc;
        *(int*)((byte*)self + 8) = (int)size;
    }
    internal static unsafe uint GetWideStringRangeCapacity(eka.types.wide_string_rep* self)
    {
        return (uint)(*(int*)((byte*)self + 8));
    }
    /// <summary>
    /// Frees only heap storage, passing capacity + 1 chars to match AllocateWideStringBuffer, so a
    /// capacity of 10 frees 11. With a deleter, the block is handed to it through ResetWideBuffer,
    /// and the allocator pointer it records is the address of this string's field at offset 12. The
    /// fields of self are left unchanged either way.
    /// </summary>
    internal static unsafe void ReleaseWideStringStorage(eka.types.wide_string_base* self, eka.types.wide_string_deleter* deleter)
    {
        uint num = (uint)(*(int*)((byte*)self + 8));
        if (num > 0u && *(int*)self != (int)((byte*)self + 16))
        {
            if (deleter != null)
            {
                ResetWideBuffer(deleter, *(char**)self, (eka.abi_v1_allocator*)((byte*)self + 12), num + 1u);
            }
            else
            {
                DeallocateBlock((eka.abi_v1_allocator*)((byte*)self + 12), *(char**)self, num + 1u);
            }
        }
    }
    /// <summary>
    /// The two tag arguments are not read; the pointer is returned unchanged.
    /// </summary>
    internal static unsafe eka.IAllocator* CastToAllocator(std.ay _EK_UNUSED_arg_0, eka.IAllocator* @object, eka.mpl_v2.AllocatorTag _EK_UNUSED_ctx)
    {
        return @object;
    }
    internal static unsafe eka.IAllocator* AsAllocator(eka.IAllocator* @object)
    {
        return @object;
    }
    /// <summary>
    /// Shares other's allocator reference and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static eka.abi_v1_allocator* CopyAbiAllocator(eka.abi_v1_allocator* self, eka.abi_v1_allocator* other)
    {
        ConstructAllocatorRef((eka.AllocatorBase*)self, (eka.AllocatorBase*)other);
        return self;
    }
    /// <summary>
    /// Sets only the allocator reference at offset 12, as the narrow and binary forms do.
    /// </summary>
    internal static unsafe eka.types.wide_string_allocator_holder* ConstructWideStringStorage(eka.types.wide_string_allocator_holder* self, eka.abi_v1_allocator* allocator)
    {
        eka.abi_v1_allocator* ptr = (eka.abi_v1_allocator*)((byte*)self + 12);
        ConstructAllocatorRef((eka.AllocatorBase*)ptr, (eka.AllocatorBase*)allocator);
        return self;
    }
    /// <summary>
    /// Same as InitNarrowStringRange, with n counted in chars.
    /// </summary>
    internal static unsafe void InitWideStringRange(eka.types.wide_string_rep* self, char* first, uint n)
    {
        *(int*)self = (int)first;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = (int)n;
    }
    internal static unsafe void* bwa(eka.types.hc* self)
    {
        return (void*)self;
    }
    /// <summary>
    /// Matches the capacity of 7 that ResetWideStringToInline records: 7 chars of 2 bytes plus a
    /// 2-byte terminator take 16 bytes, as 15 narrow bytes plus a terminator do.
    /// </summary>
    internal static unsafe char* WideStringInlineBuffer(eka.types.wide_string_base* self)
    {
        return (char*)(void*)((int)self + 16);
    }
    /// <summary>
    /// The fields are overwritten without any release, so this is used on storage that holds no
    /// heap block, as in the constructors.
    /// </summary>
    internal static unsafe void ResetWideStringToInline(eka.types.wide_string_base* self)
    {
        *(int*)self = (int)self + 16;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 7;
    }
    /// <summary>
    /// Copy construction: shares other's allocator, starts from the empty inline state and copies
    /// the text through WideStringAssignChars. The narrow twin is CopyConstructNarrowStringBase.
    /// </summary>
    internal static unsafe void CopyConstructWideStringBase(eka.types.wide_string_base* self, eka.types.wide_string_base* other)
    {
        ConstructAllocatorRef((eka.AllocatorBase*)((byte*)self + 12), (eka.AllocatorBase*)((byte*)other + 12));
        ResetWideStringToInline(self);
        WideStringAssignChars((eka.types.wide_string*)self, *(char**)other, (uint)(*(int*)((byte*)other + 4)));
    }
    /// <summary>
    /// Assignment from other: its text replaces this one's; the allocator stays.
    /// </summary>
    internal static unsafe void CopyAssignWideStringBase(eka.types.wide_string_base* self, eka.types.wide_string_base* other)
    {
        // A text longer than the current capacity gets a new buffer; a shorter one is copied over
        // the existing buffer, which keeps its larger capacity.
        WideStringAssignChars((eka.types.wide_string*)self, *(char**)other, (uint)(*(int*)((byte*)other + 4)));
    }
    /// <summary>
    /// Grows the length by count chars at position pos, filled with ch: ReserveWideString makes room for size +
    /// count, the tail from pos moves up by count and the gap is filled. The tag argument is not
    /// read. The narrow twin is NarrowStringInsertFill.
    /// </summary>
    internal static unsafe void WideStringInsertFill(eka.types.wide_string* self, uint tag, uint count, uint ch, uint pos)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        uint num2 = num + count;
        // ReserveWideString gets the total size, not the extra count, and data is read only
        // afterwards so it sees any buffer that the call installs.
        ReserveWideString(self, num2);
        char* data = *(char**)self;
        // Example: "abcd" with pos 1 and count 2 shifts "bcd" up to index 3. The fill then writes
        // ch at indexes 1 and 2, and the terminator goes at index 6.
        MoveWideChars(data + pos + count, data + pos, num - pos);
        AssignWideChar(data + pos, count, (char)ch);
        *(int*)((byte*)self + 4) = (int)num2;
        AssignWideChar(data + num2, '\0');
    }
    /// <summary>
    /// Assigns n chars from s. A text longer than the capacity gets a new block of n + 1 chars
    /// from AllocateWideStringBuffer and the old heap block goes back through ReleaseWideStringStorage; the copy is followed by the
    /// terminator. The narrow twin is NarrowStringAssignChars.
    /// </summary>
    internal static unsafe void WideStringAssignChars(eka.types.wide_string* self, char* s, uint n)
    {
        // Example: inline capacity 7 and n 12 allocates 13 chars and sets the capacity to 12. An n
        // of 7 or less reuses whatever buffer is already there.
        if (n > (uint)(*(int*)((byte*)self + 8)))
        {
            char* ptr = AllocateWideStringBuffer(self, n);
            ReleaseWideStringStorage((eka.types.wide_string_base*)self, null);
            *(int*)self = (int)ptr;
            *(int*)((byte*)self + 8) = (int)n;
        }
        MoveWideChars(*(char**)self, s, n);
        *(int*)((byte*)self + 4) = (int)n;
        AssignWideChar(*(char**)self + n, '\0');
    }
    /// <summary>
    /// Destructor: frees heap storage; the inline buffer needs nothing.
    /// </summary>
    internal static unsafe void DestroyWideString(eka.types.wide_string* self)
    {
        // The fields still hold the old pointer and capacity after the release, so the string is
        // not usable again until it is constructed anew.
        ReleaseWideStringStorage((eka.types.wide_string_base*)self, null);
    }
    /// <summary>
    /// Starts with no allocator: the single word at offset 0 is zero.
    /// </summary>
    internal static unsafe eka.AllocatorBase* ConstructAllocatorRef(eka.AllocatorBase* self)
    {
        *(int*)self = 0;
        return self;
    }
    internal static unsafe eka.AllocatorBase* ConstructAllocatorRef(eka.AllocatorBase* self, eka.AllocatorBase* other)
    {
        // The copy refers to the same allocator as other.
        *(int*)self = *(int*)other;
        return self;
    }
    /// <summary>
    /// Stores the interface pointer itself as the reference.
    /// </summary>
    internal static unsafe eka.AllocatorBase* ConstructAllocatorRef(eka.AllocatorBase* self, eka.IAllocator* allocator)
    {
        *(int*)self = (int)allocator;
        return self;
    }
    internal static void bwg()
    {
    }
    internal static unsafe void WideStringNoOp(eka.types.wide_string* self)
    {
    }
    internal static unsafe eka.types.wide_string_rep* AsWideStringRange(eka.types.wide_string* self)
    {
        return (eka.types.wide_string_rep*)(void*)self;
    }
    internal static unsafe void AssignWideChar(char* c, char d)
    {
        *c = d;
    }
    internal static unsafe eka.types.wide_string_rep* GetWideStringRange(eka.types.wide_string* self)
    {
        return (eka.types.wide_string_rep*)(void*)self;
    }
    internal static unsafe void* epo(eka.types.hc* self)
    {
        return (void*)self;
    }
    /// <summary>
    /// Same test as IsWideStringOnHeap: a non-zero capacity and a data pointer other than the
    /// inline buffer at offset 16.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNarrowStringOnHeap(eka.types.narrow_string_base* self)
    {
        byte b;
        if ((uint)(*(int*)((byte*)self + 8)) > 0u)
        {
            b = (byte)((*(int*)self != (int)((byte*)self + 16)) ? 1 : 0);
        }
        else
        {
            b = 0;
        }
        return b != 0;
    }
    /// <summary>
    /// The narrow counterpart of DestroyWideBuffer, freeing the held block through
    /// ReleaseAllocation with its stored size when both data and allocator are set.
    /// </summary>
    internal static unsafe void DestroyBuffer(eka.types.narrow_string_deleter* self)
    {
        uint num = (uint)(*(int*)self);
        if (num != 0u)
        {
            uint num2 = (uint)(*(int*)((byte*)self + 4));
            if (num2 != 0u)
            {
                ReleaseAllocation((eka.abi_v1_allocator*)num2, (sbyte*)num, (uint)(*(int*)((byte*)self + 8)));
            }
        }
    }
    internal static unsafe void ResetBuffer(eka.types.narrow_string_deleter* self, sbyte* data, eka.abi_v1_allocator* alloc, uint size)
    {
        uint num = (uint)(*(int*)self);
        if (num != 0u)
        {
            // The same ownership hand-over as ResetWideBuffer, for sbyte buffers released through ReleaseAllocation.
            uint num2 = (uint)(*(int*)((byte*)self + 4));
            if (num2 != 0u)
            {
                ReleaseAllocation((eka.abi_v1_allocator*)num2, (sbyte*)num, (uint)(*(int*)((byte*)self + 8)));
            }
        }
        *(int*)self = (int)data;
        *(int*)((byte*)self + 4) = (int)alloc;
        *(int*)((byte*)self + 8) = (int)size;
    }
    /// <summary>
    /// This reader and the two after it return the same IAllocator pointer stored at offset 0.
    /// </summary>
    internal static unsafe eka.IAllocator* GetReferencedAllocator(eka.AllocatorBase* self)
    {
        return *(eka.IAllocator**)self;
    }
    internal static unsafe eka.IAllocator* ReferencedAllocatorValue(eka.AllocatorBase* self)
    {
        return *(eka.IAllocator**)self;
    }
    internal static unsafe eka.IAllocator* PeekReferencedAllocator(eka.AllocatorBase* self)
    {
        return *(eka.IAllocator**)self;
    }
    /// <summary>
    /// HeapFree returns non-zero on success, which is mapped here to true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FreeToHeap(void* heap, void* ptr, uint flags)
    {
        int result;
        if (HeapFree(heap, flags, ptr) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }
    /// <summary>
    /// Frees to the process heap with flags 0; the result is true when HeapFree succeeds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FreeToProcessHeap(void* ptr)
    {
        int result;
        if (HeapFree(GetProcessHeap(), 0u, ptr) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }
    /// <summary>
    /// bytes and alignment are not read, and the HeapFree result is discarded.
    /// </summary>
    internal static unsafe void FreeToProcessHeap(void* ptr, uint bytes, uint alignment)
    {
        HeapFree(GetProcessHeap(), 0u, ptr);
    }
    internal static unsafe uint GetNarrowStringRangeCapacity(eka.types.narrow_string_rep* self)
    {
        return (uint)(*(int*)((byte*)self + 8));
    }
    /// <summary>
    /// Frees only heap storage, passing capacity + 1 bytes, so a capacity of 20 frees 21. With a
    /// deleter, the block is handed to it through ResetBuffer along with the address of this
    /// string's allocator field at offset 12.
    /// </summary>
    internal static unsafe void ReleaseNarrowStringStorage(eka.types.narrow_string_base* self, eka.types.narrow_string_deleter* deleter)
    {
        uint num = (uint)(*(int*)((byte*)self + 8));
        if (num > 0u && *(int*)self != (int)((byte*)self + 16))
        {
            if (deleter != null)
            {
                ResetBuffer(deleter, *(sbyte**)self, (eka.abi_v1_allocator*)((byte*)self + 12), num + 1u);
            }
            else
            {
                ReleaseAllocation((eka.abi_v1_allocator*)((byte*)self + 12), *(sbyte**)self, num + 1u);
            }
        }
    }
    /// <summary>
    /// Negative codes count as failure, and zero or positive as success. The code keeps its bit
    /// pattern as a uint, so -1 is reported as 4294967295; the message is read up to its NUL.
    /// </summary>
    internal static unsafe void check_succeeded_eka(int ekaErrorCode, sbyte* message)
    {
        bool flag = ekaErrorCode < 0;
        if (flag)
        {
            throw new Enterprise.Eka.Interfaces.EkaException(new string(message), (uint)ekaErrorCode);
        }
    }
    /// <summary>
    /// Same test, with the message text taken through ConstStringData.
    /// </summary>
    internal static unsafe void check_succeeded_eka(int ekaErrorCode, std.basic_string_char* message)
    {
        bool flag = ekaErrorCode < 0;
        if (flag)
        {
            throw new Enterprise.Eka.Interfaces.EkaException(new string(ConstStringData(message)), (uint)ekaErrorCode);
        }
    }
    /// <summary>
    /// Adds nothing to ConstructUpdaterTask; the pointer is only recast.
    /// </summary>
    internal static unsafe Enterprise.UpdaterPDK.AI.Interop.GetBlacklistsTask* ConstructGetBlacklistsTask(Enterprise.UpdaterPDK.AI.Interop.GetBlacklistsTask* self, Enterprise.UpdaterPDK.AI.Interop.IUpdaterInfrastructure infrastructure, Enterprise.UpdaterPDK.Interfaces.IEnviromentSettingsEditor enviromentSettingsEditor, Enterprise.UpdaterPDK.Interfaces.UpdaterConfig config)
    {
        ConstructUpdaterTask((Enterprise.UpdaterPDK.AI.Interop.UpdaterTask*)self, infrastructure, enviromentSettingsEditor, config);
        return self;
    }
    /// <summary>
    /// Keeps the infrastructure at +4, the settings editor at +8 and the config at +12, each behind
    /// a GCHandle that DestructUpdaterTask frees.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Enterprise.UpdaterPDK.AI.Interop.UpdaterTask* ConstructUpdaterTask(Enterprise.UpdaterPDK.AI.Interop.UpdaterTask* self, Enterprise.UpdaterPDK.AI.Interop.IUpdaterInfrastructure infrastructure, Enterprise.UpdaterPDK.Interfaces.IEnviromentSettingsEditor enviromentSettingsEditor, Enterprise.UpdaterPDK.Interfaces.UpdaterConfig config)
    {
        *(int*)((byte*)self + 4) = (int)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(infrastructure);
        *(int*)((byte*)self + 8) = (int)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(enviromentSettingsEditor);
        *(int*)((byte*)self + 12) = (int)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(config);
        return self;
    }
    /// <summary>
    /// Frees the three handles in reverse order of allocation and zeroes each slot. Each handle is
    /// expected to have been allocated by ConstructUpdaterTask, and the word at offset 0 is not
    /// touched.
    /// </summary>
    internal static unsafe void DestructUpdaterTask(Enterprise.UpdaterPDK.AI.Interop.UpdaterTask* self)
    {
        FreeGcHandle((msclr.updater_config_gcroot*)((byte*)self + 12));
        FreeGcHandle((msclr.settings_editor_gcroot*)((byte*)self + 8));
        FreeGcHandle((msclr.infrastructure_gcroot*)((byte*)self + 4));
    }
    /// <summary>
    /// Initializes only the wide-string vector at offset 12; the first 12 bytes are not written
    /// here.
    /// </summary>
    internal static unsafe updater.BlackListsInfo* ConstructBlackListsInfo(updater.BlackListsInfo* self)
    {
        InitWideStringVector((eka.types.wide_string_vector*)((byte*)self + 12));
        return self;
    }
    /// <summary>
    /// Destroys only the vector at offset 12, the one ConstructBlackListsInfo set up.
    /// </summary>
    internal static unsafe void DestroyBlackListsInfo(updater.BlackListsInfo* self)
    {
        DestroyWideStringVector((eka.types.wide_string_vector*)((byte*)self + 12));
    }
    /// <summary>
    /// GetTrustedState and TrustedStateValue read the same pointer at offset 0.
    /// </summary>
    internal static unsafe updater.ILicensingTrustedState* GetTrustedState(eka.LicensingTrustedStateHolder* self)
    {
        return *(updater.ILicensingTrustedState**)self;
    }
    /// <summary>
    /// The slot holds the handle as a 32-bit int. The IntPtr conversion rebuilds the GCHandle, and
    /// Target returns the object kept alive since ConstructUpdaterTask; the slot must still hold a
    /// live handle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Enterprise.UpdaterPDK.Interfaces.UpdaterConfig GetUpdaterConfig(msclr.updater_config_gcroot* self)
    {
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)self);
        return (Enterprise.UpdaterPDK.Interfaces.UpdaterConfig)gchandle.Target;
    }
    /// <summary>
    /// Freeing the handle lets the config be collected, and zeroing the slot leaves no stale handle
    /// value behind. It is called once per handle allocated in ConstructUpdaterTask.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical()]
    internal static unsafe void FreeGcHandle(msclr.updater_config_gcroot* self)
    {
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)self);
        gchandle.Free();
        *(int*)self = 0;
    }
    /// <summary>
    /// Reads the settings editor from the slot at offset 8 the same way GetUpdaterConfig reads the
    /// config.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Enterprise.UpdaterPDK.Interfaces.IEnviromentSettingsEditor GetSettingsEditor(msclr.settings_editor_gcroot* self)
    {
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)self);
        return (Enterprise.UpdaterPDK.Interfaces.IEnviromentSettingsEditor)gchandle.Target;
    }
    /// <summary>
    /// Same free-then-zero pattern for the settings editor slot.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical()]
    internal static unsafe void FreeGcHandle(msclr.settings_editor_gcroot* self)
    {
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)self);
        gchandle.Free();
        *(int*)self = 0;
    }
    /// <summary>
    /// Same free-then-zero pattern for the infrastructure slot at offset 4.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical()]
    internal static unsafe void FreeGcHandle(msclr.infrastructure_gcroot* self)
    {
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)self);
        gchandle.Free();
        *(int*)self = 0;
    }
    /// <summary>
    /// The vector keeps its begin at offset 0 and its end at offset 4 as wide_string pointers, so
    /// its element count is end - begin in wide_string units.
    /// </summary>
    internal static unsafe eka.types.wide_string* WideStringVectorEnd(eka.types.wide_string_vector* self)
    {
        return *(eka.types.wide_string**)((byte*)self + 4);
    }
    internal static unsafe eka.types.wide_string* WideStringVectorBegin(eka.types.wide_string_vector* self)
    {
        return *(eka.types.wide_string**)self;
    }
    internal static unsafe updater.ILicensingTrustedState* TrustedStateValue(eka.LicensingTrustedStateHolder* self)
    {
        return *(updater.ILicensingTrustedState**)self;
    }
    /// <summary>
    /// Same body as RequireWideChars.
    /// </summary>
    internal static unsafe void RequireWideChars2(char* condition, sbyte* message)
    {
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }
    internal static unsafe char* PassWideCharPointer(char* ptr)
    {
        return ptr;
    }
    /// <summary>
    /// Moves ownership: p's pointer goes to self and p is left null, so afterwards only self refers
    /// to the object. A p holding X ends at 0, with self holding X.
    /// </summary>
    internal static unsafe eka.LicensingTrustedStateHolder* ConstructTrustedStatePtr(eka.LicensingTrustedStateHolder* self, eka.LicensingTrustedStateHolder* p)
    {
        updater.ILicensingTrustedState* ptr = *(updater.ILicensingTrustedState**)p;
        *(int*)p = 0;
        *(updater.ILicensingTrustedState**)self = ptr;
        return self;
    }
    /// <summary>
    /// Reads the data pointer at offset 0. Since assign and insert keep a terminator at data[size],
    /// the result is the text up to its first NUL.
    /// </summary>
    internal static unsafe string MarshalWideString(eka.types.wide_string* str)
    {
        return InteropConvert(*(char**)str);
    }
    internal static unsafe string InteropConvert(char* str)
    {
        // Reads up to the terminating NUL; a null pointer gives an empty string.
        return new string(str);
    }
    internal static unsafe app_core.facade.IServiceManager* GetServiceManager(eka.ServiceManagerHolder* self)
    {
        return *(app_core.facade.IServiceManager**)self;
    }
    /// <summary>
    /// Hands the pointer to the caller and leaves the holder null.
    /// </summary>
    internal static unsafe updater.ILicensingTrustedState* DetachTrustedState(eka.LicensingTrustedStateHolder* self)
    {
        updater.ILicensingTrustedState* result = *(updater.ILicensingTrustedState**)self;
        *(int*)self = 0;
        return result;
    }
    /// <summary>
    /// Returns the slot's own address so that a callee can write a pointer into it; whatever the
    /// slot held is overwritten without being touched.
    /// </summary>
    internal static unsafe updater.ILicensingTrustedState** GetTrustedStateAddress(eka.LicensingTrustedStateHolder* self)
    {
        return (updater.ILicensingTrustedState**)self;
    }
    internal static unsafe eka.LicensingTrustedStateHolder* InitTrustedStatePtr(eka.LicensingTrustedStateHolder* self)
    {
        *(int*)self = 0;
        return self;
    }
    internal static unsafe app_core.facade.IServiceManager* ServiceManagerValue(eka.ServiceManagerHolder* self)
    {
        return *(app_core.facade.IServiceManager**)self;
    }
    /// <summary>
    /// Stores newVal and returns the previous pointer, leaving that one with the caller.
    /// </summary>
    internal static unsafe updater.ILicensingTrustedState* ExchangeTrustedState(updater.ILicensingTrustedState** val, updater.ILicensingTrustedState* newVal)
    {
        updater.ILicensingTrustedState* result = *val;
        *val = newVal;
        return result;
    }
    /// <summary>
    /// The same ownership move as ConstructTrustedStatePtr, for a service manager pointer.
    /// </summary>
    internal static unsafe eka.ServiceManagerHolder* ConstructServiceManagerPtr(eka.ServiceManagerHolder* self, eka.ServiceManagerHolder* p)
    {
        app_core.facade.IServiceManager* ptr = *(app_core.facade.IServiceManager**)p;
        *(int*)p = 0;
        *(app_core.facade.IServiceManager**)self = ptr;
        return self;
    }
    /// <summary>
    /// The same ownership move, for a meta-info registry pointer.
    /// </summary>
    internal static unsafe eka.StructMetaInfoRegistryHolder* ConstructMetaInfoRegistryPtr(eka.StructMetaInfoRegistryHolder* self, eka.StructMetaInfoRegistryHolder* p)
    {
        eka.IStructMetaInfoRegistry* ptr = *(eka.IStructMetaInfoRegistry**)p;
        *(int*)p = 0;
        *(eka.IStructMetaInfoRegistry**)self = ptr;
        return self;
    }
    /// <summary>
    /// Lays out the object pointer at offset 0, the descriptor at 4 and an allocator reference at
    /// 8, which the accessors further down read back.
    /// </summary>
    internal static unsafe eka.TrustedStateSettingsSerObjHolder* ConstructTrustedSettingsHolder(eka.TrustedStateSettingsSerObjHolder* self, updater.TrustedStateSettings* objectPtr, eka.SerObjDescriptor* descr, eka.IAllocator* allocator)
    {
        *(int*)self = (int)objectPtr;
        *(int*)((byte*)self + 4) = (int)descr;
        ConstructAllocatorRef((eka.AllocatorBase*)((byte*)self + 8), allocator);
        return self;
    }
    /// <summary>
    /// Stores p as it is; the attach tag is not read and nothing else is changed.
    /// </summary>
    internal unsafe static eka.LicensingTrustedStateHolder* ConstructTrustedStatePtr(eka.LicensingTrustedStateHolder* self, eka.attach_ref_t attach, updater.ILicensingTrustedState* p)
    {
        *(int*)self = (int)p;
        return self;
    }
    internal static unsafe void MarshalWideString(string @string, eka.types.wide_string* outputString)
    {
        string text;
        // A null managed string becomes an empty one, so outputString ends empty and terminated.
        if (@string == null)
        {
            text = string.Empty;
        }
        else
        {
            text = @string;
        }
        char* ptr = (char*)Marshal.StringToHGlobalUni(text).ToPointer();
        uint size = (uint)text.Length;
        // As in the ANSI overload, WideStringAssignChars must copy the text, since the UTF-16 buffer is freed
        // straight after. Here size is a char count, which fits a char* buffer.
        WideStringAssignChars(outputString, ptr, size);
        Marshal.FreeHGlobal(new System.IntPtr((void*)ptr));
    }
    /// <summary>
    /// Hands the service manager pointer to the caller and leaves the holder null.
    /// </summary>
    internal static unsafe app_core.facade.IServiceManager* DetachServiceManager(eka.ServiceManagerHolder* self)
    {
        app_core.facade.IServiceManager* result = *(app_core.facade.IServiceManager**)self;
        *(int*)self = 0;
        return result;
    }
    internal static unsafe app_core.facade.IServiceManager** GetServiceManagerAddress(eka.ServiceManagerHolder* self)
    {
        return (app_core.facade.IServiceManager**)self;
    }
    internal static unsafe eka.ServiceManagerHolder* InitServiceManagerPtr(eka.ServiceManagerHolder* self)
    {
        *(int*)self = 0;
        return self;
    }
    /// <summary>
    /// Hands the registry pointer to the caller and leaves the holder null.
    /// </summary>
    internal static unsafe eka.IStructMetaInfoRegistry* DetachMetaInfoRegistry(eka.StructMetaInfoRegistryHolder* self)
    {
        eka.IStructMetaInfoRegistry* result = *(eka.IStructMetaInfoRegistry**)self;
        *(int*)self = 0;
        return result;
    }
    /// <summary>
    /// Same work as WideStringAssignChars, returning self so the call can be chained.
    /// </summary>
    internal static unsafe eka.types.wide_string* WideStringAssign(eka.types.wide_string* self, char* s, uint n)
    {
        WideStringAssignChars(self, s, n);
        return self;
    }
    /// <summary>
    /// Same exchange as ExchangeTrustedState, for service manager pointers.
    /// </summary>
    internal static unsafe app_core.facade.IServiceManager* ExchangeServiceManager(app_core.facade.IServiceManager** val, app_core.facade.IServiceManager* newVal)
    {
        app_core.facade.IServiceManager* result = *val;
        *val = newVal;
        return result;
    }
    internal static unsafe eka.IStructMetaInfoRegistry* ExchangeMetaInfoRegistry(eka.IStructMetaInfoRegistry** val, eka.IStructMetaInfoRegistry* newVal)
    {
        eka.IStructMetaInfoRegistry* result = *val;
        *val = newVal;
        return result;
    }
    /// <summary>
    /// Stores p without changing it; the attach tag is not read.
    /// </summary>
    internal unsafe static eka.ServiceManagerHolder* ConstructServiceManagerPtr(eka.ServiceManagerHolder* self, eka.attach_ref_t attach, app_core.facade.IServiceManager* p)
    {
        *(int*)self = (int)p;
        return self;
    }
    internal unsafe static eka.StructMetaInfoRegistryHolder* ConstructMetaInfoRegistryPtr(eka.StructMetaInfoRegistryHolder* self, eka.attach_ref_t attach, eka.IStructMetaInfoRegistry* p)
    {
        *(int*)self = (int)p;
        return self;
    }
    internal unsafe static updater.ILicensingTrustedState* AsTrustedState(updater.ILicensingTrustedState* @object)
    {
        return @object;
    }
    /// <summary>
    /// Returns a UTF-16 HGlobal copy that the caller releases with Marshal.FreeHGlobal; a null
    /// string gives a null pointer.
    /// </summary>
    internal unsafe static char* AllocHGlobalWideString(string @string)
    {
        return (char*)Marshal.StringToHGlobalUni(@string).ToPointer();
    }
    /// <summary>
    /// Bound means a non-null object pointer at offset 0; the descriptor and allocator are not
    /// checked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTrustedSettingsHolderBound(eka.TrustedStateSettingsSerObjHolder* self)
    {
        return *(int*)self != 0;
    }
    /// <summary>
    /// Returns the address of the allocator field at offset 8, not the allocator it refers to.
    /// </summary>
    internal static unsafe eka.AllocatorBase* GetTrustedSettingsHolderAllocator(eka.TrustedStateSettingsSerObjHolder* self)
    {
        return (eka.AllocatorBase*)((byte*)self + 8);
    }
    internal static unsafe eka.SerObjDescriptor* GetTrustedSettingsHolderDescriptor(eka.TrustedStateSettingsSerObjHolder* self)
    {
        return *(eka.SerObjDescriptor**)((byte*)self + 4);
    }
    internal static unsafe updater.TrustedStateSettings* GetTrustedSettings(eka.TrustedStateSettingsSerObjHolder* self)
    {
        return *(updater.TrustedStateSettings**)self;
    }
    internal static unsafe app_core.facade.IServiceManager* AsServiceManager(app_core.facade.IServiceManager* @object)
    {
        return (app_core.facade.IServiceManager*)(void*)@object;
    }
    internal static unsafe eka.IStructMetaInfoRegistry* AsMetaInfoRegistry(eka.IStructMetaInfoRegistry* @object)
    {
        return @object;
    }
    /// <summary>
    /// The tag arguments are not read; the pointer is returned unchanged.
    /// </summary>
    internal static unsafe updater.ILicensingTrustedState* CastToTrustedState(std.ay _EK_UNUSED_arg_0, updater.ILicensingTrustedState* @object, eka.mpl_v2.LicensingTrustedStateTag _EK_UNUSED_ctx)
    {
        return (updater.ILicensingTrustedState*)(void*)@object;
    }
    internal static unsafe char* IntPtrToCharPointer(System.IntPtr intPtr)
    {
        return (char*)intPtr.ToPointer();
    }
    internal static unsafe app_core.facade.IServiceManager* CastToServiceManager(std.ay _EK_UNUSED_arg_0, app_core.facade.IServiceManager* @object, eka.mpl_v2.ServiceManagerTag _EK_UNUSED_ctx)
    {
        return @object;
    }
    internal static unsafe eka.IStructMetaInfoRegistry* CastToMetaInfoRegistry(std.ay _EK_UNUSED_arg_0, eka.IStructMetaInfoRegistry* @object, eka.mpl_v2.StructMetaInfoRegistryTag _EK_UNUSED_ctx)
    {
        return @object;
    }
    /// <summary>
    /// Passes a null prefix of length 0, so only the digits and padding are written; with options
    /// from InitDecimalFormat the radix read is 10.
    /// </summary>
    internal static unsafe uint WriteUInt32(eka.types.wide_string* os, eka.stream.format_options_t* options, uint value)
    {
        // The value at offset 4 of options is passed on as the radix.
        return WriteUInt32(os, options, value, (uint)(*(int*)((byte*)options + 4)), 0, 0u);
    }
    /// <summary>
    /// Writes value in the given radix, digits 0-9 then a-z, built from the last digit backwards
    /// (32 chars hold any uint, even in radix 2). WritePaddedWideChars then adds the prefix, given as a 32-bit
    /// pointer with its length (null and 0 from the overload above), and the padding.
    /// </summary>
    internal static unsafe uint WriteUInt32(eka.types.wide_string* os, eka.stream.format_options_t* options, uint value, uint radix, int prefix, uint prefix_len)
    {
        char* ptr = stackalloc char[32];
        char* ptr2 = ptr + 32;
        // The do-while emits at least one digit, so a value of 0 writes "0". Example: 255 in radix
        // 16 gives 255 % 16 = 15, an 'f', with 15 left; then 15 % 16 = 15, another 'f', and 0 ends
        // the loop with "ff".
        do
        {
            // Remainders of 10 and above are mapped through + 87 onto letters, so 10 gives 'a'
            // (97) and 35 gives 'z' (122).
            uint num = value % radix;
            ptr2--;
            *ptr2 = (char)(num < 10u ? num + 48u : num + 87u);
            value /= radix;
        }
        while (value != 0u);
        // The digit count is the distance from ptr2 to the end of the stack buffer, 2 for "ff".
        // The digits live on the stack and stay valid only during this call.
        return WritePaddedWideChars(os, options, ptr2, (uint)(ptr + 32 - ptr2), (char*)prefix, prefix_len);
    }
    /// <summary>
    /// The options start at offset 4, after the value at offset 0.
    /// </summary>
    internal static unsafe eka.stream.format_options_t* GetValueFormatOptions(eka.stream.formatted_uint* self)
    {
        return (eka.stream.format_options_t*)((byte*)self + 4);
    }
    internal static unsafe eka.stream.detail.uint_value_holder* InitStreamDetailValue(eka.stream.detail.uint_value_holder* self, uint value_)
    {
        *(int*)self = (int)value_;
        return self;
    }
    /// <summary>
    /// Stores the value at offset 0 and the options from offset 4. The word at options + 4, which
    /// is offset 8 of self, is set to 10, and WriteUInt32 reads it as the radix. The other option
    /// words get the fixed values 0, -1, 1 and 32 and a zero byte, none of which WriteUInt32 itself
    /// reads.
    /// </summary>
    internal static unsafe eka.stream.formatted_uint* InitDecimalFormat(eka.stream.formatted_uint* self, uint value)
    {
        *(int*)self = (int)value;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((int)self + 4 + 4) = 10;
        *(int*)((int)self + 4 + 8) = -1;
        *(int*)((int)self + 4 + 12) = 1;
        *(int*)((int)self + 4 + 16) = 32;
        *(sbyte*)((int)self + 4 + 20) = 0;
        return self;
    }
}
