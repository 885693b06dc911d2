using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Enterprise.UpdaterPDK.AI.Interop;
using Enterprise.AI.Interfaces;
using Enterprise.AI.Interop;
using Enterprise.Eka.Interfaces;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.UpdaterPDK.Interfaces;

internal partial class Module1
{
	/// <summary>
	/// The int at offset 20 decides where the characters live. At 8 or more, the first field holds
	/// a pointer to a separate buffer and that pointer is returned; below 8, the characters sit
	/// inline from offset 0 and str itself is returned. For example, 7 at offset 20 returns str,
	/// while 15 returns the pointer read from offset 0.
	/// </summary>
	internal static unsafe char* GetWideStringData(std.String_val_wchar* str)
	{
		char* data = (char*)str;
		if (8u <= (uint)(*(int*)((byte*)str + 20)))
		{
			data = (char*)(*(int*)str);
		}
		return data;
	}

	/// <summary>
	/// The allocator is returned unchanged and _Al is not read.
	/// </summary>
	internal static unsafe std.allocator_char* ConstructCharAllocator(std.allocator_char* allocator, std.allocator_char* _Al)
	{
		return allocator;
	}

	/// <summary>
	/// Memory is freed only when both the data pointer and the allocator pointer are non-null;
	/// the size at offset 8 is passed to ReleaseAllocation along with them.
	/// </summary>
	internal static unsafe void ReleaseBuffer(eka.types.narrow_string_deleter* buffer)
	{
		uint data = (uint)(*(int*)buffer);
		if (data != 0u)
		{
			// Offset 4 holds a pointer to the allocator, not an embedded allocator as in the
			// vectors, so its value is passed straight to ReleaseAllocation.
			uint allocator = (uint)(*(int*)((byte*)buffer + 4));
			if (allocator != 0u)
			{
				Module1.ReleaseAllocation((eka.abi_v1_allocator*)allocator, (void*)data, (uint)(*(int*)((byte*)buffer + 8)));
			}
		}
	}

	/// <summary>
	/// Zeroing all three fields makes the buffer own nothing, so a later ReleaseBuffer sees a zero
	/// data pointer and skips the release.
	/// </summary>
	internal static unsafe eka.types.narrow_string_deleter* InitBuffer(eka.types.narrow_string_deleter* buffer)
	{
		*(int*)buffer = 0;
		*(int*)((byte*)buffer + 4) = 0;
		*(int*)((byte*)buffer + 8) = 0;
		return buffer;
	}

	internal static unsafe void DeallocateFileInfoStorage(eka.types.file_info_vector_storage* storage)
	{
		// A block that was never allocated leaves begin at 0, and then nothing is released.
		uint begin = (uint)(*(int*)storage);
		if (begin != 0u)
		{
			// The element count passed to ReleaseRaw is (capacity end - begin) / 152, so the whole
			// reserved block is freed and not only the used part. The allocator is embedded at
			// offset 12.
			Module1.ReleaseRaw((eka.abi_v1_allocator*)((byte*)storage + 12), (void*)begin, (uint)((*(int*)((byte*)storage + 8) - (int)begin) / 152));
		}
	}

	/// <summary>
	/// Elements are destroyed front to back, and then last is set back to begin. The block and the
	/// capacity end at offset 8 are kept, so a later fill can reuse the storage without allocating.
	/// An empty vector, with begin equal to last, destroys nothing and only rewrites last.
	/// </summary>
	internal static unsafe void ClearFileInfoVector(eka.types.file_info_vector* vector)
	{
		updater.FileInfo* end = (updater.FileInfo*)(*(int*)((byte*)vector + 4));
		updater.FileInfo* item = (updater.FileInfo*)(*(int*)vector);
		if (item != end)
		{
			do
			{
				Module1.FileInfoDestructor(item);
				item = (updater.FileInfo*)((byte*)item + 152);
			}
			while (item != end);
		}
		*(int*)((byte*)vector + 4) = *(int*)vector;
	}

	internal static unsafe void SwapFileInfoVectors(eka.types.file_info_vector* vector, eka.types.file_info_vector* other)
	{
		eka.abi_v1_allocator* otherAllocator;
		if (other != null)
		{
			otherAllocator = (eka.abi_v1_allocator*)((byte*)other + 12);
		}
		else
		{
			otherAllocator = null;
		}
		eka.abi_v1_allocator* ownAllocator;
		if (vector != null)
		{
			ownAllocator = (eka.abi_v1_allocator*)((byte*)vector + 12);
		}
		else
		{
			ownAllocator = null;
		}
		// The allocators are exchanged through SwapAllocatorRefs before the three pointers are swapped, so
		// each buffer stays with the allocator that owns it. Both vectors are dereferenced
		// afterwards, so neither may be null despite the checks above.
		Module1.SwapAllocatorRefs(ownAllocator, otherAllocator);
		// Each of the three 4-byte fields is exchanged through a temporary, so afterwards each
		// vector has the count and capacity the other had before.
		int first = *(int*)vector;
		*(int*)vector = *(int*)other;
		*(int*)other = first;
		int last = *(int*)((byte*)vector + 4);
		*(int*)((byte*)vector + 4) = *(int*)((byte*)other + 4);
		*(int*)((byte*)other + 4) = last;
		int capacityEnd = *(int*)((byte*)vector + 8);
		*(int*)((byte*)vector + 8) = *(int*)((byte*)other + 8);
		*(int*)((byte*)other + 8) = capacityEnd;
	}

	/// <summary>
	/// The element count is the byte distance from begin to last divided by 152. For example, last
	/// 456 bytes past begin gives 3, and a never-allocated vector with both fields at 0 gives 0.
	/// </summary>
	internal static unsafe uint GetFileInfoCount(eka.types.file_info_vector* vector)
	{
		return (uint)((*(int*)((byte*)vector + 4) - *(int*)vector) / 152);
	}

	/// <summary>
	/// The allocator sits inline at offset 12, so its address is returned rather than a stored
	/// pointer. A null vector yields null instead of the address 12.
	/// </summary>
	internal static unsafe eka.abi_v1_allocator* GetFileInfoVectorAllocator(eka.types.file_info_vector* vector)
	{
		eka.abi_v1_allocator* allocator;
		if (vector != null)
		{
			allocator = (eka.abi_v1_allocator*)((byte*)vector + 12);
		}
		else
		{
			allocator = null;
		}
		return allocator;
	}

	internal static unsafe void DestroyFileInfoVector(eka.types.file_info_vector* vector)
	{
	}

	/// <summary>
	/// The vector's first three fields have the range layout (begin, last, capacity end), so the
	/// same address is reinterpreted as a range.
	/// </summary>
	internal static unsafe eka.types.file_info_vector_range* AsFileInfoRange(eka.types.file_info_vector* vector)
	{
		return (eka.types.file_info_vector_range*)vector;
	}

	internal static unsafe std.allocator_wchar* AsWideCharAllocator(std.gi* value)
	{
		return (std.allocator_wchar*)value;
	}

	internal static unsafe std.allocator_wchar* AsWideCharAllocatorBase(std.basic_string_wchar* value)
	{
		return (std.allocator_wchar*)value;
	}

	/// <summary>
	/// The result is true when the value at offset 20 is 8 or more, the same test GetWideStringData
	/// uses before following the pointer at offset 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsWideStringOnHeap(std.String_val_wchar* str)
	{
		return 8u <= (uint)(*(int*)((byte*)str + 20));
	}

	internal static unsafe std.allocator_wchar* ConstructWideCharAllocator(std.allocator_wchar* allocator, std.allocator_wchar* _Al)
	{
		return allocator;
	}

	internal static unsafe void AssignWideChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	/// <summary>
	/// Nothing is released here and the allocator at offset 12 is left alone. Use this only on
	/// storage that owns no block, as CopyConstructUpdateInfo does on raw memory.
	/// </summary>
	internal static unsafe void ResetFileInfoStorage(eka.types.file_info_vector_storage* storage)
	{
		*(int*)storage = 0;
		*(int*)((byte*)storage + 4) = 0;
		*(int*)((byte*)storage + 8) = 0;
	}

	/// <summary>
	/// The result is true once a block is attached (begin is non-zero), whether or not that block
	/// holds any elements.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasFileInfoStorage(eka.types.file_info_vector_storage* storage)
	{
		return *(int*)storage != 0;
	}

	/// <summary>
	/// 28256363 elements of 152 bytes take 4294967176 bytes, the largest multiple of 152 that fits
	/// in 32 bits. So n * 152 computed in uint cannot wrap for any n up to this limit.
	/// </summary>
	internal static unsafe uint GetFileInfoStorageMaxSize(eka.types.file_info_vector_storage* storage)
	{
		return 28256363U;
	}

	/// <summary>
	/// Only the allocator at offset 12 is set, from allocator through ConstructAllocatorRef. Begin,
	/// last and capacity end keep whatever they held, so callers follow this with
	/// ResetFileInfoStorage before treating the vector as empty.
	/// </summary>
	internal static unsafe eka.types.file_info_vector_allocator_holder* ConstructFileInfoStorage(eka.types.file_info_vector_allocator_holder* storage, eka.abi_v1_allocator* allocator)
	{
		eka.abi_v1_allocator* ownAllocator = (eka.abi_v1_allocator*)((byte*)storage + 12);
		Module1.ConstructAllocatorRef((eka.AllocatorBase*)ownAllocator, (eka.AllocatorBase*)allocator);
		return storage;
	}

