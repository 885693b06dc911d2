/*
 * Helpers that manage native structures from managed code by raw byte offsets: a vector of 72-byte
 * Source records, wide and narrow strings, allocator references, statistics records, and a native
 * update-progress observer that forwards to a managed observer through a GCHandle. Growing the
 * Source vector goes from AppendSources to GrowAndAppendSources. That method allocates temp
 * storage, relocates the old elements (copy, then destroy), fills the new ones from the inserter,
 * swaps block pointers, and frees the old block with DeallocateSourceStorage. Statistics records
 * share a common part of three strings at 0, 32 and 64; rollback fields sit at 96 and 100 and a
 * result byte at 104, and the serializer callbacks all route to the same copy, assign and destroy
 * routines. Managed objects cross into native memory as GCHandle pointers kept in the first field
 * of their holder, so each allocated handle stays live until its matching Free call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Enterprise.UpdaterPDK.Interfaces;

internal unsafe partial class Module1
{
    #region Source vector

    /// <summary>
    /// Fixed upper bound on element count used by GrowAndAppendSources. AppendSources checks the
    /// same constant directly, so the two must change together. The self argument is not read.
    /// </summary>
    internal static uint MaxSourceCount(eka.types.source_vector* self)
    {
        return 59652323u;
    }

    /// <summary>
    /// Temp storage layout as used here: begin pointer at 0, end pointer at 4, allocator at 8. The
    /// count handed to ReleaseSource is the byte span divided by the 72-byte element size, so a
    /// 720-byte span gives 10. No elements are destroyed here; GrowAndAppendSources relocates them
    /// before this runs.
    /// </summary>
    internal static void DeallocateSourceStorage(eka.SourceTempStorage* self)
    {
        byte* begin = *(byte**)self;
        // A null begin means no block is held, for example the storage swapped in from an empty
        // vector, so nothing is released.
        if (begin != null)
        {
            byte* end = *(byte**)((byte*)self + 4);
            ReleaseSource(*(eka.abi_v1_allocator**)((byte*)self + 8), begin, (uint)((end - begin) / 72));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasSourceStorage(eka.SourceTempStorage* self)
    {
        // Storage counts as present exactly when its begin pointer is non-null.
        return *(void**)self != null;
    }

    /// <summary>
    /// CopyConstructSource, ConstructSourceCopy and ConstructSourceFrom all forward to
    /// SourceCopyConstructor, so out must point to unconstructed memory.
    /// </summary>
    internal static void CopyConstructSource(updater.Source* @out, updater.Source* @in)
    {
        SourceCopyConstructor(@out, @in);
    }

    internal static void ConstructSourceCopy(updater.Source* @out, updater.Source* @in)
    {
        SourceCopyConstructor(@out, @in);
    }

    internal static void ConstructSourceFrom(updater.Source* @out, updater.Source* @in)
    {
        SourceCopyConstructor(@out, @in);
    }

    /// <summary>
    /// Copies the string at 0, the source_type at 32 and the HttpsSettings at 36: its two flag
    /// bytes, then its string at 36 + 4.
    /// </summary>
    internal static void SourceCopyConstructor(updater.Source* @out, updater.Source* @in)
    {
        // The target strings are copy-constructed, not assigned, so whatever bytes out held before
        // are overwritten without being destroyed.
        CopyConstructString((eka.types.wide_string*)@out, (eka.types.wide_string*)@in);
        *(int*)((byte*)@out + 32) = *(int*)((byte*)@in + 32);
        *((byte*)@out + 36) = *((byte*)@in + 36);
        *((byte*)@out + 37) = *((byte*)@in + 37);
        CopyConstructString((eka.types.wide_string*)((byte*)@out + 40), (eka.types.wide_string*)((byte*)@in + 40));
    }

    /// <summary>
    /// Destroys the two strings a Source holds: its own at 0 and the HttpsSettings one through DestroyHttpsSettings.
    /// </summary>
    internal static void DestroySource(updater.Source* self)
    {
        DestroyWideString((eka.types.wide_string*)self);
        // HttpsSettings is destroyed as one unit at offset 36, which covers the string at 40 that
        // SourceCopyConstructor writes.
        DestroyHttpsSettings((updater.HttpsSettings*)((byte*)self + 36));
    }

    /// <summary>
    /// Each of the n consecutive 72-byte slots from ptr is copy-constructed from the one Source
    /// that the inserter's first field points to, so all new elements are equal copies. An n of
    /// zero writes nothing.
    /// </summary>
    internal static void FillSources(eka.vector_detail.inserter_copy_t* self, updater.Source* ptr, uint n)
    {
        byte* target = (byte*)ptr;
        for (uint i = 0u; i < n; i++)
        {
            SourceCopyConstructor((updater.Source*)target, *(updater.Source**)self);
            target += 72;
        }
    }

    /// <summary>
    /// Records the range a guard will destroy, with begin at offset 0 and end at offset 4.
    /// DestroySourceGuard destroys that range unless ReleaseSourceGuard has cleared begin first.
    /// </summary>
    internal static eka.SourceDestroyGuard* InitSourceRange(eka.SourceDestroyGuard* self, updater.Source* begin, updater.Source* end)
    {
        *(updater.Source**)self = begin;
        *(updater.Source**)((byte*)self + 4) = end;
        return self;
    }

    /// <summary>
    /// DestroySourceRange, DestroySourceRangeReverse and DestroySourceRangeFromEnd are
    /// interchangeable; each one destroys from the back to the front.
    /// </summary>
    internal static void DestroySourceRange(updater.Source* begin, updater.Source* end)
    {
        DestroySourcesFromEnd(begin, end);
    }

    internal static void DestroySourceRangeReverse(updater.Source* begin, updater.Source* end)
    {
        DestroySourcesFromEnd(begin, end);
    }

    internal static void DestroySourceRangeFromEnd(updater.Source* begin, updater.Source* end)
    {
        DestroySourcesFromEnd(begin, end);
    }

    /// <summary>
    /// Steps backwards from end in 72-byte strides, so the last element is destroyed first. For a
    /// 144-byte range, the element at end - 72 goes first, then the one at end - 144. If begin
    /// equals end nothing happens, and the distance must be a whole multiple of 72 or the loop
    /// never meets begin.
    /// </summary>
    private static void DestroySourcesFromEnd(updater.Source* begin, updater.Source* end)
    {
        byte* current = (byte*)end;
        while (current != (byte*)begin)
        {
            current -= 72;
            DestroySource((updater.Source*)current);
        }
    }

    /// <summary>
    /// A guard with a null begin destroys nothing, which is the state ReleaseSourceGuard leaves it
    /// in.
    /// </summary>
    internal static void DestroySourceGuard(eka.SourceDestroyGuard* self)
    {
        updater.Source* begin = *(updater.Source**)self;
        if (begin != null)
        {
            DestroySourcesFromEnd(begin, *(updater.Source**)((byte*)self + 4));
        }
    }

    /// <summary>
    /// Placement form: returns the given address unchanged and ignores the size, so the object is
    /// built in memory the caller already holds.
    /// </summary>
    internal static void* @new(uint _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Copy-constructs through the base-string routine and returns self so calls can be chained.
    /// </summary>
    internal static eka.types.wide_string* CopyConstructString(eka.types.wide_string* self, eka.types.wide_string* other)
    {
        CopyConstructWideStringBase((eka.types.wide_string_base*)self, (eka.types.wide_string_base*)other);
        return self;
    }

    /// <summary>
    /// This helper, ForwardSourcePointer, ForwardStringBase, ForwardAllocator and
    /// ForwardAllocatorRef all return their argument untouched.
    /// </summary>
    internal static updater.Source* ForwardSource(updater.Source* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// UninitializedCopySources and CopyConstructSources are the same element-wise copy through
    /// CopySourcesTo.
    /// </summary>
    internal static updater.Source* UninitializedCopySources(updater.Source* begin, updater.Source* end, updater.Source* @out)
    {
        return CopySourcesTo(begin, end, @out);
    }

    internal static updater.Source* CopyConstructSources(updater.Source* begin, updater.Source* end, updater.Source* @out)
    {
        return CopySourcesTo(begin, end, @out);
    }

    /// <summary>
    /// Copy-constructs each 72-byte element of begin up to end into out, in order. It returns the
    /// address just past the last element written, so three sources give out + 216 bytes. The
    /// source elements are left intact.
    /// </summary>
    private static updater.Source* CopySourcesTo(updater.Source* begin, updater.Source* end, updater.Source* @out)
    {
        byte* source = (byte*)begin;
        byte* target = (byte*)@out;
        while (source != (byte*)end)
        {
            SourceCopyConstructor((updater.Source*)target, (updater.Source*)source);
            source += 72;
            target += 72;
        }
        return (updater.Source*)target;
    }

    /// <summary>
    /// DestroySourcesForward and DestroySourceRangeForward destroy in ascending order, unlike the
    /// range helpers above that start from the end.
    /// </summary>
    internal static void DestroySourcesForward(updater.Source* begin, updater.Source* end)
    {
        DestroySourcesFromBegin(begin, end);
    }

    internal static void DestroySourceRangeForward(updater.Source* begin, updater.Source* end)
    {
        DestroySourcesFromBegin(begin, end);
    }

    private static void DestroySourcesFromBegin(updater.Source* begin, updater.Source* end)
    {
        byte* current = (byte*)begin;
        while (current != (byte*)end)
        {
            DestroySource((updater.Source*)current);
            current += 72;
        }
    }

    /// <summary>
    /// Relocation is copy-then-destroy. Every element is first copied to out, then the originals
    /// are destroyed front to back, which leaves begin up to end as raw memory the caller must
    /// still free. Returns the end of the new range.
    /// </summary>
    internal static updater.Source* RelocateSources(updater.Source* begin, updater.Source* end, updater.Source* @out)
    {
        updater.Source* result = CopySourcesTo(begin, end, @out);
        DestroySourcesFromBegin(begin, end);
        return result;
    }

    /// <summary>
    /// MoveSources and UninitializedMoveSources are the same relocation: every element is copied,
    /// then its original is destroyed.
    /// </summary>
    internal static updater.Source* MoveSources(updater.Source* begin, updater.Source* end, updater.Source* @out)
    {
        return RelocateSources(begin, end, @out);
    }

    internal static updater.Source* UninitializedMoveSources(updater.Source* begin, updater.Source* end, updater.Source* @out)
    {
        return RelocateSources(begin, end, @out);
    }

    internal static updater.Source** ForwardSourcePointer(updater.Source** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Exchanges two raw pointers; GrowAndAppendSources uses it to trade block pointers between the
    /// vector and its temp storage.
    /// </summary>
    internal static void SwapSourcePointers(updater.Source** _Left, updater.Source** _Right)
    {
        updater.Source* tmp = *_Left;
        *_Left = *_Right;
        *_Right = tmp;
    }

    /// <summary>
    /// Disarms the guard by nulling only begin. The stored end stays, but DestroySourceGuard never
    /// reads it while begin is null.
    /// </summary>
    internal static void ReleaseSourceGuard(eka.SourceDestroyGuard* self)
    {
        *(void**)self = null;
    }

    /// <summary>
    /// Vector layout used throughout: begin at 0, end at 4, capacity end at 8, allocator at 12.
    /// </summary>
    internal static void AppendSources(eka.types.source_vector* self, eka.vector_detail.inserter_copy_t* inserter, uint n)
    {
        // n is checked against the same cap MaxSourceCount returns before n * 72 is formed. Larger
        // requests skip the fast path and reach the error check in GrowAndAppendSources.
        if (n <= 59652323u)
        {
            byte* end = *(byte**)((byte*)self + 4);
            // Byte size of the new elements; for example, n = 3 needs 216 bytes of spare capacity.
            uint size = n * 72u;
            byte* capacityEnd = *(byte**)((byte*)self + 8);
            // Fast path only when the spare capacity between end and capacity end holds all n
            // elements; otherwise GrowAndAppendSources handles growth.
            if ((uint)(capacityEnd - end) >= size)
            {
                // Each of the n elements is constructed from the inserter's source.
                FillSources(inserter, (updater.Source*)end, n);
                *(byte**)((byte*)self + 4) = end + size;
                return;
            }
        }
        GrowAndAppendSources(self, inserter, n);
    }

    /// <summary>
    /// A new block of count + max(count, n) elements, capped at MaxSourceCount, takes the relocated
    /// elements and then n copies of the inserter's source. The old block is swapped into the
    /// temporary storage, which frees it.
    /// </summary>
    internal static void GrowAndAppendSources(eka.types.source_vector* self, eka.vector_detail.inserter_copy_t* inserter, uint n)
    {
        uint count = GetSourceCount(self);
        uint maxSize = MaxSourceCount(self);
        // Written as n > maxSize - count so that the check is made without adding n to count.
        if (n > maxSize - count)
        {
            RaiseNativeError();
        }
        // Doubles the size when n is at most count, otherwise grows by exactly n. Count 4 with n 1
        // gives 8, count 4 with n 10 gives 14, and count 0 with n 2 gives 2.
        uint capacity = count + (n > count ? n : count);
        if (capacity > maxSize)
        {
            capacity = maxSize;
        }
        eka.SourceTempStorage storage;
        // The new block is drawn from the vector's own allocator at offset 12.
        AllocateSourceStorage(&storage, (eka.abi_v1_allocator*)((byte*)self + 12), capacity);
        // The old elements are copied to the front of the new block and destroyed in place; end
        // marks where the n new copies start.
        byte* end = (byte*)RelocateSources(*(updater.Source**)self, *(updater.Source**)((byte*)self + 4), *(updater.Source**)&storage);
        FillSources(inserter, (updater.Source*)end, n);
        end += n * 72u;
        // After these two swaps the vector holds the new begin and capacity end, and storage holds
        // the old begin and old capacity end. DeallocateSourceStorage therefore frees the whole
        // old block by its capacity, not by its size.
        SwapSourcePointers((updater.Source**)self, (updater.Source**)&storage);
        SwapSourcePointers((updater.Source**)((byte*)self + 8), (updater.Source**)((byte*)&storage + 4));
        *(byte**)((byte*)self + 4) = end;
        // The old elements were already destroyed by RelocateSources, so only their memory is
        // released here. An empty old vector had a null begin and releases nothing.
        DeallocateSourceStorage(&storage);
    }

    /// <summary>
    /// Stores the enum as its 32-bit integer value and returns self.
    /// </summary>
    internal static eka.SourceTypeValue* InitSourceType(eka.SourceTypeValue* self, updater.source_type.Enum value)
    {
        *(int*)self = (int)value;
        return self;
    }

    #endregion

    #region Strings

    /// <summary>
    /// Counts characters up to the terminating NUL; the tag argument is not read. Unlike
    /// StringLength there is no null check, so p must point to a terminated string.
    /// </summary>
    internal static uint CountChars(eka.mpl_v2.WideCharTag tag, char* p)
    {
        uint count = 0u;
        while (*p != '\0')
        {
            count++;
            p++;
        }
        return count;
    }

    /// <summary>
    /// A null pointer counts as length 0, so AssignString with a null char pointer assigns an empty
    /// string. Two characters followed by NUL give 2.
    /// </summary>
    internal static uint StringLength(char* p)
    {
        if (p == null)
        {
            return 0u;
        }
        uint count = 0u;
        char* current = p;
        while (*current != '\0')
        {
            count++;
            current++;
        }
        return count;
    }

    internal static eka.types.wide_string* AssignString(eka.types.wide_string* self, char* s)
    {
        WideStringAssignChars(self, s, StringLength(s));
        return self;
    }

    /// <summary>
    /// Self-assignment is skipped, so the base copy never works on a string that is also its
    /// source; CopyAssignString behaves the same way.
    /// </summary>
    internal static eka.types.wide_string* AssignString(eka.types.wide_string* self, eka.types.wide_string* other)
    {
        if (self != other)
        {
            CopyAssignWideStringBase((eka.types.wide_string_base*)self, (eka.types.wide_string_base*)other);
        }
        return self;
    }

    internal static eka.types.wide_string* CopyAssignString(eka.types.wide_string* self, eka.types.wide_string* other)
    {
        if (self != other)
        {
            CopyAssignWideStringBase((eka.types.wide_string_base*)self, (eka.types.wide_string_base*)other);
        }
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringEmpty(eka.types.wide_string* self)
    {
        // Offset 4 holds the character count, the same field ResizeString reads and WriteString
        // passes as the length.
        return *(int*)((byte*)self + 4) == 0;
    }

    /// <summary>
    /// Distance in bytes, not characters: two wide chars apart gives 4.
    /// </summary>
    internal static uint ByteDistance(char* begin, char* end)
    {
        return (uint)((byte*)end - (byte*)begin);
    }

    internal static char* CopyChars(char* begin, char* end, char* @out)
    {
        return MoveCharBytes(begin, end, @out);
    }

    internal static char* CopyCharsUnchecked(char* begin, char* end, char* @out)
    {
        return MoveCharBytes(begin, end, @out);
    }

    internal static char* CopyCharsTrivial(char* begin, char* end, char* @out)
    {
        return MoveCharBytes(begin, end, @out);
    }

    internal static char* CopyCharsMemmove(char* begin, char* end, char* @out)
    {
        return MoveCharBytes(begin, end, @out);
    }

    /// <summary>
    /// memmove is used, so overlapping ranges copy correctly, and an empty range skips the call.
    /// Returns out advanced by the same number of bytes, so three chars copied gives out + 6 bytes.
    /// </summary>
    private static char* MoveCharBytes(char* begin, char* end, char* @out)
    {
        uint size = (uint)((byte*)end - (byte*)begin);
        if (size != 0u)
        {
            memmove(@out, begin, size);
        }
        return (char*)((byte*)@out + size);
    }

    internal static eka.types.wide_string_base* ForwardStringBase(eka.types.wide_string_base* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Growing fills the new positions through WideStringInsertFill; shrinking only lowers the stored length at
    /// offset 4 and keeps the buffer.
    /// </summary>
    internal static void ResizeString(eka.types.wide_string* self, uint new_size)
    {
        // Current length from offset 4. An equal new_size takes the else branch and rewrites the
        // same value.
        uint size = *(uint*)((byte*)self + 4);
        if (new_size > size)
        {
            WideStringInsertFill(self, 0, new_size - size, 0u, size);
        }
        else
        {
            *(int*)((byte*)self + 4) = (int)new_size;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool UsesHeapBuffer(std.String_val_char* self)
    {
        // A value of 16 or more at offset 20 means the characters are reached through the pointer
        // at offset 0; below that they sit inside the object itself, so 15 means inline and 16
        // means separate.
        return *(uint*)((byte*)self + 20) >= 16u;
    }

    internal static sbyte* ForwardChars(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Same offset-20 test as UsesHeapBuffer: from 16 upward the first field is the pointer to the
    /// characters, otherwise the characters start at the object's own address. ConstStringData
    /// applies the identical rule.
    /// </summary>
    internal static sbyte* StringData(std.String_val_char* self)
    {
        if (*(uint*)((byte*)self + 20) >= 16u)
        {
            return *(sbyte**)self;
        }
        return (sbyte*)self;
    }

    internal static sbyte* ConstStringData(std.basic_string_char* self)
    {
        if (*(uint*)((byte*)self + 20) >= 16u)
        {
            return *(sbyte**)self;
        }
        return (sbyte*)self;
    }

    /// <summary>
    /// Has no body, so calls have no effect.
    /// </summary>
    internal static void OrphanAllIterators(std._Container_base0* self)
    {
    }

    #endregion

    #region Allocator references

    /// <summary>
    /// The other argument is not read; the reference always starts out null.
    /// </summary>
    internal static eka.AllocatorBase* InitAllocatorRefNull(eka.AllocatorBase* self, void* other)
    {
        *(void**)self = null;
        return self;
    }

    /// <summary>
    /// Zeroes the pointer, the size and the allocator reference, giving a block that IsBlockSet
    /// reports as unset.
    /// </summary>
    internal static eka.AllocatedBlock* InitBlock(eka.AllocatedBlock* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Copies the pointer at 0 and the size at 4, but the allocator reference at 8 is set to null
    /// instead of being taken from other.
    /// </summary>
    internal static eka.AllocatedBlock* InitBlock(eka.AllocatedBlock* self, eka.AllocatedBlock* other)
    {
        *(int*)self = *(int*)other;
        *(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
        InitAllocatorRefNull((eka.AllocatorBase*)((byte*)self + 8), (eka.AllocatorBase*)((byte*)other + 8));
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBlockSet(eka.AllocatedBlock* self)
    {
        // Only the pointer field at 0 is tested; the size and allocator are ignored.
        return *(int*)self != 0;
    }

    /// <summary>
    /// ReleaseHeldBlock is called only when the first field is nonzero, so an empty block is left untouched.
    /// </summary>
    internal static void ReleaseBlockIfSet(eka.DescriptorBlock* self)
    {
        if (*(int*)self != 0)
        {
            ReleaseHeldBlock((eka.AllocatedBlock*)self);
        }
    }

    /// <summary>
    /// Gives the block at offset 0, of the size at offset 4, back to the allocator at offset 8.
    /// </summary>
    internal static void ReleaseHeldBlock(eka.AllocatedBlock* self)
    {
        // The pointer is cleared after release, so a second ReleaseBlockIfSet on the same block
        // does nothing.
        DeallocateBlock((eka.abi_v1_allocator*)GetAllocator(self), *(void**)self, *(uint*)((byte*)self + 4));
        *(void**)self = null;
    }

    internal static eka.IAllocator** ForwardAllocator(eka.IAllocator** _Arg)
    {
        return _Arg;
    }

    internal static void SwapAllocatorPointers(eka.IAllocator** _Left, eka.IAllocator** _Right)
    {
        eka.IAllocator* tmp = *_Left;
        *_Left = *_Right;
        *_Right = tmp;
    }

    /// <summary>
    /// Exchanges only the interface pointer at the start of each reference; no reference counts are
    /// touched here.
    /// </summary>
    internal static void SwapAllocatorRefs(eka.AllocatorBase* self, eka.AllocatorBase* other)
    {
        eka.IAllocator* tmp = *(eka.IAllocator**)self;
        *(eka.IAllocator**)self = *(eka.IAllocator**)other;
        *(eka.IAllocator**)other = tmp;
    }

    /// <summary>
    /// Reinterprets both allocators as their base reference and swaps the same leading pointer.
    /// </summary>
    internal static void SwapAllocatorRefs(eka.abi_v1_allocator* self, eka.abi_v1_allocator* other)
    {
        SwapAllocatorRefs((eka.AllocatorBase*)self, (eka.AllocatorBase*)other);
    }

    /// <summary>
    /// Stores p exactly as given; the attach argument is not read.
    /// </summary>
    internal static eka.AllocatorBase* AttachAllocator(eka.AllocatorBase* self, eka.attach_ref_t attach, eka.IAllocator* p)
    {
        *(eka.IAllocator**)self = p;
        return self;
    }

    /// <summary>
    /// Returns the previous value, so the caller receives what the slot held before.
    /// </summary>
    internal static eka.IAllocator* ExchangeAllocator(eka.IAllocator** val, eka.IAllocator* newVal)
    {
        eka.IAllocator* old = *val;
        *val = newVal;
        return old;
    }

    /// <summary>
    /// Returns the held pointer and leaves the reference null.
    /// </summary>
    internal static eka.IAllocator* DetachAllocator(eka.AllocatorBase* self)
    {
        eka.IAllocator* p = *(eka.IAllocator**)self;
        *(eka.IAllocator**)self = null;
        return p;
    }

    /// <summary>
    /// Transfers the pointer from p to self and nulls p, so afterwards only self holds it.
    /// </summary>
    internal static eka.AllocatorBase* MoveAllocatorRef(eka.AllocatorBase* self, eka.AllocatorBase* p)
    {
        eka.IAllocator* allocator = *(eka.IAllocator**)p;
        *(eka.IAllocator**)p = null;
        *(eka.IAllocator**)self = allocator;
        return self;
    }

    internal static eka.AllocatorBase* ForwardAllocatorRef(eka.AllocatorBase* _Arg)
    {
        return _Arg;
    }

    #endregion

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EKA_FAILED(int res)
    {
        return res < 0;
    }

    #region Update progress observer

    /// <summary>
    /// Sets the managed observer as the target of the handle at offset 36, which
    /// AllocManagedObserverHandle must already have created.
    /// </summary>
    internal static void SetManagedObserver(Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver* self, IUpdateProgressManagedObserver managedObserver)
    {
        SetManagedObserverTarget((msclr.progress_observer_gcroot*)((byte*)self + 36), managedObserver);
    }

    /// <summary>
    /// A new observer block whose managed-observer handle at offset 36 targets managedObserver;
    /// NativeMethods.ReleaseRef releases it.
    /// </summary>
    internal static NativeHandleStruct* CreateProgressObserver(IUpdateProgressManagedObserver managedObserver)
    {
        // The allocation is zero-filled, so every field not set below starts as zero.
        Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver* observer = (Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver*)AllocateNativeBlock(sizeof(Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver));
        // The handle must exist before SetManagedObserver retargets it; it is created with no
        // target.
        AllocManagedObserverHandle((msclr.progress_observer_gcroot*)((byte*)observer + 36));
        SetManagedObserver(observer, managedObserver);
        return (NativeHandleStruct*)observer;
    }

    /// <summary>
    /// Only records the legacy code at offset 16 and reports success; defaultLocalization is not
    /// read.
    /// </summary>
    internal static int OnLegacyCode(Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver* self, uint legacyResultCode, eka.types.wide_string* defaultLocalization)
    {
        *(int*)((byte*)self + 16) = (int)legacyResultCode;
        return 0;
    }

    /// <summary>
    /// Each wide string's first field is its character pointer, which is converted to a managed
    /// string. The managed observer, taken from the handle at offset 24, gets the code as an int
    /// and the texts in the order localization, first, second. Returns 0 for success.
    /// </summary>
    internal static int PublishMessage(Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver* self, uint coreCode, eka.types.wide_string* param1, eka.types.wide_string* param2, eka.types.wide_string* defaultLocalization)
    {
        string second = InteropConvert(*(char**)param2);
        string first = InteropConvert(*(char**)param1);
        string localization = InteropConvert(*(char**)defaultLocalization);
        GetManagedObserver((msclr.progress_observer_gcroot*)((byte*)self + 24)).PublishMessage((int)coreCode, localization, first, second);
        return 0;
    }

    /// <summary>
    /// Same path as PublishMessage, carrying only the localization text.
    /// </summary>
    internal static int PublishResult(Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver* self, uint coreCode, eka.types.wide_string* defaultLocalization)
    {
        string localization = InteropConvert(*(char**)defaultLocalization);
        GetManagedObserver((msclr.progress_observer_gcroot*)((byte*)self + 24)).PublishResult((int)coreCode, localization);
        return 0;
    }

    internal static updater.IUpdateProgressObserver* AsProgressObserver(updater.IUpdateProgressObserver* self)
    {
        return self;
    }

    internal static updater.IUpdaterObserver* AsUpdaterObserver(updater.IUpdaterObserver* self)
    {
        return self;
    }

    internal static updater.legacy.core.ICoreResultCodeObserver* AsCoreResultCodeObserver(updater.legacy.core.ICoreResultCodeObserver* self)
    {
        return self;
    }

    internal static updater.IInstalledComponentObserver* AsInstalledComponentObserver(updater.IInstalledComponentObserver* self)
    {
        return self;
    }

    internal static updater.IUpdateJournalObserver* AsUpdateJournalObserver(updater.IUpdateJournalObserver* self)
    {
        return self;
    }

    /// <summary>
    /// Forwards the same pointer, cast to the observer type, to ProgressObserverQueryInterface.
    /// </summary>
    internal static int ObserverQueryInterface(eka.UpdateProgressObserverObject* self, uint iid, void** obj)
    {
        return ProgressObserverQueryInterface((Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver*)self, iid, obj);
    }

    /// <summary>
    /// The observer answers for the progress observer interface (GetProgressObserverInterfaceId) with its part 12 bytes in;
    /// any other id gives the failure code and a null object.
    /// </summary>
    internal static int ProgressObserverQueryInterface(Enterprise.UpdaterPDK.AI.Interop.UpdateProgressObserver* self, uint iid, void** obj)
    {
        if (iid == GetProgressObserverInterfaceId())
        {
            *obj = AsProgressObserver((updater.IUpdateProgressObserver*)((byte*)self + 12));
            return 0;
        }
        *obj = null;
        return -2147483578;
    }

    /// <summary>
    /// Returns 0 without changing any count, as ObserverRelease does, so neither call affects the
    /// observer's lifetime.
    /// </summary>
    internal static uint ObserverAddRef(eka.UpdateProgressObserverObject* self)
    {
        return 0u;
    }

    internal static uint ObserverRelease(eka.UpdateProgressObserverObject* self)
    {
        return 0u;
    }

    #endregion

    #region Statistics

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ToStat(Enterprise.UpdaterPDK.AI.Interop.ProductStatisticsCollector* self, ksn.stat.UntrustedUpdateResultStat* statistics)
    {
        // The byte at offset 4 marks whether a result record is held; when it is zero, statistics
        // is left untouched and false is returned.
        if (*((byte*)self + 4) == 0)
        {
            return false;
        }
        ksn.stat.UntrustedUpdateResultStat* source = (ksn.stat.UntrustedUpdateResultStat*)((byte*)self + 8);
        // statistics is copy-constructed, not assigned, so it must be unconstructed storage. The
        // held record at offset 8 is left unchanged.
        CopyConstructCommonStat((ksn.stat.UnstrustedCommonStat*)statistics, (ksn.stat.UnstrustedCommonStat*)source);
        CopyResultFields(source, statistics);
        return true;
    }

    /// <summary>
    /// Rollback fields are two 32-bit values at 96 and 100, just after the three 32-byte common
    /// strings.
    /// </summary>
    private static void CopyRollbackFields(void* from, void* to)
    {
        *(int*)((byte*)to + 96) = *(int*)((byte*)from + 96);
        *(int*)((byte*)to + 100) = *(int*)((byte*)from + 100);
    }

    /// <summary>
    /// A result record extends the rollback layout with one byte at 104, so every result copy also
    /// copies the rollback fields.
    /// </summary>
    private static void CopyResultFields(void* from, void* to)
    {
        CopyRollbackFields(from, to);
        *((byte*)to + 104) = *((byte*)from + 104);
    }

    /// <summary>
    /// The deleting destructors: the three strings of the common part go first; bit 0 of flags
    /// also frees the record.
    /// </summary>
    internal static void* DeleteRollbackStat(ksn.stat.UntrustedUpdateRollbackStat* self, uint flags)
    {
        return DestroyStat(self, flags, 104u);
    }

    internal static void* DeleteResultStat(ksn.stat.UntrustedUpdateResultStat* self, uint flags)
    {
        return DestroyStat(self, flags, 108u);
    }

    internal static void* DeleteCommonStat(ksn.stat.UnstrustedCommonStat* self, uint flags)
    {
        return DestroyStat(self, flags, 96u);
    }

    /// <summary>
    /// Callers pass 96 for common, 104 for rollback and 108 for result records. Flags 0 destroys in
    /// place and 1 also frees; self is returned either way.
    /// </summary>
    private static void* DestroyStat(void* self, uint flags, uint size)
    {
        DestroyWideString((eka.types.wide_string*)self);
        DestroyWideString((eka.types.wide_string*)((byte*)self + 32));
        DestroyWideString((eka.types.wide_string*)((byte*)self + 64));
        if ((flags & 1u) != 0u)
        {
            delete(self, size);
        }
        return self;
    }

    internal static ksn.stat.UntrustedUpdateResultStat* CopyConstructResultStat(ksn.stat.UntrustedUpdateResultStat* self, ksn.stat.UntrustedUpdateResultStat* other)
    {
        CopyConstructCommonStat((ksn.stat.UnstrustedCommonStat*)self, (ksn.stat.UnstrustedCommonStat*)other);
        CopyResultFields(other, self);
        return self;
    }

    /// <summary>
    /// Assigns into a live record. The strings go through CopyAssignString, so each one skips
    /// self-assignment.
    /// </summary>
    internal static ksn.stat.UntrustedUpdateResultStat* AssignResultStat(ksn.stat.UntrustedUpdateResultStat* self, ksn.stat.UntrustedUpdateResultStat* other)
    {
        AssignCommonStat((ksn.stat.UnstrustedCommonStat*)self, (ksn.stat.UnstrustedCommonStat*)other);
        CopyResultFields(other, self);
        return self;
    }

    /// <summary>
    /// Three 32-byte wide strings at 0, 32 and 64 form the common part shared by every stat record.
    /// </summary>
    internal static ksn.stat.UnstrustedCommonStat* CopyConstructCommonStat(ksn.stat.UnstrustedCommonStat* self, ksn.stat.UnstrustedCommonStat* other)
    {
        CopyConstructString((eka.types.wide_string*)self, (eka.types.wide_string*)other);
        CopyConstructString((eka.types.wide_string*)((byte*)self + 32), (eka.types.wide_string*)((byte*)other + 32));
        CopyConstructString((eka.types.wide_string*)((byte*)self + 64), (eka.types.wide_string*)((byte*)other + 64));
        return self;
    }

    internal static ksn.stat.UnstrustedCommonStat* AssignCommonStat(ksn.stat.UnstrustedCommonStat* self, ksn.stat.UnstrustedCommonStat* other)
    {
        CopyAssignString((eka.types.wide_string*)self, (eka.types.wide_string*)other);
        CopyAssignString((eka.types.wide_string*)((byte*)self + 32), (eka.types.wide_string*)((byte*)other + 32));
        CopyAssignString((eka.types.wide_string*)((byte*)self + 64), (eka.types.wide_string*)((byte*)other + 64));
        return self;
    }

    internal static ksn.stat.UntrustedUpdateRollbackStat* CopyConstructRollbackStat(ksn.stat.UntrustedUpdateRollbackStat* self, ksn.stat.UntrustedUpdateRollbackStat* other)
    {
        CopyConstructCommonStat((ksn.stat.UnstrustedCommonStat*)self, (ksn.stat.UnstrustedCommonStat*)other);
        CopyRollbackFields(other, self);
        return self;
    }

    /// <summary>
    /// context is not read and nothing here reports failure, so true is always returned;
    /// CopyResultStat does the same for result records.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CopyRollbackStat(ksn.stat.UntrustedUpdateRollbackStat* from, ksn.stat.UntrustedUpdateRollbackStat* to, void* context)
    {
        AssignCommonStat((ksn.stat.UnstrustedCommonStat*)to, (ksn.stat.UnstrustedCommonStat*)from);
        CopyRollbackFields(from, to);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CopyResultStat(ksn.stat.UntrustedUpdateResultStat* from, ksn.stat.UntrustedUpdateResultStat* to, void* context)
    {
        AssignCommonStat((ksn.stat.UnstrustedCommonStat*)to, (ksn.stat.UnstrustedCommonStat*)from);
        CopyResultFields(from, to);
        return true;
    }

    #endregion

    #region Serializer descriptors

    /// <summary>
    /// Stores the descriptor pointer in a shared static; the rollback, result and common setters
    /// each write their own.
    /// </summary>
    internal static void SetRollbackStatDescriptor(eka.SerObjDescriptor* initVal)
    {
        RollbackStatDescriptor = initVal;
    }

    /// <summary>
    /// Assign writes into an existing record, Copy constructs into raw memory, and Destroy passes
    /// flags 0 so the memory stays with the caller. The same three-way split repeats for result and
    /// common stats.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RollbackStatSerializerAssign(eka.RollbackStatTraits* self, void* from, void* to)
    {
        AssignCommonStat((ksn.stat.UnstrustedCommonStat*)to, (ksn.stat.UnstrustedCommonStat*)from);
        CopyRollbackFields(from, to);
        return true;
    }

    internal static void RollbackStatSerializerCopy(eka.RollbackStatTraits* self, void* from, void* to)
    {
        CopyConstructCommonStat((ksn.stat.UnstrustedCommonStat*)to, (ksn.stat.UnstrustedCommonStat*)from);
        CopyRollbackFields(from, to);
    }

    internal static void RollbackStatSerializerDestroy(eka.RollbackStatTraits* self, void* obj)
    {
        DeleteRollbackStat((ksn.stat.UntrustedUpdateRollbackStat*)obj, 0u);
    }

    internal static void SetResultStatDescriptor(eka.SerObjDescriptor* initVal)
    {
        ResultStatDescriptor = initVal;
    }

    internal static eka.SerObjDescriptor* GetResultStatDescriptor()
    {
        return ResultStatDescriptor;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ResultStatSerializerAssign(eka.ResultStatTraits* self, void* from, void* to)
    {
        AssignCommonStat((ksn.stat.UnstrustedCommonStat*)to, (ksn.stat.UnstrustedCommonStat*)from);
        CopyResultFields(from, to);
        return true;
    }

    internal static void ResultStatSerializerCopy(eka.ResultStatTraits* self, void* from, void* to)
    {
        CopyConstructCommonStat((ksn.stat.UnstrustedCommonStat*)to, (ksn.stat.UnstrustedCommonStat*)from);
        CopyResultFields(from, to);
    }

    internal static void ResultStatSerializerDestroy(eka.ResultStatTraits* self, void* obj)
    {
        DeleteResultStat((ksn.stat.UntrustedUpdateResultStat*)obj, 0u);
    }

    internal static void SetCommonStatDescriptor(eka.SerObjDescriptor* initVal)
    {
        CommonStatDescriptor = initVal;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CommonStatSerializerAssign(eka.CommonStatTraits* self, void* from, void* to)
    {
        AssignCommonStat((ksn.stat.UnstrustedCommonStat*)to, (ksn.stat.UnstrustedCommonStat*)from);
        return true;
    }

    internal static void CommonStatSerializerCopy(eka.CommonStatTraits* self, void* from, void* to)
    {
        CopyConstructCommonStat((ksn.stat.UnstrustedCommonStat*)to, (ksn.stat.UnstrustedCommonStat*)from);
    }

    internal static void CommonStatSerializerDestroy(eka.CommonStatTraits* self, void* obj)
    {
        DeleteCommonStat((ksn.stat.UnstrustedCommonStat*)obj, 0u);
    }

    #endregion

    #region Tasks

    /// <summary>
    /// All three task kinds are destroyed by treating them as an UpdaterTask, so each must begin
    /// with that layout.
    /// </summary>
    internal static void DestructUpdateTask(Enterprise.UpdaterPDK.AI.Interop.UpdateTask* self)
    {
        DestructUpdaterTask((Enterprise.UpdaterPDK.AI.Interop.UpdaterTask*)self);
    }

    internal static void DestructVerificationTask(Enterprise.UpdaterPDK.AI.Interop.VerificationTask* self)
    {
        DestructUpdaterTask((Enterprise.UpdaterPDK.AI.Interop.UpdaterTask*)self);
    }

    internal static void DestructGetBlacklistsTask(Enterprise.UpdaterPDK.AI.Interop.GetBlacklistsTask* self)
    {
        DestructUpdaterTask((Enterprise.UpdaterPDK.AI.Interop.UpdaterTask*)self);
    }

    #endregion

    #region Service pointers

    /// <summary>
    /// Each holder keeps its interface pointer in its first field; this getter and StatSenderValue
    /// both read it without changing any count.
    /// </summary>
    internal static ksn.IKsnStatSender* GetStatSender(eka.StatSenderHolder* self)
    {
        return *(ksn.IKsnStatSender**)self;
    }

    /// <summary>
    /// Returns the slot's own address, so a callee can write the pointer into it as an out
    /// parameter.
    /// </summary>
    internal static ksn.IKsnStatSender** GetStatSenderAddress(eka.StatSenderHolder* self)
    {
        return (ksn.IKsnStatSender**)self;
    }

    /// <summary>
    /// Starts the holder empty; the other Init helpers below do the same for their holders.
    /// </summary>
    internal static eka.StatSenderHolder* InitStatSenderPtr(eka.StatSenderHolder* self)
    {
        *(void**)self = null;
        return self;
    }

    internal static ksn.IKsnSendInfoUpdater* GetSendInfoUpdater(eka.SendInfoUpdaterHolder* self)
    {
        return *(ksn.IKsnSendInfoUpdater**)self;
    }

    internal static ksn.IKsnSendInfoUpdater** GetSendInfoUpdaterAddress(eka.SendInfoUpdaterHolder* self)
    {
        return (ksn.IKsnSendInfoUpdater**)self;
    }

    internal static eka.SendInfoUpdaterHolder* InitSendInfoUpdaterPtr(eka.SendInfoUpdaterHolder* self)
    {
        *(void**)self = null;
        return self;
    }

    internal static ksn.IKsnStatSenderEx* GetStatSenderEx(eka.StatSenderExHolder* self)
    {
        return *(ksn.IKsnStatSenderEx**)self;
    }

    internal static ksn.IKsnStatSenderEx** GetStatSenderExAddress(eka.StatSenderExHolder* self)
    {
        return (ksn.IKsnStatSenderEx**)self;
    }

    internal static ksn.IKsnStatSenderEx* PeekStatSenderEx(eka.StatSenderExHolder* self)
    {
        return *(ksn.IKsnStatSenderEx**)self;
    }

    internal static eka.StatSenderExHolder* InitStatSenderExPtr(eka.StatSenderExHolder* self)
    {
        *(void**)self = null;
        return self;
    }

    internal static ksn.IKsnStatSender* StatSenderValue(eka.StatSenderHolder* self)
    {
        return *(ksn.IKsnStatSender**)self;
    }

    internal static ksn.IKsnSendInfoUpdater* SendInfoUpdaterValue(eka.SendInfoUpdaterHolder* self)
    {
        return *(ksn.IKsnSendInfoUpdater**)self;
    }

    internal static ksn.IKsnStatSenderEx* StatSenderExValue(eka.StatSenderExHolder* self)
    {
        return *(ksn.IKsnStatSenderEx**)self;
    }

    /// <summary>
    /// Only hands the locator to the strategy. ServiceHolderStatus always reports 0 and
    /// ServiceHolderCleanup does nothing.
    /// </summary>
    internal static eka.ServiceLocatorHolder* InitServiceLocatorHolder(eka.ServiceLocatorHolder* self, eka.IServiceLocator* sl)
    {
        SetStrategyServiceLocator((eka.ServiceStrategy*)self, sl);
        return self;
    }

    internal static int ServiceHolderStatus(eka.ServiceLocatorHolder* self)
    {
        return 0;
    }

    internal static void ServiceHolderCleanup(eka.ServiceLocatorHolder* self)
    {
    }

    #endregion

    #region Managed handles

    [SecuritySafeCritical]
    internal static IUpdateProgressManagedObserver GetManagedObserver(msclr.progress_observer_gcroot* self)
    {
        // The first field holds a GCHandle converted to a pointer. Its Target is cast to the
        // observer interface, so a null target gives null and a target of another type throws
        // InvalidCastException.
        GCHandle gch = GCHandle.FromIntPtr(new IntPtr(*(void**)self));
        return (IUpdateProgressManagedObserver)gch.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static msclr.progress_observer_gcroot* SetManagedObserverTarget(msclr.progress_observer_gcroot* self, IUpdateProgressManagedObserver t)
    {
        // Retargets the existing handle in place; the pointer stored at self stays the same.
        GCHandle gch = GCHandle.FromIntPtr(new IntPtr(*(void**)self));
        gch.Target = t;
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeManagedObserverHandle(msclr.progress_observer_gcroot* self)
    {
        // Frees the handle and nulls the slot, so the slot no longer refers to the freed handle.
        GCHandle gch = GCHandle.FromIntPtr(new IntPtr(*(void**)self));
        gch.Free();
        *(void**)self = null;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static msclr.progress_observer_gcroot* AllocManagedObserverHandle(msclr.progress_observer_gcroot* self)
    {
        // Creates a normal handle with no target and stores its pointer form in the slot;
        // SetManagedObserverTarget fills in the target later.
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(void**)self = handle.ToPointer();
        return self;
    }

    [SecuritySafeCritical]
    internal static List<string> GetStringList(msclr.string_list_gcroot* self)
    {
        // Same handle-to-target lookup as GetManagedObserver, cast to a string list.
        GCHandle gch = GCHandle.FromIntPtr(new IntPtr(*(void**)self));
        return (List<string>)gch.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeStringListHandle(msclr.string_list_gcroot* self)
    {
        GCHandle gch = GCHandle.FromIntPtr(new IntPtr(*(void**)self));
        gch.Free();
        *(void**)self = null;
    }

    internal static msclr.string_list_gcroot* AllocStringListHandle(msclr.string_list_gcroot* self, List<string> t)
    {
        // The normal handle keeps the list reachable until FreeStringListHandle frees it.
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
        *(void**)self = handle.ToPointer();
        return self;
    }

    #endregion

    #region File info range

    /// <summary>
    /// Vector layout: begin at 0 and end at 4 give the half-open range of stored FileInfo entries.
    /// </summary>
    internal static updater.FileInfo* FileInfoEnd(eka.types.file_info_vector* self)
    {
        return *(updater.FileInfo**)((byte*)self + 4);
    }

    internal static updater.FileInfo* FileInfoBegin(eka.types.file_info_vector* self)
    {
        return *(updater.FileInfo**)self;
    }

    #endregion

    #region Object lifetime

    /// <summary>
    /// The library's own native objects are zero-filled blocks of their value type's size; their
    /// release functions give them back with Marshal.FreeHGlobal.
    /// </summary>
    internal static void* AllocateNativeBlock(int size)
    {
        // Marshal.AllocHGlobal throws OutOfMemoryException instead of returning null; the loop
        // then clears every byte one at a time.
        byte* block = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++)
        {
            block[i] = 0;
        }
        return block;
    }

    /// <summary>
    /// Null is accepted and ignored. The object is 40 bytes and is destroyed by DestroyInstance before its
    /// memory is released.
    /// </summary>
    internal static void DeleteInstance(eka.RefCountedStringObject* ptr)
    {
        if (ptr != null)
        {
            DestroyInstance(ptr);
            delete(ptr, 40u);
        }
    }

    /// <summary>
    /// The object owns the wide string at offset 8.
    /// </summary>
    internal static void DestroyInstance(eka.RefCountedStringObject* self)
    {
        DestroyWideString((eka.types.wide_string*)((byte*)self + 8));
    }

    /// <summary>
    /// Empty body, so calls have no effect.
    /// </summary>
    internal static void InstanceNoOp(eka.RefCountedStringObject* self)
    {
    }

    /// <summary>
    /// Always runs DestroyInstance; memory is released only when bit 0 of flags is set, so 0 destroys in place
    /// and 1 also deletes.
    /// </summary>
    internal static void* ScalarDeletingDestructor(eka.RefCountedStringObject* self, uint flags)
    {
        DestroyInstance(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 40u);
        }
        return self;
    }

    #endregion

    #region Misc

    /// <summary>
    /// Passes the value through unchanged; U1 marshals it as a single byte in both directions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PassBool([MarshalAs(UnmanagedType.U1)] bool value)
    {
        return value;
    }

    internal static eka.detail.TraceStream2* WriteString(eka.detail.TraceStream2* os, eka.types.wide_string* str)
    {
        // The character pointer at 0 and the length at offset 4 are passed directly, so no
        // terminating NUL is needed; the stream is returned for chaining.
        TraceStreamWriteUtf16(os, 0, 0u, *(char**)str, *(uint*)((byte*)str + 4));
        return os;
    }

    /// <summary>
    /// Fills the format record field by field; offset 8 is written twice and ends up holding 16.
    /// </summary>
    internal static eka.stream.formatted_uint* InitHexFormat(eka.stream.formatted_uint* self, uint value)
    {
        *(int*)self = (int)value;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 10;
        *(int*)((byte*)self + 12) = -1;
        *(int*)((byte*)self + 16) = 1;
        *(int*)((byte*)self + 20) = 32;
        *(sbyte*)((byte*)self + 24) = 0;
        *(int*)((byte*)self + 8) = 16;
        return self;
    }

    /// <summary>
    /// A null condition throws ArgumentException, with text built from message as a NUL-terminated
    /// 8-bit string. RequireBasesParameters does the same for BasesParameters.
    /// </summary>
    internal static void RequireUpdateParameters(UpdateParameters condition, sbyte* message)
    {
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }

    internal static void RequireBasesParameters(BasesParameters condition, sbyte* message)
    {
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }

    #endregion
}
