/*
 * Low-level helpers that work directly on native-layout structures through pointers. Trace text
 * flows from TraceStreamWriteUtf16 through DecodeUtf16CodePoint and EncodeUtf8WithReplacement into
 * TraceStreamWriteChars, which pads it and appends it at _BufPtr in the holder's buffer set up by
 * ConstructTraceStream; FlushTraceStream then ends it with a NUL and rewinds _BufPtr for the next
 * message. The tracer and allocator helpers move or copy interface pointers between holders.
 * Variant accessors all address the payload at byte 8 of a variant_t, whose type tag sits in its
 * first four bytes. The item-trait helpers copy, construct and destroy UpdateInfo and FileInfo
 * elements in untyped arrays, and the descriptors they use are kept in static fields shared across
 * the class.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Enterprise.UpdaterPDK.AI.Interop;
using ksn.stat;
using eka;
using updater;
using detail = eka.detail;
using types = eka.types;
using mpl_v2 = eka.mpl_v2;
using vector_detail = eka.vector_detail;

internal partial class Module1 {
    /// <summary>
    /// Passes the arguments to AssignCommonStat in reverse order, because that function takes its
    /// destination first. The unused third pointer keeps the callback signature. It always reports
    /// success.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CopyCommonStat(UnstrustedCommonStat* from, UnstrustedCommonStat* to, void* P) {
        AssignCommonStat(to, from);
        return true;
    }

    /// <summary>
    /// Returns the count it was given unchanged, without reading obj or P.
    /// </summary>
    internal unsafe static uint PassProgressObserverRefCount(UpdateProgressObserver* obj, uint refs, void* P) {
        return refs;
    }

    /// <summary>
    /// Assigns a rollback stat field by field and returns self so that assignments can be chained.
    /// </summary>
    internal unsafe static UntrustedUpdateRollbackStat* AssignRollbackStat(UntrustedUpdateRollbackStat* self, UntrustedUpdateRollbackStat* other) {
        // The cast treats the start of each rollback stat as a common stat, so the shared fields
        // are copied first. Only the two rollback counters are then set here.
        AssignCommonStat((UnstrustedCommonStat*)self, (UnstrustedCommonStat*)other);
        self -> transactionsRolledBackCount = other -> transactionsRolledBackCount;
        self -> actionsCount = other -> actionsCount;
        return self;
    }

    /// <summary>
    /// These forwarding helpers return their argument unchanged. They give a typed pass-through
    /// where a call expects one.
    /// </summary>
    internal unsafe static UntrustedUpdateRollbackStat* ForwardRollbackStat(UntrustedUpdateRollbackStat* _Arg) {
        return _Arg;
    }

    internal unsafe static UntrustedUpdateResultStat* ForwardResultStat(UntrustedUpdateResultStat* _Arg) {
        return _Arg;
    }

    internal unsafe static UnstrustedCommonStat* ForwardCommonStat(UnstrustedCommonStat* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Returns a fixed interface id constant. Code that asks for this interface by id must use the
    /// same value.
    /// </summary>
    internal static uint GetProgressObserverInterfaceId() {
        return 537133184;
    }

    /// <summary>
    /// Stores the object and its descriptor without copying them, and copies the allocator through
    /// ConstructAllocatorRef.
    /// </summary>
    internal unsafe static SerObjHolder* ConstructResultStatHolder(SerObjHolder* self, UntrustedUpdateResultStat* objectPtr, SerObjDescriptor* descr, IAllocator* allocator) {
        self -> _Value = objectPtr;
        self -> _Descr = descr;
        ConstructAllocatorRef(&self -> _Alloc, allocator);
        return self;
    }

    /// <summary>
    /// The fourth, fifth and sixth helper getters always return null with zero flags, so a caller
    /// gets no vector helper from any of them.
    /// </summary>
    internal unsafe static SerVectorHelper* GetFourthVectorHelper() {
        return null;
    }

    internal static uint GetFourthVectorHelperFlags() {
        return 0;
    }

    internal unsafe static SerVectorHelper* GetFifthVectorHelper() {
        return null;
    }

    internal static uint GetFifthVectorHelperFlags() {
        return 0;
    }

    internal unsafe static SerVectorHelper* GetSixthVectorHelper() {
        return null;
    }

    internal static uint GetSixthVectorHelperFlags() {
        return 0;
    }

    /// <summary>
    /// Returns the stored provider pointer as is. Like PeekMetaInfoProvider, it neither checks for
    /// null nor changes ownership.
    /// </summary>
    internal unsafe static IMetaInfoProvider* GetMetaInfoProvider(MetaInfoProviderHolder* self) {
        return (self) -> _MetaInfoProvider;
    }

    internal unsafe static IMetaInfoProvider* PeekMetaInfoProvider(MetaInfoProviderHolder* self) {
        return (self) -> _MetaInfoProvider;
    }

    /// <summary>
    /// Returns the address of the field rather than its value, so a callee can write an interface
    /// pointer straight into the holder.
    /// </summary>
    internal unsafe static IMetaInfoProvider** GetMetaInfoProviderAddress(MetaInfoProviderHolder* self) {
        return (&((self) -> _MetaInfoProvider));
    }

    /// <summary>
    /// Clears the provider field. It must run before the holder is read, or GetMetaInfoProvider
    /// would return whatever bytes were there.
    /// </summary>
    internal unsafe static MetaInfoProviderHolder* InitMetaInfoProviderPtr(MetaInfoProviderHolder* self) {
        self -> _MetaInfoProvider = null;
        return self;
    }

    /// <summary>
    /// Reads one code point from the UTF-16 text at s, never reading at or past e, stores it in *wc
    /// and returns how many chars it used (1 or 2). A high surrogate (55296..56319) followed by a
    /// low surrogate (56320..57343) makes a pair. Any other unit, including an unpaired surrogate,
    /// comes back as its own value.
    /// </summary>
    internal unsafe static uint DecodeUtf16CodePoint(char* s, char* e, uint* wc) {
        ushort w;
        w = *((ushort*)(s));
        if (w >= 55296 && w <= 56319) {
            char* s2;
            s2 = s + 1;
            // A high surrogate in the last position has no partner to read, so it falls through
            // and is returned alone.
            if (s2 < e) {
                ushort low;
                low = *((ushort*)(s2));
                // 55287 is 55296 minus 9, which folds in both the 65536 offset and the 56320
                // low-surrogate base, because 9 * 1024 = 65536 - 56320. Example: w = 55357 and low
                // = 56832 give (70 * 1024) + 56832 = 128512.
                if (low >= 56320 && low <= 57343) {
                    *wc = (uint)((w - 55287) * 1024 + low);
                    return 2;
                }
            }
        }
        *wc = w;
        // The single-unit path also covers lone low surrogates. They are returned as values up to
        // 65535 and later encoded in three bytes.
        return 1;
    }

    /// <summary>
    /// Returns the UTF-8 length of a code point: 1 up to 127, 2 up to 2047, 3 up to 65535 and 4 up
    /// to 1114111. Anything larger gives 0, which is the same signal EncodeUtf8CodePoint uses for
    /// an out-of-range value.
    /// </summary>
    internal static unsafe uint utf8_bytes(uint wc) {
        if (wc <= 127) {
            return 1;
        }
        if (wc <= 2047) {
            return 2;
        }
        if (wc <= 65535) {
            return 3;
        }
        if (wc <= 1114111) {
            return 4;
        }
        return 0;
    }

    /// <summary>
    /// Same byte counts as utf8_bytes, except an out-of-range value counts as 1. That matches EncodeUtf8WithReplacement,
    /// which writes a one-byte '?' in its place, so a size pass and a write pass agree.
    /// </summary>
    internal static unsafe uint Utf8LengthWithReplacement(uint src) {
        if (src <= 127) {
            return 1;
        } else if (src <= 2047) {
            return 2;
        } else if (src <= 65535) {
            return 3;
        } else if (src <= 1114111) {
            return 4;
        } else {
            return 1;
        }
    }

    /// <summary>
    /// Writes the UTF-8 bytes of wc at s and returns how many it wrote, with the same ranges as
    /// utf8_bytes. For wc above 1114111 it writes nothing and returns 0. The caller must have room
    /// for 4 bytes at s.
    /// </summary>
    internal static unsafe uint EncodeUtf8CodePoint(uint wc, sbyte* s) {
        if (wc <= 127) {
            *s = (sbyte)(wc);
            return 1;
        }
        if (wc <= 2047) {
            // Two-byte form: the lead byte carries the top 5 bits with the 192 marker, and the
            // next byte carries the low 6 bits with the 128 marker. Example: 233 gives 195 then
            // 169.
            s[0] = (sbyte)(((int)(wc) >> 6 & 31) | 192);
            s[1] = (sbyte)((wc & 63) | 128);
            return 2;
        }
        if (wc <= 65535) {
            // Three-byte form: 4 bits in the lead byte with the 224 marker, then two bytes of 6
            // bits each.
            s[0] = (sbyte)(((int)(wc) >> 12 & 15) | 224);
            s[1] = (sbyte)(((int)(wc) >> 6 & 63) | 128);
            s[2] = (sbyte)((wc & 63) | 128);
            return 3;
        }
        if (wc <= 1114111) {
            // Four-byte form: 3 bits in the lead byte with the 240 marker, then three bytes of 6
            // bits each. That covers the 21 bits up to 1114111.
            s[0] = (sbyte)(((int)(wc) >> 18 & 7) | 240);
            s[1] = (sbyte)(((int)(wc) >> 12 & 63) | 128);
            s[2] = (sbyte)(((int)(wc) >> 6 & 63) | 128);
            s[3] = (sbyte)((wc & 63) | 128);
            return 4;
        }
        return 0;
    }

    /// <summary>
    /// Never returns 0. An unencodable value becomes a single '?' (63), so callers can always
    /// advance by the result.
    /// </summary>
    internal unsafe static uint EncodeUtf8WithReplacement(uint src, sbyte* dst) {
        uint res;
        res = EncodeUtf8CodePoint(src, dst);
        // A result of 0 means nothing was written at dst, so the replacement goes into the same
        // bytes.
        if (res == 0) {
            res = EncodeUtf8CodePoint(63, dst);
        }
        return res;
    }

    /// <summary>
    /// Encodes the UTF-16 text as UTF-8 (DecodeUtf16CodePoint reads each code point, EncodeUtf8WithReplacement writes it) into a local
    /// buffer of the trace buffer's size, then writes it through TraceStreamWriteChars with the stream's width and
    /// fill. Text beyond that size could not fit the trace buffer anyway. a and b go on to TraceStreamWriteChars.
    /// </summary>
    internal unsafe static void TraceStreamWriteUtf16(detail.TraceStream2* os, int a, uint b, char* str, uint n) {
        // The scratch buffer is sized from the stream on every call and lives only for this call.
        sbyte* utf8 = stackalloc sbyte[(int)(os -> _BufferSize)];
        uint len = 0;
        uint wc;
        char* end = str + n;
        // The len + 4 check leaves room for the longest encoding before each code point is
        // written, so len never passes _BufferSize. Once fewer than 4 bytes remain, the rest of
        // the text is dropped, even if it would have encoded to fewer bytes.
        while (str < end && len + 4 <= os -> _BufferSize) {
            str += DecodeUtf16CodePoint(str, end, &wc);
            len += EncodeUtf8WithReplacement(wc, utf8 + len);
        }
        // Padding, width reset and the buffer-end limit are all applied by TraceStreamWriteChars,
        // not here.
        TraceStreamWriteChars(os, a, b, utf8, len);
    }

    /// <summary>
    /// Convenience overload that passes 0 for both a and b.
    /// </summary>
    internal unsafe static void TraceStreamWriteUtf16(detail.TraceStream2* os, char* str, uint n) {
        TraceStreamWriteUtf16(os, 0, 0, str, n);
    }

    /// <summary>
    /// This and the other Destroy*Exception and Destroy*ErrorCode helpers in this class cast to
    /// eka.Exception and share DestroyException. They release nothing of their own beyond the base
    /// part.
    /// </summary>
    internal unsafe static void DestroySystemException(SystemException* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyLogicError(LogicError* self) {
        DestroyException((eka.Exception*)self);
    }

    /// <summary>
    /// Plain pointer cast; the base is taken to start at the same address.
    /// </summary>
    internal unsafe static types.ToStringDecoratorBase* AsToStringDecoratorBase(types.ToStringDecorator* self) {
        return (types.ToStringDecoratorBase*)(self);
    }

    /// <summary>
    /// Ignores the default-value and tag arguments and returns the locator unchanged.
    /// </summary>
    internal unsafe static IServiceLocator* GetTaggedServiceLocator(std.defaultValue_t _v, IServiceLocator* object_, mpl_v2.ServiceLocatorTag _1) {
        return object_;
    }

    internal unsafe static IServiceLocator* ForwardServiceLocator(IServiceLocator* object_) {
        return object_;
    }

    /// <summary>
    /// Stores the locator through SetStrategyServiceLocator, which only assigns the pointer and
    /// leaves its reference count alone.
    /// </summary>
    internal unsafe static DirectServiceStrategy* ConstructDirectServiceStrategy(DirectServiceStrategy* self, IServiceLocator* pLocator) {
        SetStrategyServiceLocator((ServiceStrategy*)self, pLocator);
        return self;
    }

    /// <summary>
    /// Returns the raw interface pointer without taking a reference.
    /// </summary>
    internal unsafe static IAllocator* GetAllocatorInterface(AllocatorBase* self) {
        return (self) -> _Allocator;
    }

    /// <summary>
    /// Moves the allocator from other to self and leaves other null, so only self holds the interface
    /// afterwards.
    /// </summary>
    internal unsafe static abi_v1_allocator* MoveAssignAbiAllocator(abi_v1_allocator* self, abi_v1_allocator* other) {
        IAllocator* p;
        p = other -> _Allocator;
        // other is read and cleared before self is written. If self and other are the same object,
        // the pointer read into p is stored back, so it is not lost.
        other -> _Allocator = null;
        self -> _Allocator = p;
        return self;
    }

    /// <summary>
    /// Unlike MoveAssignAbiAllocator, other keeps its allocator. ConstructAllocatorRef copies the
    /// reference into self.
    /// </summary>
    internal unsafe static abi_v1_allocator* CopyAssignAbiAllocator(abi_v1_allocator* self, abi_v1_allocator* other) {
        ConstructAllocatorRef((AllocatorBase*)self, (AllocatorBase*)other);
        return self;
    }

    internal unsafe static abi_v1_allocator* ForwardAbiAllocator(abi_v1_allocator* _Arg) {
        return _Arg;
    }

    internal unsafe static uint* ForwardUInt32(uint* _Arg) {
        return _Arg;
    }

    internal unsafe static void SwapUInt32Values(uint* _Left, uint* _Right) {
        uint tmp;
        tmp = *_Left;
        *_Left = *_Right;
        *_Right = tmp;
    }

    internal unsafe static char* ForwardWideChar(char* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Swaps two UTF-16 units through 16-bit reads and writes. tmp holds the old left value until
    /// it is stored on the right.
    /// </summary>
    internal unsafe static void SwapWideChars(char* _Left, char* _Right) {
        char tmp;
        tmp = (char)(*((ushort*)(_Left)));
        *((ushort*)(_Left)) = *((ushort*)(_Right));
        *_Right = tmp;
    }

    /// <summary>
    /// Swaps two strings that may keep their characters either on the heap or inside the struct.
    /// Heap buffers are exchanged by pointer. Characters held inside the struct are copied into the
    /// other struct's own storage, and each result is ended with a NUL.
    /// </summary>
    internal unsafe static void SwapU16Strings(types.u16string* self, types.u16string* other) {
        char* ptr1 = self -> _M_start;
        uint sz1 = self -> _M_length;
        // The address 16 bytes into the struct is taken as the in-struct character storage.
        // _M_start equal to it means the characters live inside the struct.
        char* last1 = (char*)((long)self + 16);
        char* ptr2 = other -> _M_start;
        uint sz2 = other -> _M_length;
        char* last2 = (char*)((long)other + 16);
        uint tmp;
        char tempChar;
        // Allocators, capacities and lengths are swapped first. sz1 and sz2 keep the old lengths,
        // which still drive the character copy below.
        SwapAllocatorRefs(&self -> _Alloc, &other -> _Alloc);
        tmp = self -> _M_capacity;
        self -> _M_capacity = other -> _M_capacity;
        other -> _M_capacity = tmp;
        tmp = self -> _M_length;
        self -> _M_length = other -> _M_length;
        other -> _M_length = tmp;
        // If self's characters were inside the struct, other points at its own storage and
        // receives them by copy. Otherwise other takes self's heap pointer, and sz1 = 0 means
        // there is nothing to copy from self.
        if (ptr1 == last1) {
            other -> _M_start = last2;
        } else {
            other -> _M_start = ptr1;
            ptr1 = last1;
            sz1 = 0;
        }
        // Same decision for other's characters, going the other way into self.
        if (ptr2 == last2) {
            self -> _M_start = last1;
        } else {
            self -> _M_start = ptr2;
            ptr2 = last2;
            sz2 = 0;
        }
        // Exchanges the common prefix in place while both sides still have characters to move.
        while (sz1 > 0 && sz2 > 0) {
            tempChar = *ptr1;
            *ptr1 = *ptr2;
            *ptr2 = tempChar;
            ptr1++;
            ptr2++;
            sz1--;
            sz2--;
        }
        // One side was longer: its extra characters move across. The first character moved is
        // overwritten with NUL in its old place, which ends the shorter string there. The copied
        // string then gets its own NUL.
        if (sz1 > 0) {
            *ptr2 = *ptr1;
            ptr2++;
            *ptr1 = '\0';
            ptr1++;
            sz1--;
            while (sz1 > 0) {
                *ptr2 = *ptr1;
                ptr1++;
                ptr2++;
                sz1--;
            }
            *ptr2 = '\0';
        } else if (sz2 > 0) {
            *ptr1 = *ptr2;
            ptr1++;
            *ptr2 = '\0';
            ptr2++;
            sz2--;
            // Copies the rest of other's longer text into self.
            while (sz2 > 0) {
                *ptr1 = *ptr2;
                ptr1++;
                ptr2++;
                sz2--;
            }
            *ptr1 = '\0';
        } else {
            *ptr1 = '\0';
            *ptr2 = '\0';
        }
    }

    internal static unsafe IObject* AsEkaObject(IObject* self) {
        return self;
    }

    /// <summary>
    /// The size is a constant 512 whatever the holder is. The holder's memory is used as that
    /// buffer.
    /// </summary>
    internal unsafe static uint TRACE_BUFFER_SIZE(detail.TraceBufferHolder* self) {
        return 512;
    }

    /// <summary>
    /// Sets up a trace stream over the holder's buffer of TRACE_BUFFER_SIZE bytes. The defaults are
    /// precision 6, width 0 and a space (32) as fill character.
    /// </summary>
    internal unsafe static detail.TraceStream2* ConstructTraceStream(detail.TraceStream2* self, detail.TraceBufferHolder* bufferHolder) {
        // The holder itself is the buffer, and writing starts at its first byte.
        self -> _Buffer = (sbyte*)(bufferHolder);
        self -> _BufPtr = (sbyte*)(bufferHolder);
        self -> _BufferSize = TRACE_BUFFER_SIZE(bufferHolder);
        self -> _FillSpace = 0;
        self -> _StreamOptions = 513;
        self -> _StreamPrecision = 6;
        self -> _StreamWidth = 0;
        // Defaults to a space as fill, with width 0, which means no padding until a width is set.
        self -> _FillChar = 32;
        return self;
    }

    /// <summary>
    /// The proxy is built as a TraceStream2 in place, which relies on the cast to TraceStream2
    /// addressing the same object.
    /// </summary>
    internal unsafe static detail.TraceStreamProxy* ConstructTraceStreamProxy(detail.TraceStreamProxy* self, detail.TraceBufferHolder* holder) {
        ConstructTraceStream((detail.TraceStream2*)(self), holder);
        return self;
    }

    internal unsafe static detail.TraceStream2* AsTraceStream(detail.TraceStreamProxy* self) {
        return (detail.TraceStream2*)(self);
    }

    internal unsafe static uint TraceStreamOptions(detail.TraceStream2* self) {
        return self -> _StreamOptions;
    }

    internal unsafe static uint TraceStreamWidth(detail.TraceStream2* self) {
        return self -> _StreamWidth;
    }

    /// <summary>
    /// A result code counts as success when it is zero or positive. Example: 0 and 1 pass, -1
    /// fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EKA_SUCCEEDED(int res) {
        return 0 <= res;
    }

    internal unsafe static sbyte TraceStreamFillChar(detail.TraceStream2* self) {
        return self -> _FillChar;
    }

    /// <summary>
    /// Sets a new width and returns the previous one. TraceStreamWriteChars uses this to read and
    /// clear the width in one call.
    /// </summary>
    internal unsafe static uint TraceStreamWidth(detail.TraceStream2* self, uint newWidth) {
        uint oldWidth;
        oldWidth = self -> _StreamWidth;
        self -> _StreamWidth = newWidth;
        return oldWidth;
    }

    /// <summary>
    /// Copies n bytes to _BufPtr, padded with the fill character up to the width: after the text
    /// when the left flag (64) is set in the options, before it otherwise. The width is used up,
    /// as with std streams. The buffer is the holder itself (see ConstructTraceStream); bytes that would
    /// take the last byte, kept for FlushTraceStream's terminator, are dropped. a and b are not read.
    /// </summary>
    internal unsafe static void TraceStreamWriteChars(detail.TraceStream2* os, int a, uint b, sbyte* str, uint n) {
        // Reading the width also resets it to 0, so a width applies only to the next write.
        uint width = TraceStreamWidth(os, 0);
        // Padding is only added when the text is shorter than the width. Example: width 5 and n =
        // 2 give pad = 3; n = 7 gives pad = 0.
        uint pad = width > n ? width - n : 0;
        // skip is how many fill chars come before the text. With the left flag set it is 0 and the
        // padding follows the text. Example with pad = 3: right-aligned "   ab", left-aligned "ab
        // ".
        uint skip = (TraceStreamOptions(os) & 64) != 0 ? 0 : pad;
        // last is the final byte of the buffer. Writing stops before it, so FlushTraceStream
        // always has room for its NUL.
        sbyte* last = os -> _Buffer + os -> _BufferSize - 1;
        // Positions from skip to skip + n take text and all others take the fill char. The loop
        // ends early, silently dropping output, once _BufPtr reaches last.
        for (uint i = 0; i < n + pad && os -> _BufPtr < last; i++) {
            *(os -> _BufPtr) = (i >= skip && i - skip < n) ? str[i - skip] : TraceStreamFillChar(os);
            os -> _BufPtr++;
        }
    }

    internal unsafe static void TraceStreamWriteChars(detail.TraceStream2* os, sbyte* str, uint n) {
        TraceStreamWriteChars(os, 0, 0, str, n);
    }

    /// <summary>
    /// Hands the message on in the holder's buffer: the text is ended with a NUL there, and _BufPtr
    /// goes back to the buffer start for the next message.
    /// </summary>
    internal unsafe static void FlushTraceStream(detail.TraceStream2* traceStream) {
        *(traceStream -> _BufPtr) = 0;
        traceStream -> _BufPtr = traceStream -> _Buffer;
    }

    /// <summary>
    /// The submitter argument is not read. Submitting only flushes the stream and returns it for
    /// chaining.
    /// </summary>
    internal unsafe static detail.TraceStream2* SubmitTraceStream(detail.TraceSubmitter* self, detail.TraceStream2* traceStream) {
        FlushTraceStream(traceStream);
        return traceStream;
    }

    /// <summary>
    /// Builds nothing: all three arguments are ignored and self is returned as is.
    /// </summary>
    internal unsafe static detail.TraceFinalizer_Ignore* ConstructIgnoreTraceFinalizer(detail.TraceFinalizer_Ignore* self, detail.TraceLevelTester* _, sbyte* __, int ___) {
        return (self);
    }

    /// <summary>
    /// Returns the tracer without taking a reference. The holder keeps it.
    /// </summary>
    internal unsafe static ITracer* GetTracer(TraceHolder* self) {
        return (self) -> _Tracer;
    }

    /// <summary>
    /// Clears the tracer field, as the other tracer helpers expect an initialised holder.
    /// </summary>
    internal unsafe static TraceHolder* InitTracerPtr(TraceHolder* self) {
        self -> _Tracer = null;
        return self;
    }

    /// <summary>
    /// Returns the field's address so a callee can store a tracer directly into the holder.
    /// </summary>
    internal unsafe static ITracer** GetTracerAddress(TraceHolder* self) {
        return (&((self) -> _Tracer));
    }

    /// <summary>
    /// Get and Peek return the same stored locator without checks or reference changes.
    /// </summary>
    internal unsafe static IServiceLocator* GetStrategyServiceLocator(ServiceStrategy* self) {
        return (self) -> _ServiceLocator;
    }

    /// <summary>
    /// Plain assignment: a locator already stored here is overwritten, not released.
    /// </summary>
    internal unsafe static void SetStrategyServiceLocator(ServiceStrategy* self, IServiceLocator* pLocator) {
        self -> _ServiceLocator = pLocator;
    }

    internal unsafe static void DestroyNonStandardSerializatorException(NonStandardSerializatorException* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyRuntimeError(RuntimeError* self) {
        DestroyException((eka.Exception*)self);
    }

    /// <summary>
    /// Ignores the default-value and tag arguments and returns the tracer unchanged.
    /// </summary>
    internal unsafe static ITracer* GetTaggedTracer(std.defaultValue_t _v, ITracer* object_, mpl_v2.TracerTag _e) {
        return object_;
    }

    internal unsafe static ITracer* ForwardTracer(ITracer* object_) {
        return (object_);
    }

    /// <summary>
    /// Stores p as is, with no reference added. Any tracer already held is overwritten here rather
    /// than released.
    /// </summary>
    internal unsafe static TraceHolder* AdoptTracer(TraceHolder* self, attach_ref_t _, ITracer* p) {
        self -> _Tracer = p;
        return self;
    }

    /// <summary>
    /// Stores newVal through val and returns the value it replaced, so the caller ends up holding
    /// the old pointer.
    /// </summary>
    internal unsafe static ITracer* ExchangeTracer(ITracer** val, ITracer* newVal) {
        ITracer* oldVal;
        oldVal = (*(val));
        (*(val)) = newVal;
        return oldVal;
    }

    /// <summary>
    /// Hands the tracer to the caller and leaves the holder empty, so the holder no longer refers
    /// to it.
    /// </summary>
    internal unsafe static ITracer* DetachTracer(TraceHolder* self) {
        ITracer* p;
        p = (self) -> _Tracer;
        (self) -> _Tracer = null;
        return p;
    }

    /// <summary>
    /// Moves the tracer from holder p into self and leaves p empty.
    /// </summary>
    internal unsafe static TraceHolder* AdoptTracer(TraceHolder* self, TraceHolder* p) {
        ITracer* tmp;
        // p is read and cleared before self is written. When self and p are the same holder, the
        // final store puts the tracer back.
        tmp = (p) -> _Tracer;
        (p) -> _Tracer = null;
        (self) -> _Tracer = (tmp);
        return self;
    }

    /// <summary>
    /// Destruction and copying of exception_ptr go entirely through the __ExceptionPtr helpers,
    /// which receive untyped pointers.
    /// </summary>
    internal unsafe static void DestroyExceptionPtr(std.exception_ptr* self) {
        __ExceptionPtrDestroy((void*)self);
    }

    [SpecialName]
    internal unsafe static std.exception_ptr* AssignExceptionPtr(std.exception_ptr* self, std.exception_ptr* other) {
        __ExceptionPtrCopy((void*)self, (void*)other);
        return self;
    }

    /// <summary>
    /// Attaches the iterator to its container by copying the container's proxy pointer. A null
    /// container leaves the iterator with no proxy.
    /// </summary>
    internal unsafe static void AdoptIteratorProxy(std._Iterator_base12* self, std._Container_base12* _Parent) {
        if (_Parent != null) {
            self -> _Myproxy = (_Parent) -> _Myproxy;
        } else {
            self -> _Myproxy = null;
        }
    }

    /// <summary>
    /// The type has no data, so assignment copies nothing and returns self.
    /// </summary>
    [SpecialName]
    internal unsafe static std.EmptyBase* AssignEmptyBase(std.EmptyBase* self, std.EmptyBase* other) {
        return self;
    }

    internal unsafe static void DestroyInvalidResultException(InvalidResultException* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyInvalidResultErrorCode(InvalidResultErrorCode* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyInvalidArgumentException(InvalidArgumentException* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyInvalidArgumentErrorCode(InvalidArgumentErrorCode* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyBadQueryInterfaceException(BadQueryInterfaceException* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyBadQueryInterfaceErrorCode(BadQueryInterfaceErrorCode* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyCreateInstanceException(CreateInstanceException* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyCreateInstanceErrorCode(CreateInstanceErrorCode* self) {
        DestroyException((eka.Exception*)self);
    }

    /// <summary>
    /// A copied counter starts again at 1 rather than taking the count of other, because the copy is a new
    /// object with its own single reference.
    /// </summary>
    [SpecialName]
    internal unsafe static detail.RefCounter* AssignRefCounter(detail.RefCounter* self, detail.RefCounter* other) {
        self -> _Refcount = 1;
        return self;
    }

    /// <summary>
    /// Copies only the resource pointer. Both allocators then use the same resource, which neither
    /// of them owns through this copy.
    /// </summary>
    [SpecialName]
    internal unsafe static detail.polymorphic_allocator_base* AssignPolymorphicAllocator(detail.polymorphic_allocator_base* self, detail.polymorphic_allocator_base* other) {
        self -> _Resource = (other) -> _Resource;
        return self;
    }

    internal unsafe static void DestroyCheckFailedException(CheckFailedException* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyCheckFailedErrorCode(CheckFailedErrorCode* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyCheckResultFailedException(CheckResultFailedException* self) {
        DestroyException((eka.Exception*)self);
    }

    internal unsafe static void DestroyCheckResultFailedErrorCode(CheckResultFailedErrorCode* self) {
        DestroyException((eka.Exception*)self);
    }

    /// <summary>
    /// Error, success and warning codes are assigned as whole values with a bitwise struct copy.
    /// </summary>
    [SpecialName]
    internal unsafe static error_code_t* AssignErrorCode(error_code_t* self, error_code_t* other) {
        *self = *other;
        return self;
    }

    [SpecialName]
    internal unsafe static success_code_t* AssignSuccessCode(success_code_t* self, success_code_t* other) {
        *self = *other;
        return self;
    }

    [SpecialName]
    internal unsafe static warning_code_t* AssignWarningCode(warning_code_t* self, warning_code_t* other) {
        *self = *other;
        return self;
    }

    /// <summary>
    /// Copies the version numbers and then copies the policies allocator through ConstructAllocatorRef.
    /// </summary>
    [SpecialName]
    internal unsafe static InterfaceVersion* AssignInterfaceVersion(InterfaceVersion* self, InterfaceVersion* other) {
        self -> _major = other -> _major;
        self -> _minor = other -> _minor;
        ConstructAllocatorRef(&self -> _policies, &other -> _policies);
        return self;
    }

    internal unsafe static void DestroyTimeSystemError(eka.datetime.TimeSystemError* self) {
        DestroyException((eka.Exception*)self);
    }

    /// <summary>
    /// Returns the inserter unchanged.
    /// </summary>
    internal unsafe static vector_detail.inserter_default_1_t* ForwardDefaultInserter(vector_detail.inserter_default_1_t* self) {
        return self;
    }

    /// <summary>
    /// The first 4 bytes of a variant hold its type tag, read here as an unsigned value and
    /// returned as valtype_t.
    /// </summary>
    internal unsafe static types.variant_t.valtype_t GetVariantType(types.variant_t* self) {
        return (types.variant_t.valtype_t)((*(uint*)self));
    }

    /// <summary>
    /// Keeps a pointer to the variant for the visitor to work on later, so the variant must outlive
    /// the visitor.
    /// </summary>
    internal unsafe static types.variant_t.init_variant_visitor* ConstructInitVariantVisitor(types.variant_t.init_variant_visitor* self, types.variant_t* variant) {
        self -> _selfVariant = variant;
        return self;
    }

    /// <summary>
    /// _needFinish starts at 0, and SetScopedEmptyInitializerNeedFinish sets it to 1 once the variant has been set up.
    /// </summary>
    internal unsafe static types.variant_t.scoped_empty_initializer* ConstructScopedEmptyInitializer(types.variant_t.scoped_empty_initializer* self, types.variant_t* variant) {
        self -> _variant = variant;
        self -> _needFinish = 0;
        return self;
    }

    /// <summary>
    /// Marks that the variant has been set up, as described on ConstructScopedEmptyInitializer.
    /// </summary>
    internal unsafe static void SetScopedEmptyInitializerNeedFinish(types.variant_t.scoped_empty_initializer* self) {
        self -> _needFinish = 1;
    }

    /// <summary>
    /// Each Value getter returns a pointer to the payload, which starts 8 bytes into the variant.
    /// The 2 and 3 forms are identical. The pointer addresses the variant's own storage, so it is
    /// valid only while the variant lives and holds that type.
    /// </summary>
    internal unsafe static types.empty_t* GetVariantEmptyValue2(types.variant_t* v) {
        return (types.empty_t*)((void*)((long)v + 8));
    }

    internal unsafe static types.empty_t* GetVariantEmptyValue3(types.variant_t* v) {
        return (types.empty_t*)((void*)((long)v + 8));
    }

    /// <summary>
    /// Each Reference getter reads the same 8-byte slot as a pointer to a value held elsewhere,
    /// rather than as the value itself.
    /// </summary>
    internal unsafe static types.empty_t** GetVariantEmptyReference2(types.variant_t* v) {
        return (types.empty_t**)((void*)((long)v + 8));
    }

    internal unsafe static types.empty_t** GetVariantEmptyReference3(types.variant_t* v) {
        return (types.empty_t**)((void*)((long)v + 8));
    }

    internal unsafe static types.null_t* GetVariantNullValue2(types.variant_t* v) {
        return (types.null_t*)((void*)((long)v + 8));
    }

    internal unsafe static types.null_t* GetVariantNullValue3(types.variant_t* v) {
        return (types.null_t*)((void*)((long)v + 8));
    }

    internal unsafe static types.null_t** GetVariantNullReference2(types.variant_t* v) {
        return (types.null_t**)((void*)((long)v + 8));
    }

    internal unsafe static types.null_t** GetVariantNullReference3(types.variant_t* v) {
        return (types.null_t**)((void*)((long)v + 8));
    }

    /// <summary>
    /// The bool occupies the first byte of the payload slot, the same offset as every other payload
    /// type.
    /// </summary>
    internal unsafe static bool* GetVariantBoolValue2(types.variant_t* v) {
        return (bool*)((void*)((long)v + 8));
    }

    internal unsafe static bool* GetVariantBoolValue3(types.variant_t* v) {
        return (bool*)((void*)((long)v + 8));
    }

    internal unsafe static bool** GetVariantBoolReference2(types.variant_t* v) {
        return (bool**)((void*)((long)v + 8));
    }

    internal unsafe static bool** GetVariantBoolReference3(types.variant_t* v) {
        return (bool**)((void*)((long)v + 8));
    }

    internal unsafe static sbyte* GetVariantSByteValue2(types.variant_t* v) {
        return (sbyte*)((void*)((long)v + 8));
    }

    internal unsafe static sbyte* GetVariantSByteValue3(types.variant_t* v) {
        return (sbyte*)((void*)((long)v + 8));
    }

    internal unsafe static sbyte** GetVariantSByteReference2(types.variant_t* v) {
        return (sbyte**)((void*)((long)v + 8));
    }

    internal unsafe static sbyte** GetVariantSByteReference3(types.variant_t* v) {
        return (sbyte**)((void*)((long)v + 8));
    }

    internal unsafe static short* GetVariantInt16Value2(types.variant_t* v) {
        return (short*)((void*)((long)v + 8));
    }

    internal unsafe static short* GetVariantInt16Value3(types.variant_t* v) {
        return (short*)((void*)((long)v + 8));
    }

    internal unsafe static short** GetVariantInt16Reference2(types.variant_t* v) {
        return (short**)((void*)((long)v + 8));
    }

    internal unsafe static short** GetVariantInt16Reference3(types.variant_t* v) {
        return (short**)((void*)((long)v + 8));
    }

    internal unsafe static int* GetVariantInt32Value2(types.variant_t* v) {
        return (int*)((void*)((long)v + 8));
    }

    internal unsafe static int* GetVariantInt32Value3(types.variant_t* v) {
        return (int*)((void*)((long)v + 8));
    }

    internal unsafe static int** GetVariantInt32Reference2(types.variant_t* v) {
        return (int**)((void*)((long)v + 8));
    }

    internal unsafe static int** GetVariantInt32Reference3(types.variant_t* v) {
        return (int**)((void*)((long)v + 8));
    }

    internal unsafe static long* GetVariantInt64Value2(types.variant_t* v) {
        return (long*)((void*)((long)v + 8));
    }

    internal unsafe static long* GetVariantInt64Value3(types.variant_t* v) {
        return (long*)((void*)((long)v + 8));
    }

    internal unsafe static long** GetVariantInt64Reference2(types.variant_t* v) {
        return (long**)((void*)((long)v + 8));
    }

    internal unsafe static long** GetVariantInt64Reference3(types.variant_t* v) {
        return (long**)((void*)((long)v + 8));
    }

    internal unsafe static byte* GetVariantByteValue2(types.variant_t* v) {
        return (byte*)((void*)((long)v + 8));
    }

    internal unsafe static byte* GetVariantByteValue3(types.variant_t* v) {
        return (byte*)((void*)((long)v + 8));
    }

    internal unsafe static byte** GetVariantByteReference2(types.variant_t* v) {
        return (byte**)((void*)((long)v + 8));
    }

    internal unsafe static byte** GetVariantByteReference3(types.variant_t* v) {
        return (byte**)((void*)((long)v + 8));
    }

    internal unsafe static ushort* GetVariantUInt16Value2(types.variant_t* v) {
        return (ushort*)((void*)((long)v + 8));
    }

    internal unsafe static ushort* GetVariantUInt16Value3(types.variant_t* v) {
        return (ushort*)((void*)((long)v + 8));
    }

    internal unsafe static ushort** GetVariantUInt16Reference2(types.variant_t* v) {
        return (ushort**)((void*)((long)v + 8));
    }

    internal unsafe static ushort** GetVariantUInt16Reference3(types.variant_t* v) {
        return (ushort**)((void*)((long)v + 8));
    }

    internal unsafe static uint* GetVariantUInt32Value2(types.variant_t* v) {
        return (uint*)((void*)((long)v + 8));
    }

    internal unsafe static uint* GetVariantUInt32Value3(types.variant_t* v) {
        return (uint*)((void*)((long)v + 8));
    }

    internal unsafe static uint** GetVariantUInt32Reference2(types.variant_t* v) {
        return (uint**)((void*)((long)v + 8));
    }

    internal unsafe static uint** GetVariantUInt32Reference3(types.variant_t* v) {
        return (uint**)((void*)((long)v + 8));
    }

    internal unsafe static ulong* GetVariantUInt64Value2(types.variant_t* v) {
        return (ulong*)((void*)((long)v + 8));
    }

    internal unsafe static ulong* GetVariantUInt64Value3(types.variant_t* v) {
        return (ulong*)((void*)((long)v + 8));
    }

    internal unsafe static ulong** GetVariantUInt64Reference2(types.variant_t* v) {
        return (ulong**)((void*)((long)v + 8));
    }

    internal unsafe static ulong** GetVariantUInt64Reference3(types.variant_t* v) {
        return (ulong**)((void*)((long)v + 8));
    }

    internal unsafe static datetime_t* GetVariantDateTimeValue2(types.variant_t* v) {
        return (datetime_t*)((void*)((long)v + 8));
    }

    internal unsafe static datetime_t* GetVariantDateTimeValue3(types.variant_t* v) {
        return (datetime_t*)((void*)((long)v + 8));
    }

    internal unsafe static datetime_t** GetVariantDateTimeReference2(types.variant_t* v) {
        return (datetime_t**)((void*)((long)v + 8));
    }

    internal unsafe static datetime_t** GetVariantDateTimeReference3(types.variant_t* v) {
        return (datetime_t**)((void*)((long)v + 8));
    }

    internal unsafe static double* GetVariantDoubleValue2(types.variant_t* v) {
        return (double*)((void*)((long)v + 8));
    }

    internal unsafe static double* GetVariantDoubleValue3(types.variant_t* v) {
        return (double*)((void*)((long)v + 8));
    }

    internal unsafe static double** GetVariantDoubleReference2(types.variant_t* v) {
        return (double**)((void*)((long)v + 8));
    }

    internal unsafe static double** GetVariantDoubleReference3(types.variant_t* v) {
        return (double**)((void*)((long)v + 8));
    }

    /// <summary>
    /// String, unique_object, shared_object and weak_object payloads are stored inside the variant
    /// starting at byte 8, so these getters give direct access to the object there.
    /// </summary>
    internal unsafe static string_t* GetVariantStringTValue2(types.variant_t* v) {
        return (string_t*)((void*)((long)v + 8));
    }

    internal unsafe static string_t* GetVariantStringTValue3(types.variant_t* v) {
        return (string_t*)((void*)((long)v + 8));
    }

    internal unsafe static string_t** GetVariantStringTReference2(types.variant_t* v) {
        return (string_t**)((void*)((long)v + 8));
    }

    internal unsafe static string_t** GetVariantStringTReference3(types.variant_t* v) {
        return (string_t**)((void*)((long)v + 8));
    }

    internal unsafe static types.wstring* GetVariantWStringValue2(types.variant_t* v) {
        return (types.wstring*)((void*)((long)v + 8));
    }

    internal unsafe static types.wstring* GetVariantWStringValue3(types.variant_t* v) {
        return (types.wstring*)((void*)((long)v + 8));
    }

    internal unsafe static types.wstring** GetVariantWStringReference2(types.variant_t* v) {
        return (types.wstring**)((void*)((long)v + 8));
    }

    internal unsafe static types.wstring** GetVariantWStringReference3(types.variant_t* v) {
        return (types.wstring**)((void*)((long)v + 8));
    }

    internal unsafe static types.u16string* GetVariantU16StringValue2(types.variant_t* v) {
        return (types.u16string*)((void*)((long)v + 8));
    }

    internal unsafe static types.u16string* GetVariantU16StringValue3(types.variant_t* v) {
        return (types.u16string*)((void*)((long)v + 8));
    }

    internal unsafe static types.u16string** GetVariantU16StringReference2(types.variant_t* v) {
        return (types.u16string**)((void*)((long)v + 8));
    }

    internal unsafe static types.u16string** GetVariantU16StringReference3(types.variant_t* v) {
        return (types.u16string**)((void*)((long)v + 8));
    }

    internal unsafe static types.unique_object* GetVariantUniqueObjectValue2(types.variant_t* v) {
        return (types.unique_object*)((void*)((long)v + 8));
    }

    internal unsafe static types.unique_object* GetVariantUniqueObjectValue3(types.variant_t* v) {
        return (types.unique_object*)((void*)((long)v + 8));
    }

    internal unsafe static types.unique_object** GetVariantUniqueObjectReference2(types.variant_t* v) {
        return (types.unique_object**)((void*)((long)v + 8));
    }

    internal unsafe static types.unique_object** GetVariantUniqueObjectReference3(types.variant_t* v) {
        return (types.unique_object**)((void*)((long)v + 8));
    }

    internal unsafe static types.shared_object* GetVariantSharedObjectValue2(types.variant_t* v) {
        return (types.shared_object*)((void*)((long)v + 8));
    }

    internal unsafe static types.shared_object* GetVariantSharedObjectValue3(types.variant_t* v) {
        return (types.shared_object*)((void*)((long)v + 8));
    }

    internal unsafe static types.shared_object** GetVariantSharedObjectReference2(types.variant_t* v) {
        return (types.shared_object**)((void*)((long)v + 8));
    }

    internal unsafe static types.shared_object** GetVariantSharedObjectReference3(types.variant_t* v) {
        return (types.shared_object**)((void*)((long)v + 8));
    }

    internal unsafe static weak_object* GetVariantWeakObjectValue2(types.variant_t* v) {
        return (weak_object*)((void*)((long)v + 8));
    }

    internal unsafe static weak_object* GetVariantWeakObjectValue3(types.variant_t* v) {
        return (weak_object*)((void*)((long)v + 8));
    }

    internal unsafe static weak_object** GetVariantWeakObjectReference2(types.variant_t* v) {
        return (weak_object**)((void*)((long)v + 8));
    }

    internal unsafe static weak_object** GetVariantWeakObjectReference3(types.variant_t* v) {
        return (weak_object**)((void*)((long)v + 8));
    }

    /// <summary>
    /// Stores the descriptor in a static field that the whole class shares, replacing any earlier
    /// one.
    /// </summary>
    internal unsafe static void SetUpdateInfoDescriptor(SerObjDescriptor* _) {
        UpdateInfoDescriptor = _;
    }

    /// <summary>
    /// The item traits take untyped slots. The copy goes from "from" into "to", which is why AssignUpdateInfo
    /// receives (to, from).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool UpdateInfoArray_copyItem(UpdateInfoItemTraits* _, void* from, void* to) {
        AssignUpdateInfo((UpdateInfo*)to, (UpdateInfo*)from);
        return true;
    }

    /// <summary>
    /// As in UpdateInfoArray_copyItem, the destination comes first in the call. This form builds
    /// into uninitialised memory at to instead of assigning.
    /// </summary>
    internal unsafe static void CopyConstructUpdateInfoItem(UpdateInfoItemTraits* _, void* from, void* to) {
        CopyConstructUpdateInfo((UpdateInfo*)to, (UpdateInfo*)from);
    }

    /// <summary>
    /// Stores the descriptor in a static field; GetFileInfoDescriptor returns whatever was stored
    /// last.
    /// </summary>
    internal unsafe static void SetFileInfoDescriptor(SerObjDescriptor* _) {
        FileInfoDescriptor = _;
    }

    internal unsafe static SerObjDescriptor* GetFileInfoDescriptor() {
        return (FileInfoDescriptor);
    }

    /// <summary>
    /// Assigns one FileInfo item into an existing item, destination first, and always reports
    /// success.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool FileInfoArray_copyItem(FileInfoItemTraits* _, void* from, void* to) {
        AssignFileInfo((FileInfo*)to, (FileInfo*)from);
        return true;
    }

    /// <summary>
    /// Builds a FileInfo copy in the raw memory at to.
    /// </summary>
    internal unsafe static void CopyConstructFileInfoItem(FileInfoItemTraits* _, void* from, void* to) {
        FileInfoCopyConstructor((FileInfo*)to, (FileInfo*)from);
    }

    /// <summary>
    /// Runs the FileInfo destructor on the item in place. The item's memory is not freed here.
    /// </summary>
    internal unsafe static void DestroyFileInfoItem(FileInfoItemTraits* _, void* first) {
        FileInfoDestructor((FileInfo*)first);
    }

    /// <summary>
    /// Clears the vector pointer so the holder starts empty.
    /// </summary>
    internal unsafe static SerVectorHolder* InitSerVectorHolder(SerVectorHolder* self) {
        self -> _Vector = null;
        return self;
    }

    /// <summary>
    /// Every default memory resource compares equal. Memory from one can go back through any other,
    /// since allocation and release both ignore self and use the process heap.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool DefaultMemoryResourceIsEqual(DefaultMemoryResource* self, polymorphic_memory_resource* _) {
        return true;
    }

    /// <summary>
    /// Frees memory through FreeToProcessHeap, using the same size and alignment it was allocated with.
    /// </summary>
    internal unsafe static void DefaultMemoryResourceDeallocate(DefaultMemoryResource* self, void* ptr, uint bytes, uint alignment) {
        FreeToProcessHeap(ptr, bytes, alignment);
    }

    /// <summary>
    /// Allocates through AllocateFromProcessHeap. Memory obtained here must go back through DefaultMemoryResourceDeallocate.
    /// </summary>
    internal unsafe static void* DefaultMemoryResourceAllocate(DefaultMemoryResource* self, uint bytes, uint alignment) {
        return (AllocateFromProcessHeap(bytes, alignment));
    }

    /// <summary>
    /// Always runs the destructor. The memory is freed only when bit 0 of delete_flag is set, and
    /// the pointer is returned either way.
    /// </summary>
    internal unsafe static void* DeleteFileInfo(FileInfo* this_ptr, uint delete_flag) {
        FileInfoDestructor(this_ptr);
        // Example: delete_flag 1 destroys the object and frees its 152 bytes, while 0 only
        // destroys it and leaves the memory to the caller.
        if ((delete_flag & 1) != 0) {
            delete((void*)this_ptr,
            152 /*sizeof(updater::FileInfo)*/);
        }
        return (void*)this_ptr;
    }

    /// <summary>
    /// These string destroy helpers have empty bodies and release nothing.
    /// </summary>
    internal unsafe static void DestroyStringAlloc(std.String_alloc* this_ptr) {
    }

    internal unsafe static void DestroyStringVal(std.String_val* self) {
    }

    /// <summary>
    /// Returns the descriptor stored by ConstructResultStatHolder without changing the holder.
    /// </summary>
    internal unsafe static SerObjDescriptor* GetSerObjHolderDescriptor(SerObjHolder* self) {
        return (self) -> _Descr;
    }

    /// <summary>
    /// Returns the stored object as an untyped pointer; the descriptor from
    /// GetSerObjHolderDescriptor tells what it points to.
    /// </summary>
    internal unsafe static void* GetSerObjHolderValue(SerObjHolder* self) {
        return (self) -> _Value;
    }

    /// <summary>
    /// Same as GetStrategyServiceLocator: the stored pointer, with no check and no reference
    /// change.
    /// </summary>
    internal unsafe static IServiceLocator* PeekStrategyServiceLocator(ServiceStrategy* self) {
        return (self) -> _ServiceLocator;
    }

    /// <summary>
    /// Plain pointer cast; the short view is read as a full basic_string_view at the same address.
    /// </summary>
    internal unsafe static std.basic_string_view* AsStringView(std.StringViewShort* self) {
        return (std.basic_string_view*)(self);
    }

    internal unsafe static void DestroyStringValBuffer(std.String_val._Bxty* this_ptr) {
    }
}