	/// <summary>
	/// This sets up an empty range over a fresh block of n elements: begin and last both point at
	/// storage, and capacity end is n elements further on. For n = 4, capacity end is storage +
	/// 608.
	/// </summary>
	internal static unsafe void InitFileInfoRange(eka.types.file_info_vector_range* range, updater.FileInfo* storage, uint n)
	{
		*(int*)range = (int)storage;
		*(int*)((byte*)range + 4) = (int)storage;
		*(int*)((byte*)range + 8) = (int)((byte*)storage + (int)n * 152);
	}

	/// <summary>
	/// Capacity is counted in elements from begin to capacity end. A range whose fields are all 0
	/// gives 0, which makes CopyAssignFileInfoVector allocate for any non-empty source.
	/// </summary>
	internal static unsafe uint GetFileInfoCapacity(eka.types.file_info_vector_range* range)
	{
		return (uint)((*(int*)((byte*)range + 8) - *(int*)range) / 152);
	}

	internal static unsafe std.allocator_wchar* GetWideCharAllocator(std.gi* value)
	{
		return (std.allocator_wchar*)value;
	}

	internal static unsafe uint GetWideCharMaxSize(std.basic_string_wchar* allocator)
	{
		return 2147483646U;
	}

	internal static unsafe char* AllocateWideChars(std.allocator_wchar* allocator, uint _Count)
	{
		// Counts above 2147483647 go to RaiseNativeError; at that size, doubling into bytes would overflow
		// 32 bits.
		if (_Count > 2147483647u)
		{
			Module1.RaiseNativeError();
		}
		// The check above keeps _Count at most 2147483647, so doubling stays within uint:
		// 2147483647 characters give 4294967294 bytes.
		uint byteCount = _Count * 2u;
		void* memory;
		// Requests of 4096 bytes or more go through AllocateBigBlockAligned and smaller ones through new. A count
		// of 0 returns null without allocating anything.
		if (byteCount >= 4096u)
		{
			// For example, 2048 characters make 4096 bytes and take this path, while 2047
			// characters make 4094 bytes and go to new.
			memory = Module1.AllocateBigBlockAligned(byteCount);
		}
		else if (byteCount != 0u)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (char*)memory;
	}

	/// <summary>
	/// This works like InitFileInfoRange, but last is placed size elements in, for a block that
	/// already holds size constructed elements. With size 2 and capacity 5, last is storage + 304
	/// and capacity end is storage + 760.
	/// </summary>
	internal static unsafe void InitFileInfoRangeWithSize(eka.types.file_info_vector_range* range, updater.FileInfo* storage, uint size, uint capacity)
	{
		*(int*)range = (int)storage;
		*(int*)((byte*)range + 4) = (int)((byte*)storage + (int)size * 152);
		*(int*)((byte*)range + 8) = (int)((byte*)storage + (int)capacity * 152);
	}

	/// <summary>
	/// This is the same bound that AllocateWideChars and GetWideCharByteCount check before doubling
	/// a count into bytes.
	/// </summary>
	internal static unsafe uint GetAllocatorMaxSize(std.allocator_wchar* allocator)
	{
		return 2147483647u;
	}

	/// <summary>
	/// The visitor's first field points at the variant being initialised.
	/// DispatchInitVariantVisitor reads the source kind from variant and writes into that target.
	/// </summary>
	internal static unsafe void InitVariant(eka.types.variant_t* variant, eka.types.variant_t.init_variant_visitor* visitor)
	{
		Module1.DispatchInitVariantVisitor(visitor, variant);
	}

	/// <summary>
	/// Picks the visitor overload by the type tag of variant. The kinds without an overload hold
	/// plain values of at most 8 bytes, so the tag and the payload are copied as they are; Array
	/// has no overload here either and gets the same plain copy.
	/// </summary>
	internal static unsafe void DispatchInitVariantVisitor(eka.types.variant_t.init_variant_visitor* visitor, eka.types.variant_t* variant)
	{
		switch (Module1.GetVariantType(variant))
		{
		case eka.types.variant_t.valtype_t.String:
			Module1.VisitInitVariant(visitor, Module1.GetVariantStringValue(variant));
			break;
		case eka.types.variant_t.valtype_t.WideString:
			Module1.VisitInitVariant(visitor, Module1.GetVariantWideStringValue(variant));
			break;
		case eka.types.variant_t.valtype_t.Object:
			Module1.VisitInitVariant(visitor, Module1.GetVariantObjectValue(variant));
			break;
		case eka.types.variant_t.valtype_t.Binary:
			Module1.VisitInitVariant(visitor, Module1.GetVariantBinaryValue(variant));
			break;
		case eka.types.variant_t.valtype_t.Descriptor:
			Module1.VisitInitVariant(visitor, Module1.GetVariantDescriptorValue(variant));
			break;
		default:
		{
			// The target is read from the visitor's first field. The tag is written as 4 bytes, so
			// bytes 4 to 7 of the target are left as they were.
			eka.types.variant_t* target = (eka.types.variant_t*)(*(int*)visitor);
			*(int*)target = *(int*)variant;
			*(long*)((byte*)target + 8) = *(long*)((byte*)variant + 8);
			break;
		}
		}
	}

	/// <summary>
	/// Variant payloads start at offset 8, after the tag. Each Value accessor returns that address
	/// typed as T*, and each Reference accessor returns the same address typed as T**, so both
	/// refer to the same 8 payload bytes.
	/// </summary>
	internal static unsafe eka.DescriptorBlock** GetVariantDescriptorReference(eka.types.variant_t* variant)
	{
		return (eka.DescriptorBlock**)((byte*)variant + 8);
	}

	internal static unsafe eka.DescriptorBlock* GetVariantDescriptorValue(eka.types.variant_t* variant)
	{
		return (eka.DescriptorBlock*)((byte*)variant + 8);
	}

	/// <summary>
	/// The third pointer is not read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CopyUpdateInfo(updater.UpdateInfo* from, updater.UpdateInfo* to, void* __unnamed002)
	{
		// The copy is done by AssignUpdateInfo with the target first, so from and to are in reverse order
		// at this call. The result is always true.
		Module1.AssignUpdateInfo(to, from);
		return true;
	}

	/// <summary>
	/// The pattern matches CopyUpdateInfo: AssignFileInfo takes the target first, true is returned
	/// in every case and the third pointer is not read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CopyFileInfo(updater.FileInfo* from, updater.FileInfo* to, void* __unnamed002)
	{
		Module1.AssignFileInfo(to, from);
		return true;
	}

	/// <summary>
	/// UpdateInfo assignment: the string at 0, then the FileInfo vector at 32.
	/// </summary>
	internal static unsafe void AssignUpdateInfo(updater.UpdateInfo* to, updater.UpdateInfo* from)
	{
		Module1.CopyAssignString((eka.types.wide_string*)to, (eka.types.wide_string*)from);
		// The string fills the first 32 bytes of an UpdateInfo, so the FileInfo vector starts at
		// offset 32 in both records.
		Module1.CopyAssignFileInfoVector((eka.types.file_info_vector*)((byte*)to + 32), (eka.types.file_info_vector*)((byte*)from + 32));
	}

	/// <summary>
	/// UpdateInfo copy construction into raw storage: the vector is built empty with the
	/// allocator of from's vector and then assigned.
	/// </summary>
	internal static unsafe void CopyConstructUpdateInfo(updater.UpdateInfo* to, updater.UpdateInfo* from)
	{
		Module1.CopyConstructString((eka.types.wide_string*)to, (eka.types.wide_string*)from);
		eka.types.file_info_vector* vector = (eka.types.file_info_vector*)((byte*)to + 32);
		Module1.ConstructFileInfoStorage((eka.types.file_info_vector_allocator_holder*)vector, Module1.GetFileInfoVectorAllocator((eka.types.file_info_vector*)((byte*)from + 32)));
		// The reset must come after ConstructFileInfoStorage and before the assignment; otherwise
		// ClearFileInfoVector and GetFileInfoCapacity inside CopyAssignFileInfoVector would read
		// the raw memory's leftover pointers. With all three fields at 0, nothing is destroyed and
		// a block of exactly the source's count is allocated.
		Module1.ResetFileInfoStorage((eka.types.file_info_vector_storage*)vector);
		Module1.CopyAssignFileInfoVector(vector, (eka.types.file_info_vector*)((byte*)from + 32));
	}

	/// <summary>
	/// FileInfo assignment: the four strings, the binary vector at 128 and the 64-bit value at
	/// 144.
	/// </summary>
	internal static unsafe void AssignFileInfo(updater.FileInfo* to, updater.FileInfo* from)
	{
		Module1.CopyAssignString((eka.types.wide_string*)to, (eka.types.wide_string*)from);
		Module1.CopyAssignString((eka.types.wide_string*)((byte*)to + 32), (eka.types.wide_string*)((byte*)from + 32));
		Module1.CopyAssignString((eka.types.wide_string*)((byte*)to + 64), (eka.types.wide_string*)((byte*)from + 64));
		Module1.CopyAssignString((eka.types.wide_string*)((byte*)to + 96), (eka.types.wide_string*)((byte*)from + 96));
		Module1.CopyAssignBinary((eka.types.binary_vector*)((byte*)to + 128), (eka.types.binary_vector*)((byte*)from + 128));
		*(long*)((byte*)to + 144) = *(long*)((byte*)from + 144);
	}

	internal static unsafe updater.FileInfo* RelocateFileInfos(updater.FileInfo* begin, updater.FileInfo* end, updater.FileInfo* @out)
	{
		return Module1.RelocateAndDestroyFileInfos(begin, end, @out);
	}

	internal static unsafe void DestroyWideCharPointer(char** _Obj)
	{
	}

	internal static unsafe char* ForwardWideCharPointer(char* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Elements are destroyed in place in forward order. The memory itself is not freed, and begin
	/// equal to end destroys nothing.
	/// </summary>
	internal static unsafe void DestroyFileInfoRange(updater.FileInfo* begin, updater.FileInfo* end)
	{
		updater.FileInfo* item = begin;
		if (begin != end)
		{
			do
			{
				Module1.FileInfoDestructor(item);
				item = (updater.FileInfo*)((byte*)item + 152);
			}
			while (item != end);
		}
	}

	/// <summary>
	/// Two 4-byte pointer values are exchanged. GrowAndAppendDefaultFileInfos uses this to trade
	/// the vector's begin and capacity end with those of its temporary storage.
	/// </summary>
	internal static unsafe void SwapFileInfoPointers(updater.FileInfo** _Left, updater.FileInfo** _Right)
	{
		int left = *(int*)_Left;
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = left;
	}

	internal static unsafe void ConstructWideCharPointer(char** _Obj, char** source)
	{
		*(int*)_Obj = *(int*)source;
	}

	/// <summary>
	/// The bound is the same as in AllocateWideChars; for example, 100 characters give 200 bytes.
	/// </summary>
	internal static uint GetWideCharByteCount(uint _Count)
	{
		if (_Count > 2147483647u)
		{
			Module1.RaiseNativeError();
		}
		return _Count << 1;
	}

	/// <summary>
	/// ClearFileInfoVector destroys vector's elements but keeps its block. The swap then hands x's
	/// block, elements and allocator to vector, and leaves x owning vector's emptied block together
	/// with the allocator that matches it.
	/// </summary>
	internal static unsafe eka.types.file_info_vector* MoveAssignFileInfoVector(eka.types.file_info_vector* vector, eka.types.file_info_vector* x)
	{
		Module1.ClearFileInfoVector(vector);
		Module1.SwapFileInfoVectors(vector, x);
		return vector;
	}

	/// <summary>
	/// The target's elements are destroyed and its block is kept when it has room for all of
	/// x's elements; otherwise it is freed and a block of exactly that many is taken. The
	/// elements are then copy-constructed in order.
	/// </summary>
	internal static unsafe void CopyAssignFileInfoVector(eka.types.file_info_vector* vector, eka.types.file_info_vector* x)
	{
		// The self check matters: without it, ClearFileInfoVector would destroy x's elements
		// before they could be copied.
		if (vector != x)
		{
			uint count = Module1.GetFileInfoCount(x);
			Module1.ClearFileInfoVector(vector);
			// Clearing does not change capacity, so the old block's size is compared. For example,
			// a target with capacity 4 and a source of 6 frees its block and takes a new one of
			// exactly 6, while a source of 3 reuses the block of 4.
			if (Module1.GetFileInfoCapacity(Module1.AsFileInfoRange(vector)) < count)
			{
				// The elements were already destroyed by ClearFileInfoVector, so the old block is
				// freed as raw memory.
				Module1.DeallocateFileInfoStorage((eka.types.file_info_vector_storage*)vector);
				Module1.InitFileInfoRange(Module1.AsFileInfoRange(vector), Module1.AllocateFileInfo(Module1.GetFileInfoVectorAllocator(vector), count), count);
			}
			updater.FileInfo* end = (updater.FileInfo*)(*(int*)((byte*)x + 4));
			updater.FileInfo* item = (updater.FileInfo*)(*(int*)x);
			updater.FileInfo* target = (updater.FileInfo*)(*(int*)vector);
			if (item != end)
			{
				do
				{
					// The target slots are raw memory, so elements are copy-constructed rather
					// than assigned. Last is moved to the end of the copies only after the loop.
					Module1.FileInfoCopyConstructor(target, item);
					item = (updater.FileInfo*)((byte*)item + 152);
					target = (updater.FileInfo*)((byte*)target + 152);
				}
				while (item != end);
			}
			*(int*)((byte*)vector + 4) = (int)target;
		}
	}

	internal static unsafe std.String_val_wchar._Bxty* ConstructStringBuffer(std.String_val_wchar._Bxty* buffer)
	{
		return buffer;
	}

	/// <summary>
	/// The handler bodies for each exception kind are empty, so calling any of them changes no
	/// state.
	/// </summary>
	internal static unsafe void HandleResultCodeException(eka.detail.VoidExceptionProcessor* processor, eka.ResultCodeException* exception)
	{
	}

	internal static unsafe void HandleEkaException(eka.detail.VoidExceptionProcessor* processor, eka.Exception* exception)
	{
	}

	internal static unsafe void HandleBadAlloc(eka.detail.VoidExceptionProcessor* processor, std.bad_alloc* exception)
	{
	}

	internal static unsafe void HandleLengthError(eka.detail.VoidExceptionProcessor* processor, std.length_error* exception)
	{
	}

	internal static unsafe void HandleStdException(eka.detail.VoidExceptionProcessor* processor, std.exception* exception)
	{
	}

	/// <summary>
	/// Each VisitInitVariant overload reads the target variant from the visitor's first field and
	/// passes the typed source to the matching InitVariant function.
	/// </summary>
	internal static unsafe void VisitInitVariant(eka.types.variant_t.init_variant_visitor* visitor, eka.types.narrow_string* t)
	{
		Module1.InitVariantString((eka.types.variant_t*)(*(int*)visitor), t);
	}

	internal static unsafe void VisitInitVariant(eka.types.variant_t.init_variant_visitor* visitor, eka.types.wide_string* t)
	{
		Module1.InitVariantWideString((eka.types.variant_t*)(*(int*)visitor), t);
	}

	internal static unsafe void VisitInitVariant(eka.types.variant_t.init_variant_visitor* visitor, eka.ObjectHolder* t)
	{
		Module1.InitVariantObject((eka.types.variant_t*)(*(int*)visitor), t);
	}

	internal static unsafe void VisitInitVariant(eka.types.variant_t.init_variant_visitor* visitor, eka.types.binary_vector* t)
	{
		Module1.InitVariantBinary((eka.types.variant_t*)(*(int*)visitor), t);
	}

	internal static unsafe void VisitInitVariant(eka.types.variant_t.init_variant_visitor* visitor, eka.DescriptorBlock* t)
	{
		Module1.InitVariantDescriptor((eka.types.variant_t*)(*(int*)visitor), t);
	}

	/// <summary>
	/// The InitVariant* functions set the type tag of v and copy-construct t into the payload at +8.
	/// </summary>
	internal static unsafe void InitVariantString(eka.types.variant_t* v, eka.types.narrow_string* t)
	{
		*(int*)v = (int)eka.types.variant_t.valtype_t.String;
		Module1.CopyConstructNarrowString((eka.types.narrow_string*)((byte*)v + 8), t);
	}

	internal static unsafe void InitVariantWideString(eka.types.variant_t* v, eka.types.wide_string* t)
	{
		*(int*)v = (int)eka.types.variant_t.valtype_t.WideString;
		Module1.CopyConstructString((eka.types.wide_string*)((byte*)v + 8), t);
	}

	internal static unsafe void InitVariantObject(eka.types.variant_t* v, eka.ObjectHolder* t)
	{
		*(int*)v = (int)eka.types.variant_t.valtype_t.Object;
		Module1.CopyConstructObject((eka.ObjectHolder*)((byte*)v + 8), t);
	}

	internal static unsafe void InitVariantBinary(eka.types.variant_t* v, eka.types.binary_vector* t)
	{
		*(int*)v = (int)eka.types.variant_t.valtype_t.Binary;
		Module1.CopyConstructBinary((eka.types.binary_vector*)((byte*)v + 8), t);
	}

	internal static unsafe void InitVariantDescriptor(eka.types.variant_t* v, eka.DescriptorBlock* t)
	{
		*(int*)v = (int)eka.types.variant_t.valtype_t.Descriptor;
		// The descriptor payload is copied as an allocated block through InitBlock, with the
		// block's allocator embedded at offset 8 (see GetAllocator).
		Module1.InitBlock((eka.AllocatedBlock*)((byte*)v + 8), (eka.AllocatedBlock*)t);
	}

	internal static unsafe datetime_t* GetVariantDateTimeValue(eka.types.variant_t* variant)
	{
		return (datetime_t*)((byte*)variant + 8);
	}

	internal static unsafe updater.UpdateInfo* ForwardUpdateInfo(updater.UpdateInfo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe updater.FileInfo* ForwardFileInfo(updater.FileInfo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.allocator_wchar* ForwardWideCharAllocator(std.allocator_wchar* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.allocator_char* ForwardCharAllocator(std.allocator_char* _Arg)
	{
		return _Arg;
	}

	internal static unsafe updater.FileInfo* RelocateFileInfoRange(updater.FileInfo* begin, updater.FileInfo* end, updater.FileInfo* @out)
	{
		return Module1.RelocateAndDestroyFileInfos(begin, end, @out);
	}

	internal static unsafe void DestroyFileInfos(updater.FileInfo* begin, updater.FileInfo* end)
	{
		updater.FileInfo* item = begin;
		if (begin != end)
		{
			do
			{
				Module1.FileInfoDestructor(item);
				item = (updater.FileInfo*)((byte*)item + 152);
			}
			while (item != end);
		}
	}

	internal static unsafe updater.FileInfo** ForwardFileInfoPointer(updater.FileInfo** _Arg)
	{
		return _Arg;
	}

	internal static unsafe char** ForwardWideCharPointerValue(char** _Val)
	{
		return _Val;
	}

	internal static unsafe char** ForwardWideCharPointerReference(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// A narrow string keeps its character pointer at offset 0 and its length at offset 4, with its
	/// allocator embedded at offset 12 (see GetStringAllocator).
	/// </summary>
	internal static unsafe sbyte* GetStringData(eka.types.narrow_string* str)
	{
		return (sbyte*)(*(int*)str);
	}

	internal static unsafe uint GetStringLength(eka.types.narrow_string* str)
	{
		return (uint)(*(int*)((byte*)str + 4));
	}

	internal static unsafe eka.types.null_t* GetVariantNullValue(eka.types.variant_t* variant)
	{
		return (eka.types.null_t*)((byte*)variant + 8);
	}

	internal static unsafe eka.types.null_t** GetVariantNullReference(eka.types.variant_t* variant)
	{
		return (eka.types.null_t**)((byte*)variant + 8);
	}

	internal static unsafe eka.types.empty_t* GetVariantEmptyValue(eka.types.variant_t* variant)
	{
		return (eka.types.empty_t*)((byte*)variant + 8);
	}

	internal static unsafe eka.types.empty_t** GetVariantEmptyReference(eka.types.variant_t* variant)
	{
		return (eka.types.empty_t**)((byte*)variant + 8);
	}

	/// <summary>
	/// A bool uses only the first byte of the 8-byte payload.
	/// </summary>
	internal static unsafe bool* GetVariantBoolValue(eka.types.variant_t* variant)
	{
		return (bool*)((byte*)variant + 8);
	}

	internal static unsafe bool** GetVariantBoolReference(eka.types.variant_t* variant)
	{
		return (bool**)((byte*)variant + 8);
	}

	internal static unsafe sbyte* GetVariantSByteValue(eka.types.variant_t* variant)
	{
		return (sbyte*)((byte*)variant + 8);
	}

	internal static unsafe sbyte** GetVariantSByteReference(eka.types.variant_t* variant)
	{
		return (sbyte**)((byte*)variant + 8);
	}

	internal static unsafe short* GetVariantInt16Value(eka.types.variant_t* variant)
	{
		return (short*)((byte*)variant + 8);
	}

	internal static unsafe short** GetVariantInt16Reference(eka.types.variant_t* variant)
	{
		return (short**)((byte*)variant + 8);
	}

	internal static unsafe int* GetVariantInt32Value(eka.types.variant_t* variant)
	{
		return (int*)((byte*)variant + 8);
	}

	internal static unsafe int** GetVariantInt32Reference(eka.types.variant_t* variant)
	{
		return (int**)((byte*)variant + 8);
	}

	internal static unsafe long* GetVariantInt64Value(eka.types.variant_t* variant)
	{
		return (long*)((byte*)variant + 8);
	}

	internal static unsafe long** GetVariantInt64Reference(eka.types.variant_t* variant)
	{
		return (long**)((byte*)variant + 8);
	}

	internal static unsafe byte* GetVariantByteValue(eka.types.variant_t* variant)
	{
		return (byte*)variant + 8;
	}

	internal static unsafe byte** GetVariantByteReference(eka.types.variant_t* variant)
	{
		return (byte**)((byte*)variant + 8);
	}

	internal static unsafe ushort* GetVariantUInt16Value(eka.types.variant_t* variant)
	{
		return (ushort*)((byte*)variant + 8);
	}

	internal static unsafe ushort** GetVariantUInt16Reference(eka.types.variant_t* variant)
	{
		return (ushort**)((byte*)variant + 8);
	}

	internal static unsafe uint* GetVariantUInt32Value(eka.types.variant_t* variant)
	{
		return (uint*)((byte*)variant + 8);
	}

	internal static unsafe uint** GetVariantUInt32Reference(eka.types.variant_t* variant)
	{
		return (uint**)((byte*)variant + 8);
	}

	internal static unsafe ulong* GetVariantUInt64Value(eka.types.variant_t* variant)
	{
		return (ulong*)((byte*)variant + 8);
	}

	internal static unsafe ulong** GetVariantUInt64Reference(eka.types.variant_t* variant)
	{
		return (ulong**)((byte*)variant + 8);
	}

	internal static unsafe double* GetVariantDoubleValue(eka.types.variant_t* variant)
	{
		return (double*)((byte*)variant + 8);
	}

	internal static unsafe double** GetVariantDoubleReference(eka.types.variant_t* variant)
	{
		return (double**)((byte*)variant + 8);
	}

	internal static unsafe datetime_t** GetVariantDateTimeReference(eka.types.variant_t* variant)
	{
		return (datetime_t**)((byte*)variant + 8);
	}

	internal static unsafe eka.types.narrow_string* GetVariantStringValue(eka.types.variant_t* variant)
	{
		return (eka.types.narrow_string*)((byte*)variant + 8);
	}

	internal static unsafe eka.types.narrow_string** GetVariantStringReference(eka.types.variant_t* variant)
	{
		return (eka.types.narrow_string**)((byte*)variant + 8);
	}

	internal static unsafe eka.types.wide_string* GetVariantWideStringValue(eka.types.variant_t* variant)
	{
		return (eka.types.wide_string*)((byte*)variant + 8);
	}

	internal static unsafe eka.types.wide_string** GetVariantWideStringReference(eka.types.variant_t* variant)
	{
		return (eka.types.wide_string**)((byte*)variant + 8);
	}

	internal static unsafe eka.ObjectHolder* GetVariantObjectValue(eka.types.variant_t* variant)
	{
		return (eka.ObjectHolder*)((byte*)variant + 8);
	}

	internal static unsafe eka.ObjectHolder** GetVariantObjectReference(eka.types.variant_t* variant)
	{
		return (eka.ObjectHolder**)((byte*)variant + 8);
	}

	internal static unsafe eka.types.binary_vector* GetVariantBinaryValue(eka.types.variant_t* variant)
	{
		return (eka.types.binary_vector*)((byte*)variant + 8);
	}

	internal static unsafe eka.types.binary_vector** GetVariantBinaryReference(eka.types.variant_t* variant)
	{
		return (eka.types.binary_vector**)((byte*)variant + 8);
	}

	/// <summary>
	/// Array has a payload accessor but no VisitInitVariant overload, so DispatchInitVariantVisitor
	/// copies an array payload bitwise through its default case.
	/// </summary>
	internal static unsafe eka.types.array_t* GetVariantArrayValue(eka.types.variant_t* variant)
	{
		return (eka.types.array_t*)((byte*)variant + 8);
	}

	internal static unsafe eka.types.array_t** GetVariantArrayReference(eka.types.variant_t* variant)
	{
		return (eka.types.array_t**)((byte*)variant + 8);
	}

	internal static unsafe void DestroyFileInfoElements(updater.FileInfo* begin, updater.FileInfo* end)
	{
		updater.FileInfo* item = begin;
		if (begin != end)
		{
			do
			{
				Module1.FileInfoDestructor(item);
				item = (updater.FileInfo*)((byte*)item + 152);
			}
			while (item != end);
		}
	}

	/// <summary>
	/// This clears the active flag at offset 8 that ConstructRangeGuard set to 1, and leaves the
	/// two stored pointer addresses in place.
	/// </summary>
	internal static unsafe void DismissRangeGuard(eka.memory_detail.FileInfoRangeGuard* guard)
	{
		*(sbyte*)((byte*)guard + 8) = 0;
	}

	/// <summary>
	/// The addresses of the caller's begin and end pointers are stored rather than their values, so
	/// later changes to those pointers are visible through the guard. The flag at offset 8 starts
	/// at 1.
	/// </summary>
	internal static unsafe eka.memory_detail.FileInfoRangeGuard* ConstructRangeGuard(eka.memory_detail.FileInfoRangeGuard* guard, updater.FileInfo** begin, updater.FileInfo** end)
	{
		*(int*)guard = (int)begin;
		*(int*)((byte*)guard + 4) = (int)end;
		*(sbyte*)((byte*)guard + 8) = 1;
		return guard;
	}

	internal static uint GetFileInfoSerializationId()
	{
		return 73728U;
	}

	/// <summary>
	/// Each of the three vector-helper slots reports no helper: the pointer getters return null and
	/// the flag getters return 0.
	/// </summary>
	internal static unsafe eka.SerVectorHelper* GetFirstVectorHelper()
	{
		return null;
	}

	internal static uint GetFirstVectorHelperFlags()
	{
		return 0u;
	}

	internal static unsafe eka.SerVectorHelper* GetSecondVectorHelper()
	{
		return null;
	}

	internal static uint GetSecondVectorHelperFlags()
	{
		return 0u;
	}

	internal static unsafe eka.SerVectorHelper* GetThirdVectorHelper()
	{
		return null;
	}

	internal static uint GetThirdVectorHelperFlags()
	{
		return 0u;
	}

	/// <summary>
	/// A null size gives -2147483578 and writes nothing; otherwise the element size 152 is stored
	/// and 0 is returned. The helper argument is not read.
	/// </summary>
	internal static unsafe int GetItemSize(eka.FileInfoSerVectorHelper* helper, uint* size)
	{
		int result;
		if (size == null)
		{
			result = -2147483578;
		}
		else
		{
			*(int*)size = 152;
			result = 0;
		}
		return result;
	}

	internal static unsafe int GetItemDescriptor(eka.FileInfoSerVectorHelper* helper, eka.SerObjDescriptor** descr)
	{
		return Module1.QueryFileInfoDescriptor(descr);
	}

	/// <summary>
	/// A null descr returns -2147483578 before GetFileInfoDescriptor is called, so nothing is
	/// fetched in that case.
	/// </summary>
	internal static unsafe int QueryFileInfoDescriptor(eka.SerObjDescriptor** descr)
	{
		if (descr == null)
		{
			return -2147483578;
		}
		*(int*)descr = (int)Module1.GetFileInfoDescriptor();
		return 0;
	}

	/// <summary>
	/// The checks are done in GetFileInfoItem, and the helper argument is not read.
	/// </summary>
	internal static unsafe int GetItem(eka.FileInfoSerVectorHelper* helper, void* vecPtr, uint idx, void** item)
	{
		return Module1.GetFileInfoItem(vecPtr, idx, item);
	}

	/// <summary>
	/// vecPtr is read as a FileInfo vector with begin at 0 and last at 4, and size receives (last -
	/// begin) / 152. Either null argument returns -2147483578 with nothing written.
	/// </summary>
	internal static unsafe int GetVectorSize(eka.FileInfoSerVectorHelper* helper, void* vecPtr, uint* size)
	{
		int result;
		if (vecPtr == null)
		{
			result = -2147483578;
		}
		else if (size == null)
		{
			result = -2147483578;
		}
		else
		{
			*(int*)size = (*(int*)((byte*)vecPtr + 4) - *(int*)vecPtr) / 152;
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// A null vecPtr fails before ResizeFileInfos is reached. Otherwise that function's result is
	/// passed back, and it is 0 whenever it returns.
	/// </summary>
	internal static unsafe int ResizeVector(eka.FileInfoSerVectorHelper* helper, void* vecPtr, uint size)
	{
		int result;
		if (vecPtr == null)
		{
			result = -2147483578;
		}
		else
		{
			result = Module1.ResizeFileInfos((eka.types.file_info_vector*)vecPtr, size);
		}
		return result;
	}

	internal static unsafe int GetFileInfoItemSize(uint* size)
	{
		if (size == null)
		{
			return -2147483578;
		}
		*(int*)size = 152;
		return 0;
	}

	internal static unsafe int GetFileInfoItem(void* vec, uint idx, void** item)
	{
		if (vec == null)
		{
			return -2147483578;
		}
		if (item == null)
		{
			return -2147483578;
		}
		int first = *(int*)vec;
		uint count = (uint)((*(int*)((byte*)vec + 4) - first) / 152);
		// idx is unsigned and checked against the element count. With 3 elements, idx 0 to 2
		// succeed, while idx 3 returns -2147483578 and leaves item untouched. For idx 2, item
		// receives begin + 304.
		if (idx >= count)
		{
			return -2147483578;
		}
		*(int*)item = (int)idx * 152 + first;
		return 0;
	}

	/// <summary>
	/// The computation is the same as GetVectorSize without the helper argument; either null
	/// argument returns -2147483578 before anything is read or written.
	/// </summary>
	internal static unsafe int GetFileInfoVectorSize(void* vec, uint* size)
	{
		if (vec == null)
		{
			return -2147483578;
		}
		if (size == null)
		{
			return -2147483578;
		}
		*(int*)size = (*(int*)((byte*)vec + 4) - *(int*)vec) / 152;
		return 0;
	}

	internal static unsafe int ResizeFileInfoVector(void* vec, uint size)
	{
		if (vec == null)
		{
			return -2147483578;
		}
		return Module1.ResizeFileInfos((eka.types.file_info_vector*)vec, size);
	}

	/// <summary>
	/// Shrinking destroys the elements from size on; growing appends default-constructed
	/// elements through AppendDefaultFileInfos.
	/// </summary>
	internal static unsafe int ResizeFileInfos(eka.types.file_info_vector* vector, uint size)
	{
		// Example with a count of 5: size 2 destroys elements 2 to 4 and moves last to element 2,
		// size 5 appends 0 elements and size 8 appends 3. Both branches return 0.
		uint count = Module1.GetFileInfoCount(vector);
		if (size < count)
		{
			updater.FileInfo* last = Module1.GetFileInfoAt(vector, size);
			Module1.DestroyFileInfoRange(last, (updater.FileInfo*)(*(int*)((byte*)vector + 4)));
			*(int*)((byte*)vector + 4) = (int)last;
		}
		else
		{
			// The inserter is only passed along to InsertDefaultFileInfos, which does not read it.
			eka.vector_detail.inserter_default_1_t inserter;
			Module1.AppendDefaultFileInfos(vector, &inserter, size - count);
		}
		return 0;
	}

	internal static unsafe void CopyString(eka.types.narrow_string* @out, eka.types.narrow_string* @in)
	{
		Module1.CopyConstructNarrowString(@out, @in);
	}

	internal static unsafe void CopyWideString(eka.types.wide_string* @out, eka.types.wide_string* @in)
	{
		Module1.CopyConstructString(@out, @in);
	}

	internal static unsafe void CopyObject(eka.ObjectHolder* @out, eka.ObjectHolder* @in)
	{
		Module1.CopyConstructObject(@out, @in);
	}

	internal static unsafe void CopyBinary(eka.types.binary_vector* @out, eka.types.binary_vector* @in)
	{
		Module1.CopyConstructBinary(@out, @in);
	}

	/// <summary>
	/// The copy shares the pointer; eka.ObjectHolder holds one IObject* at offset 0.
	/// </summary>
	internal static unsafe void CopyConstructObject(eka.ObjectHolder* @out, eka.ObjectHolder* @in)
	{
		*(int*)@out = *(int*)@in;
	}

	/// <summary>
	/// The copy starts empty with the allocator of in and then takes in's bytes.
	/// </summary>
	internal static unsafe void CopyConstructBinary(eka.types.binary_vector* @out, eka.types.binary_vector* @in)
	{
		Module1.ConstructBinaryStorage((eka.types.binary_vector_allocator_holder*)@out, Module1.GetBinaryVectorAllocator(@in));
		// As in CopyConstructUpdateInfo, the reset gives CopyAssignBinary a capacity of 0 to
		// compare, so it allocates exactly in's size instead of treating the raw memory's fields
		// as a block.
		Module1.ResetBinaryStorage((eka.types.binary_vector_storage*)@out);
		Module1.CopyAssignBinary(@out, @in);
	}

	/// <summary>
	/// The target's block is reused when it holds all of other's bytes; otherwise it is freed
	/// and a block of exactly that size is taken from the target's own allocator.
	/// </summary>
	internal static unsafe void CopyAssignBinary(eka.types.binary_vector* vector, eka.types.binary_vector* other)
	{
		if (vector != other)
		{
			uint size = Module1.GetBinaryVectorSize(other);
			byte* begin = (byte*)(*(int*)vector);
			// Capacity is counted in bytes, from begin to the capacity end at offset 8. For
			// example, 16 bytes of room and a 20-byte source free the block and take 20 bytes,
			// while a 12-byte source reuses the 16.
			if ((uint)(*(int*)((byte*)vector + 8) - (int)begin) < size)
			{
				Module1.DeallocateBinaryStorage(vector);
				begin = Module1.AllocateBytes(Module1.GetBinaryVectorAllocator(vector), size);
				Module1.InitBinaryRange(Module1.AsBinaryRange(vector), begin, size);
			}
			// CopyBytes returns the end of what it wrote, and that becomes last. An empty source
			// leaves last equal to begin.
			byte* end = Module1.CopyBytes((byte*)(*(int*)other), (byte*)(*(int*)((byte*)other + 4)), begin);
			*(int*)((byte*)vector + 4) = (int)end;
		}
	}

	/// <summary>
	/// The whole block, up to the capacity end at offset 8, goes back to the allocator embedded
	/// at offset 12.
	/// </summary>
	internal static unsafe void DeallocateBinaryStorage(eka.types.binary_vector* vector)
	{
		uint begin = (uint)(*(int*)vector);
		if (begin != 0u)
		{
			Module1.ReleaseArray((eka.abi_v1_allocator*)((byte*)vector + 12), (void*)begin, (uint)(*(int*)((byte*)vector + 8) - (int)begin));
		}
	}

	internal static unsafe void CopyConstructFileInfo(updater.FileInfo* @out, updater.FileInfo* @in)
	{
		Module1.FileInfoCopyConstructor(@out, @in);
	}

	/// <summary>
	/// The copy is built in raw memory at the same offsets AssignFileInfo assigns. The strings and
	/// the binary vector get their own copies, and the 64-bit value at 144 is copied as it is.
	/// </summary>
	internal static unsafe void FileInfoCopyConstructor(updater.FileInfo* @out, updater.FileInfo* @in)
	{
		Module1.CopyConstructString((eka.types.wide_string*)@out, (eka.types.wide_string*)@in);
		Module1.CopyConstructString((eka.types.wide_string*)((byte*)@out + 32), (eka.types.wide_string*)((byte*)@in + 32));
		Module1.CopyConstructString((eka.types.wide_string*)((byte*)@out + 64), (eka.types.wide_string*)((byte*)@in + 64));
		Module1.CopyConstructString((eka.types.wide_string*)((byte*)@out + 96), (eka.types.wide_string*)((byte*)@in + 96));
		Module1.CopyConstructBinary((eka.types.binary_vector*)((byte*)@out + 128), (eka.types.binary_vector*)((byte*)@in + 128));
		*(long*)((byte*)@out + 144) = *(long*)((byte*)@in + 144);
	}

	internal static unsafe void DestroyFileInfo(updater.FileInfo* p)
	{
		Module1.FileInfoDestructor(p);
	}

	/// <summary>
	/// Each field releases what it owns: the four strings through DestroyWideString and the binary
	/// block through DeallocateBinaryStorage. The value at 144 needs no work, and the FileInfo's
	/// own memory is not freed.
	/// </summary>
	internal static unsafe void FileInfoDestructor(updater.FileInfo* p)
	{
		Module1.DestroyWideString((eka.types.wide_string*)p);
		Module1.DestroyWideString((eka.types.wide_string*)((byte*)p + 32));
		Module1.DestroyWideString((eka.types.wide_string*)((byte*)p + 64));
		Module1.DestroyWideString((eka.types.wide_string*)((byte*)p + 96));
		Module1.DeallocateBinaryStorage((eka.types.binary_vector*)((byte*)p + 128));
	}

	/// <summary>
	/// The walk goes from end down to begin, so the last element is destroyed first. With begin
	/// equal to end, nothing happens.
	/// </summary>
	internal static unsafe void DestroyFileInfoRangeReverse(updater.FileInfo* begin, updater.FileInfo* end)
	{
		updater.FileInfo* item = end;
		if (end != begin)
		{
			do
			{
				item = (updater.FileInfo*)((byte*)item - 152);
				Module1.FileInfoDestructor(item);
			}
			while (item != begin);
		}
	}

	/// <summary>
	/// Unlike GetFileInfoVectorSize, there are no null checks, so container and sizeOut must be
	/// valid. The return value is 0 in every case.
	/// </summary>
	internal static unsafe int GetContainerSize(eka.types.file_info_vector* container, uint* sizeOut)
	{
		*(int*)sizeOut = (*(int*)((byte*)container + 4) - *(int*)container) / 152;
		return 0;
	}

	/// <summary>
	/// index is not checked against the size, so callers must keep it below the count that
	/// GetContainerSize reports.
	/// </summary>
	internal static unsafe int GetContainerItem(eka.types.file_info_vector* container, uint index, void** item)
	{
		*(int*)item = (int)index * 152 + *(int*)container;
		return 0;
	}

	/// <summary>
	/// There is no bounds check. An n equal to the count gives the one-past-end address, which
	/// ResizeFileInfos uses as the new last.
	/// </summary>
	internal static unsafe updater.FileInfo* GetFileInfoAt(eka.types.file_info_vector* vector, uint n)
	{
		return (updater.FileInfo*)((int)(n * 152u) + *(int*)vector);
	}

	internal static unsafe void CopyStringValue(eka.types.narrow_string* @out, eka.types.narrow_string* @in)
	{
		Module1.CopyConstructNarrowString(@out, @in);
	}

	internal static unsafe void CopyWideStringValue(eka.types.wide_string* @out, eka.types.wide_string* @in)
	{
		Module1.CopyConstructString(@out, @in);
	}

	internal static unsafe void CopyObjectValue(eka.ObjectHolder* @out, eka.ObjectHolder* @in)
	{
		Module1.CopyConstructObject(@out, @in);
	}

	internal static unsafe void CopyBinaryValue(eka.types.binary_vector* @out, eka.types.binary_vector* @in)
	{
		Module1.CopyConstructBinary(@out, @in);
	}

	internal static unsafe updater.FileInfo* ForwardFileInfoValue(updater.FileInfo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyFileInfosReverse(updater.FileInfo* begin, updater.FileInfo* end)
	{
		updater.FileInfo* item = end;
		if (end != begin)
		{
			do
			{
				item = (updater.FileInfo*)((byte*)item - 152);
				Module1.FileInfoDestructor(item);
			}
			while (item != begin);
		}
	}

	internal static unsafe void AppendDefaultFileInfos(eka.types.file_info_vector* vector, eka.vector_detail.inserter_default_1_t* inserter, uint n)
	{
		if (n <= 28256363u)
		{
			uint last = (uint)(*(int*)((byte*)vector + 4));
			uint byteCount = n * 152u;
			// Free room is capacity end minus last, in bytes. For example, with 3 free slots
			// (456 bytes) and n = 2 (304 bytes), the elements are built in place; otherwise
			// GrowAndAppendDefaultFileInfos takes over to grow the storage.
			if ((uint)(*(int*)((byte*)vector + 8) - (int)last) >= byteCount)
			{
				updater.FileInfo* position = (updater.FileInfo*)last;
				if (n != 0u)
				{
					Module1.ConstructEmptyFileInfos(position, (updater.FileInfo*)((byte*)position + (int)byteCount));
				}
				*(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + (int)byteCount;
				return;
			}
		}
		// This path is taken when n is over the limit or the room is too small; GrowAndAppendDefaultFileInfos gets the
		// same inserter and count.
		Module1.GrowAndAppendDefaultFileInfos(vector, inserter, n);
	}

	/// <summary>
	/// This mirrors the test in AppendDefaultFileInfos without building anything. It returns false
	/// for n above 28256363, and otherwise whether the free room from last to capacity end holds n
	/// elements.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CanAppendInPlace(eka.types.file_info_vector* vector, uint n)
	{
		if (n > 28256363u)
		{
			return false;
		}
		return (uint)(*(int*)((byte*)vector + 8) - *(int*)((byte*)vector + 4)) >= n * 152u;
	}

	internal static unsafe uint GetFileInfoVectorMaxSize(eka.types.file_info_vector* vector)
	{
		return 28256363U;
	}

	/// <summary>
	/// A new block of count + max(count, n) elements, capped at the maximum size, takes the
	/// moved elements and then the n new ones. The old block is swapped into the temporary
	/// storage, which frees it.
	/// </summary>
	internal static unsafe void GrowAndAppendDefaultFileInfos(eka.types.file_info_vector* vector, eka.vector_detail.inserter_default_1_t* inserter, uint n)
	{
		uint count = Module1.GetFileInfoCount(vector);
		uint maxSize = Module1.GetFileInfoVectorMaxSize(vector);
		// The test is written as n > maxSize - count, so the sum count + n is never formed and
		// cannot wrap.
		if (n > maxSize - count)
		{
			Module1.RaiseNativeError();
		}
		// Growth takes the larger of doubling and fitting n. Count 10 and n 3 give 20, count 10
		// and n 15 give 25, and count 0 and n 4 give 4. The cap keeps the result at or below
		// maxSize, which still holds count + n after the check above.
		uint capacity = count + ((n > count) ? n : count);
		if (capacity > maxSize)
		{
			capacity = maxSize;
		}
		eka.FileInfoTempStorage storage;
		Module1.AllocateTemporaryStorage(&storage, Module1.GetFileInfoVectorAllocator(vector), capacity);
		// The old elements are moved into the new block and destroyed in the old one, and the new
		// defaults are then built right after them, starting at end.
		updater.FileInfo* end = Module1.RelocateAndDestroyFileInfos((updater.FileInfo*)(*(int*)vector), (updater.FileInfo*)(*(int*)((byte*)vector + 4)), (updater.FileInfo*)(*(int*)(&storage)));
		Module1.InsertDefaultFileInfos(inserter, end, n);
		// After begin and capacity end are swapped, the temporary storage holds the old block
		// while its allocator pointer at offset 8 stays the vector's allocator, so
		// FreeTemporaryStorage releases the old block. If the vector had no block, the old begin
		// is 0 and nothing is freed.
		Module1.SwapFileInfoPointers((updater.FileInfo**)vector, (updater.FileInfo**)(&storage));
		Module1.SwapFileInfoPointers((updater.FileInfo**)((byte*)vector + 8), (updater.FileInfo**)((byte*)(&storage) + 4));
		*(int*)((byte*)vector + 4) = (int)((byte*)end + (int)(n * 152u));
		Module1.FreeTemporaryStorage(&storage);
	}

	internal static unsafe void CopyStringItem(eka.types.narrow_string* @out, eka.types.narrow_string* @in)
	{
		Module1.CopyConstructNarrowString(@out, @in);
	}

	internal static unsafe void CopyWideStringItem(eka.types.wide_string* @out, eka.types.wide_string* @in)
	{
		Module1.CopyConstructString(@out, @in);
	}

	internal static unsafe void CopyObjectItem(eka.ObjectHolder* @out, eka.ObjectHolder* @in)
	{
		Module1.CopyConstructObject(@out, @in);
	}

	internal static unsafe void CopyBinaryItem(eka.types.binary_vector* @out, eka.types.binary_vector* @in)
	{
		Module1.CopyConstructBinary(@out, @in);
	}

	/// <summary>
	/// An n of 0 skips construction; otherwise n elements starting at ptr are built through
	/// ConstructEmptyFileInfos. The inserter is not read.
	/// </summary>
	internal static unsafe void InsertDefaultFileInfos(eka.vector_detail.inserter_default_1_t* inserter, updater.FileInfo* ptr, uint n)
	{
		if (n != 0u)
		{
			Module1.ConstructEmptyFileInfos(ptr, (updater.FileInfo*)((byte*)ptr + (int)(n * 152u)));
		}
	}

	/// <summary>
	/// Each FileInfo starts with four empty strings, an empty binary vector with no allocator
	/// and 0 at offset 144.
	/// </summary>
	internal static unsafe void ConstructEmptyFileInfos(updater.FileInfo* begin, updater.FileInfo* end)
	{
		updater.FileInfo* item = begin;
		if (begin != end)
		{
			do
			{
				Module1.DefaultConstructWideString((eka.types.wide_string*)item);
				Module1.DefaultConstructWideString((eka.types.wide_string*)((byte*)item + 32));
				Module1.DefaultConstructWideString((eka.types.wide_string*)((byte*)item + 64));
				Module1.DefaultConstructWideString((eka.types.wide_string*)((byte*)item + 96));
				// The binary vector at offset 128 keeps its allocator at its own offset 12, which
				// is byte 140 of the FileInfo. That allocator is constructed with no source before
				// the vector's three pointers are zeroed.
				Module1.ConstructAllocatorRef((eka.AllocatorBase*)((byte*)item + 140));
				Module1.ResetBinaryStorage((eka.types.binary_vector_storage*)((byte*)item + 128));
				*(long*)((byte*)item + 144) = 0L;
				item = (updater.FileInfo*)((byte*)item + 152);
			}
			while (item != end);
		}
	}

	/// <summary>
	/// Zeroing begin disarms the guard, so a later DestroyGuardedFileInfos finds 0 and destroys
	/// nothing.
	/// </summary>
	internal static unsafe void ReleaseDestroyGuard(eka.FileInfoDestroyGuard* guard)
	{
		*(int*)guard = 0;
	}

	/// <summary>
	/// While the guard is armed, the elements from begin up to the end stored at offset 4 are
	/// destroyed in reverse order.
	/// </summary>
	internal static unsafe void DestroyGuardedFileInfos(eka.FileInfoDestroyGuard* guard)
	{
		uint begin = (uint)(*(int*)guard);
		if (begin != 0u)
		{
			updater.FileInfo* first = (updater.FileInfo*)begin;
			updater.FileInfo* item = (updater.FileInfo*)(*(int*)((byte*)guard + 4));
			if (item != first)
			{
				do
				{
					item = (updater.FileInfo*)((byte*)item - 152);
					Module1.FileInfoDestructor(item);
				}
				while (item != first);
			}
		}
	}

	internal static unsafe eka.FileInfoDestroyGuard* ConstructDestroyGuard(eka.FileInfoDestroyGuard* guard, updater.FileInfo* begin, updater.FileInfo* end)
	{
		*(int*)guard = (int)begin;
		*(int*)((byte*)guard + 4) = (int)end;
		return guard;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasTemporaryStorage(eka.FileInfoTempStorage* storage)
	{
		return *(int*)storage != 0;
	}

	/// <summary>
	/// Unlike DeallocateFileInfoStorage, offset 8 here holds an allocator pointer rather than an
	/// embedded allocator, and offset 4 is the capacity end. So the whole block of (capacity end -
	/// begin) / 152 elements is released.
	/// </summary>
	internal static unsafe void FreeTemporaryStorage(eka.FileInfoTempStorage* storage)
	{
		uint begin = (uint)(*(int*)storage);
		if (begin != 0u)
		{
			Module1.ReleaseRaw((eka.abi_v1_allocator*)(*(int*)((byte*)storage + 8)), (void*)begin, (uint)((*(int*)((byte*)storage + 4) - (int)begin) / 152));
		}
	}

	/// <summary>
	/// The allocator pointer is kept at offset 8 for FreeTemporaryStorage. For n 20, the capacity
	/// end is memory + 3040.
	/// </summary>
	internal static unsafe eka.FileInfoTempStorage* AllocateTemporaryStorage(eka.FileInfoTempStorage* storage, eka.abi_v1_allocator* allocator, uint n)
	{
		updater.FileInfo* memory = Module1.AllocateFileInfo(allocator, n);
		*(int*)storage = (int)memory;
		*(int*)((byte*)storage + 4) = (int)((byte*)memory + (int)n * 152);
		*(int*)((byte*)storage + 8) = (int)allocator;
		return storage;
	}

	internal static unsafe eka.IObject* GetObject(eka.ObjectHolder* pointer)
	{
		return (eka.IObject*)(*(int*)pointer);
	}

	/// <summary>
	/// The result is the address of the allocator embedded at offset 12, or null for a null string.
	/// </summary>
	internal static unsafe eka.abi_v1_allocator* GetStringAllocator(eka.types.narrow_string* str)
	{
		eka.abi_v1_allocator* allocator;
		if (str != null)
		{
			allocator = (eka.abi_v1_allocator*)((byte*)str + 12);
		}
		else
		{
			allocator = null;
		}
		return allocator;
	}

	internal static unsafe void DefaultConstructFileInfos(updater.FileInfo* begin, updater.FileInfo* end)
	{
		Module1.ConstructEmptyFileInfos(begin, end);
	}

	internal static unsafe updater.FileInfo* MoveFileInfosAndDestroy(updater.FileInfo* begin, updater.FileInfo* end, updater.FileInfo* @out)
	{
		return Module1.RelocateAndDestroyFileInfos(begin, end, @out);
	}

	internal static unsafe void DestroyFileInfoElementsReverse(updater.FileInfo* begin, updater.FileInfo* end)
	{
		updater.FileInfo* item = end;
		if (end != begin)
		{
			do
			{
				item = (updater.FileInfo*)((byte*)item - 152);
				Module1.FileInfoDestructor(item);
			}
			while (item != begin);
		}
	}

	/// <summary>
	/// The allocator of an allocated block is embedded at offset 8, so its address is returned.
	/// </summary>
	internal static unsafe eka.AllocatorBase* GetAllocator(eka.AllocatedBlock* holder)
	{
		return (eka.AllocatorBase*)((byte*)holder + 8);
	}

	internal static unsafe void DefaultConstructFileInfoRange(updater.FileInfo* begin, updater.FileInfo* end)
	{
		Module1.ConstructEmptyFileInfos(begin, end);
	}

	internal static unsafe updater.FileInfo* MoveFileInfoRangeAndDestroy(updater.FileInfo* begin, updater.FileInfo* end, updater.FileInfo* @out)
	{
		return Module1.RelocateAndDestroyFileInfos(begin, end, @out);
	}

	internal static unsafe updater.FileInfo* RelocateAndDestroyFileInfos(updater.FileInfo* begin, updater.FileInfo* end, updater.FileInfo* @out)
	{
		updater.FileInfo* target = @out;
		updater.FileInfo* source = begin;
		if (begin != end)
		{
			do
			{
				// FileInfoMoveConstructor move-constructs each element into uninitialised memory at target; the
				// sources stay alive until the second loop.
				Module1.FileInfoMoveConstructor(target, source);
				source = (updater.FileInfo*)((byte*)source + 152);
				target = (updater.FileInfo*)((byte*)target + 152);
			}
			while (source != end);
		}
		// All elements are moved by FileInfoMoveConstructor before any source is destroyed; the returned pointer
		// is one past the last element written.
		updater.FileInfo* item = begin;
		if (begin != end)
		{
			do
			{
				Module1.FileInfoDestructor(item);
				item = (updater.FileInfo*)((byte*)item + 152);
			}
			while (item != end);
		}
		return target;
	}

	/// <summary>
	/// Unlike RelocateAndDestroyFileInfos, the moved-from sources are left alive, and the caller
	/// must destroy them.
	/// </summary>
	internal static unsafe updater.FileInfo* MoveFileInfos(updater.FileInfo* begin, updater.FileInfo* end, updater.FileInfo* @out)
	{
		updater.FileInfo* target = @out;
		updater.FileInfo* source = begin;
		if (begin != end)
		{
			do
			{
				Module1.FileInfoMoveConstructor(target, source);
				source = (updater.FileInfo*)((byte*)source + 152);
				target = (updater.FileInfo*)((byte*)target + 152);
			}
			while (source != end);
		}
		return target;
	}

	internal static unsafe updater.FileInfo* MoveFileInfoRange(updater.FileInfo* begin, updater.FileInfo* end, updater.FileInfo* @out)
	{
		updater.FileInfo* target = @out;
		updater.FileInfo* source = begin;
		if (begin != end)
		{
			do
			{
				Module1.FileInfoMoveConstructor(target, source);
				source = (updater.FileInfo*)((byte*)source + 152);
				target = (updater.FileInfo*)((byte*)target + 152);
			}
			while (source != end);
		}
		return target;
	}

	internal static unsafe void MoveConstructFileInfo(updater.FileInfo* @out, updater.FileInfo* @in)
	{
		Module1.FileInfoMoveConstructor(@out, @in);
	}

	/// <summary>
	/// Each string is built empty and swapped with in's through SwapU16Strings, so a heap buffer changes
	/// hands and inline characters are copied. The binary vector takes over in's block and in's
	/// is left empty; in keeps its allocator. in stays destroyable.
	/// </summary>
	internal static unsafe void FileInfoMoveConstructor(updater.FileInfo* @out, updater.FileInfo* @in)
	{
		Module1.DefaultConstructWideString((eka.types.wide_string*)@out);
		Module1.SwapU16Strings((eka.types.u16string*)@out, (eka.types.u16string*)@in);
		Module1.DefaultConstructWideString((eka.types.wide_string*)((byte*)@out + 32));
		Module1.SwapU16Strings((eka.types.u16string*)((byte*)@out + 32), (eka.types.u16string*)((byte*)@in + 32));
		Module1.DefaultConstructWideString((eka.types.wide_string*)((byte*)@out + 64));
		Module1.SwapU16Strings((eka.types.u16string*)((byte*)@out + 64), (eka.types.u16string*)((byte*)@in + 64));
		Module1.DefaultConstructWideString((eka.types.wide_string*)((byte*)@out + 96));
		Module1.SwapU16Strings((eka.types.u16string*)((byte*)@out + 96), (eka.types.u16string*)((byte*)@in + 96));
		// The new binary vector gets in's allocator and then takes in's begin, last and capacity
		// end directly, without copying any bytes.
		Module1.ConstructBinaryStorage((eka.types.binary_vector_allocator_holder*)((byte*)@out + 128), Module1.GetBinaryVectorAllocator((eka.types.binary_vector*)((byte*)@in + 128)));
		*(int*)((byte*)@out + 128) = *(int*)((byte*)@in + 128);
		*(int*)((byte*)@out + 132) = *(int*)((byte*)@in + 132);
		*(int*)((byte*)@out + 136) = *(int*)((byte*)@in + 136);
		// Zeroing in's pointers is required; otherwise FileInfoDestructor on in would free,
		// through DeallocateBinaryStorage, the block that @out now owns.
		Module1.ResetBinaryStorage((eka.types.binary_vector_storage*)((byte*)@in + 128));
		*(long*)((byte*)@out + 144) = *(long*)((byte*)@in + 144);
	}

	/// <summary>
	/// Version.Build and Version.Revision are -1 when the version has fewer parts, and those values
	/// are stored as they are: new Version(2, 5) writes 2, 5, -1 and -1 at offsets 28 to 40.
	/// </summary>
	internal static unsafe void SetBuildNumber(UpdateClientIdentityProvider* provider, Version buildNumber)
	{
		*(int*)((byte*)provider + 28) = buildNumber.Major;
		*(int*)((byte*)provider + 32) = buildNumber.Minor;
		*(int*)((byte*)provider + 36) = buildNumber.Build;
		*(int*)((byte*)provider + 40) = buildNumber.Revision;
	}

	internal static unsafe updater.IUpdateClientIdentityProvider* AsIdentityProvider(updater.IUpdateClientIdentityProvider* provider)
	{
		return provider;
	}

	internal static unsafe int CollectUntrustedUpdateResult(ProductStatisticsCollector* collector, ksn.stat.UntrustedUpdateResultStat* statistics)
	{
		// When the int at offset 96 of statistics is 1, the record is not stored, 1 is returned
		// and the collector is left unchanged.
		if (1 == *(int*)((byte*)statistics + 96))
		{
			return 1;
		}
		// The byte at offset 4 tells whether a record is already held. It is set before the copy,
		// and ReleaseProductStatistics reads it to decide whether the record at offset 8 must be
		// destroyed.
		bool constructed = *((byte*)collector + 4) != 0;
		*(sbyte*)((byte*)collector + 4) = 1;
		ksn.stat.UntrustedUpdateResultStat* stored = (ksn.stat.UntrustedUpdateResultStat*)((byte*)collector + 8);
		// The common part is copied through AssignCommonStat first; the three fields after it (offsets 96,
		// 100 and the byte at 104) are copied by hand because the common copy takes only the
		// common part.
		if (constructed)
		{
			Module1.AssignCommonStat((ksn.stat.UnstrustedCommonStat*)stored, (ksn.stat.UnstrustedCommonStat*)statistics);
		}
		else
		{
			// The first store constructs the record in the collector's raw storage.
			Module1.CopyConstructCommonStat((ksn.stat.UnstrustedCommonStat*)stored, (ksn.stat.UnstrustedCommonStat*)statistics);
		}
		*(int*)((byte*)stored + 96) = *(int*)((byte*)statistics + 96);
		*(int*)((byte*)stored + 100) = *(int*)((byte*)statistics + 100);
		*((byte*)stored + 104) = *((byte*)statistics + 104);
		return 0;
	}

	internal static unsafe updater.IProductStatisticsCollector* AsStatisticsCollector(updater.IProductStatisticsCollector* collector)
	{
		return collector;
	}

	/// <summary>
	/// Reference counting is not done for these types: each AddRef and Release returns 0 and
	/// changes nothing.
	/// </summary>
	internal static unsafe uint AddRef(eka.my* instance)
	{
		return 0U;
	}

	internal static unsafe uint Release(eka.my* instance)
	{
		return 0U;
	}

	internal static unsafe uint AddRef(eka.aer* instance)
	{
		return 0U;
	}

	internal static unsafe uint Release(eka.aer* instance)
	{
		return 0U;
	}

	internal static unsafe uint AddRef(eka.aes* instance)
	{
		return 0U;
	}

	internal static unsafe uint Release(eka.aes* instance)
	{
		return 0U;
	}

	/// <summary>
	/// There is no bounds check against the three elements. _Pos 2 gives offset 8, the last valid
	/// one, and GetEnd points 12 bytes on, one past the last element.
	/// </summary>
	internal static unsafe uint* GetElementAt(std.array_uint3* array, uint _Pos)
	{
		return (uint*)((byte*)array + (int)(_Pos * 4u));
	}

	internal static unsafe std.array_uint3_iterator* GetEnd(std.array_uint3* array, std.array_uint3_iterator* iterator)
	{
		*(int*)iterator = (int)((byte*)array + 12);
		return iterator;
	}

	internal static unsafe std.array_uint3_iterator* GetBegin(std.array_uint3* array, std.array_uint3_iterator* iterator)
	{
		*(int*)iterator = (int)array;
		return iterator;
	}

	/// <summary>
	/// The int at root is turned back into a GCHandle and freed. root is then set to 0, so it no
	/// longer holds the freed handle's value.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(msclr.aev* root)
	{
		IntPtr handleValue = new IntPtr(*(int*)root);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(int*)root = 0;
	}

	internal static unsafe eka.hr* ConstructServiceHolder(eka.hr* holder, eka.IServiceLocator* sl)
	{
		return holder;
	}

	internal static unsafe eka.ServiceStrategy* InitNullPointer(eka.ServiceStrategy* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}

	/// <summary>
	/// A null pointer is ignored. Otherwise ScalarDeletingDestructor destroys the object and, with
	/// flag 1, frees it through Marshal.FreeHGlobal.
	/// </summary>
	internal static unsafe void DeleteObject(eka.aed* ptr)
	{
		if (ptr != null)
		{
			Module1.ScalarDeletingDestructor(ptr, 1u);
		}
	}

	internal static unsafe void Destruct(eka.ki* instance)
	{
	}

	internal static unsafe void Destruct(eka.aee* instance)
	{
	}

	internal static unsafe void Destruct(eka.aed* instance)
	{
	}

	/// <summary>
	/// The scalar deleting destructors: the object is destroyed, then its block goes back to
	/// Marshal.FreeHGlobal when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* ScalarDeletingDestructor(eka.aed* instance, uint flags)
	{
		// Destruct for this type has an empty body, so only the freeing depends on flags.
		Module1.Destruct(instance);
		if ((flags & 1u) != 0u)
		{
			Marshal.FreeHGlobal((IntPtr)instance);
		}
		return instance;
	}

	internal static unsafe void* ScalarDeletingDestructor(eka.NativeClientIdentity* instance, uint flags)
	{
		// The client identity provider holds only its build number, so nothing else is destroyed.
		if ((flags & 1u) != 0u)
		{
			Marshal.FreeHGlobal((IntPtr)instance);
		}
		return instance;
	}

	/// <summary>
	/// The release functions of the handles: a null pointer, as a second Dispose passes, is
	/// ignored.
	/// </summary>
	internal static unsafe void ReleaseClientIdentity(eka.NativeClientIdentity* ptr)
	{
		if (ptr != null)
		{
			Module1.ScalarDeletingDestructor(ptr, 1u);
		}
	}

	/// <summary>
	/// No destructor runs before the block is freed.
	/// </summary>
	internal static unsafe void ReleaseUpdateableCategories(eka.NativeUpdateableCategories* ptr)
	{
		if (ptr != null)
		{
			Marshal.FreeHGlobal((IntPtr)ptr);
		}
	}

	internal static unsafe void ReleaseProductStatistics(eka.NativeProductStatistics* ptr)
	{
		if (ptr != null)
		{
			// A collected record (flag at offset 4) owns the strings of the copy at offset 8.
			if (*((byte*)ptr + 4) != 0)
			{
				// The record sits inside ptr's block, which FreeHGlobal releases on the next line,
				// so it is only destroyed here, with 0 as the second argument.
				Module1.DeleteResultStat((ksn.stat.UntrustedUpdateResultStat*)((byte*)ptr + 8), 0u);
			}
			Marshal.FreeHGlobal((IntPtr)ptr);
		}
	}

	/// <summary>
	/// enabled is stored as 1 or 0 in the byte at offset 4.
	/// </summary>
	internal static unsafe void SetCategoriesStorageEnabled(Enterprise.Eka.Common.Storage.AntivirusUpdateableCategoriesInfoProvider* provider, [MarshalAs(UnmanagedType.U1)] bool enabled)
	{
		*((byte*)provider + 4) = (byte)(enabled ? 1 : 0);
	}
}
