/*
 * Manages native-layout objects through raw pointer offsets. It provides two growable vectors: one
 * of 16-byte supplicant records, each holding four CString fields, and one of CString entries.
 * Each vector is three 32-bit pointers (first, last, end) followed by an allocator at +12.
 * Alongside these are field readers for two info/status structures, GCHandle wrappers that keep a
 * RevInformation reachable from native memory, thin menu and window wrappers over Win32 calls, and
 * a date splitter. Push-back tests whether the value lies in the vector's own storage, reserves
 * room when last meets end, copy-constructs at last and advances last by one element. The adapter
 * menu is rebuilt by WlMenuBarFillAdapterMenu, which then calls WlMenuBarEnableAdapterMenu to gray
 * or enable items by count.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

using ATL;

using WLRemoting;

internal unsafe partial class Module1
{
	/// <summary>
	/// Appends a copy of *_Val at the last pointer (+4) and advances last by 16 bytes, one record.
	/// </summary>
	internal static void SupplicantVectorPushBack(std.SupplicantVector *vec, SUPPLICANT_INFO_t *_Val)
	{
		// Last is read before any reserve, so the inside test and the full check both use the
		// layout as it was on entry.
		uint last = (uint)(*(int*)((nint)vec + 4));
		int inside;
		// _Val counts as inside when first <= _Val < last. An element of the vector itself may be
		// pushed, so its position has to survive a reallocation.
		if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)vec) > (nuint)(nint)_Val))
		{
			inside = 1;
		}
		else
		{
			inside = 0;
		}
		if ((byte)inside != 0)
		{
			// The element index is kept rather than the pointer, because reserve may move the
			// storage and the source is then found again at first + index*16. Example: first at
			// 0x1000 and _Val at 0x1030 gives index 3.
			uint index = (uint)(int)((nint)_Val - *(int*)vec >> 4);
			// Last equal to end means no free slot, so room for one more element is reserved
			// before constructing.
			if ((int)last == *(int*)((nint)vec + 8))
			{
				SupplicantVectorReserve(vec, 1u);
			}
			// The source address is rebuilt from the possibly new first pointer; the destination
			// is the current last slot.
			StdConsValSupplicantInside((std.SupplicantAllocator*)((nint)vec + 12), (SUPPLICANT_INFO_t*)(*(int*)((nint)vec + 4)), (SUPPLICANT_INFO_t*)((int)(index * 16u) + *(int*)vec));
			*(int*)((nint)vec + 4) = *(int*)((nint)vec + 4) + 16;
		}
		else
		{
			if ((int)last == *(int*)((nint)vec + 8))
			{
				SupplicantVectorReserve(vec, 1u);
			}
			// A value outside the vector's storage is not moved by the reserve, so _Val is used as
			// given.
			StdConsValSupplicant((std.SupplicantAllocator*)((nint)vec + 12), (SUPPLICANT_INFO_t*)(*(int*)((nint)vec + 4)), _Val);
			*(int*)((nint)vec + 4) = *(int*)((nint)vec + 4) + 16;
		}
	}

	/// <summary>
	/// Iterators here are a single 32-bit element pointer; begin copies first.
	/// </summary>
	internal static std.SupplicantVectorIterator *SupplicantVectorBegin(std.SupplicantVector *vec, std.SupplicantVectorIterator *result)
	{
		*(int*)result = *(int*)vec;
		return result;
	}

	/// <summary>
	/// End copies last, which points one past the final element.
	/// </summary>
	internal static std.SupplicantVectorIterator *SupplicantVectorEnd(std.SupplicantVector *vec, std.SupplicantVectorIterator *result)
	{
		*(int*)result = *(int*)((nint)vec + 4);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SupplicantVectorInside(std.SupplicantVector *vec, SUPPLICANT_INFO_t *_Ptr)
	{
		int inside;
		// Same half-open [first, last) test as in push-back.
		if (!((nuint)(nint)_Ptr >= (uint)(*(int*)((nint)vec + 4))) && !((uint)(*(int*)vec) > (nuint)(nint)_Ptr))
		{
			inside = 1;
		}
		else
		{
			inside = 0;
		}
		return (byte)inside != 0;
	}

	internal static void SupplicantVectorOrphanRange(std.SupplicantVector *vec, SUPPLICANT_INFO_t *first, SUPPLICANT_INFO_t *last)
	{
	}

	internal static uint SupplicantVectorCapacity(std.SupplicantVector *vec)
	{
		// Capacity in elements is (end - first) / 16. Example: 64 bytes of storage gives 4.
		return (uint)(*(int*)((nint)vec + 8) - *(int*)vec >> 4);
	}

	internal static uint SupplicantVectorMaxSize(std.SupplicantVector *vec)
	{
		// The element limit; 268435455 * 16 still fits in 32 bits.
		return 268435455u;
	}

	/// <summary>
	/// Runs the element destructor on every 16-byte slot in [_First, _Last). An empty range does
	/// nothing, and no storage is freed.
	/// </summary>
	internal static void SupplicantVectorDestroyElements(std.SupplicantVector *vec, SUPPLICANT_INFO_t *_First, SUPPLICANT_INFO_t *_Last)
	{
		SUPPLICANT_INFO_t* current = _First;
		if ((nint)_First != (nint)_Last)
		{
			std.SupplicantVector* allocator = (std.SupplicantVector*)((nint)vec + 12);
			do
			{
				StdDestValSupplicant((std.SupplicantAllocator*)allocator, current);
				current = (SUPPLICANT_INFO_t*)((nint)current + 16);
			}
			while ((nint)current != (nint)_Last);
		}
	}

	/// <summary>
	/// Picks a new capacity for at least _Count elements: the current capacity plus half of it, or
	/// _Count if that is larger.
	/// </summary>
	internal static uint SupplicantVectorGrowTo(std.SupplicantVector *vec, uint _Count)
	{
		uint grown;
		uint capacity = (uint)(*(int*)((nint)vec + 8) - *(int*)vec >> 4);
		uint half = capacity >> 1;
		// Guards against capacity + half passing the element limit; grown is then 0, and the check
		// below replaces it with _Count.
		if (268435455u - half < capacity)
		{
			grown = 0u;
		}
		else
		{
			grown = half + capacity;
		}
		uint result = grown;
		// Example: capacity 10 gives 15, so a request for 16 returns 16 and one for 12 returns 15.
		// Capacity 0 gives 0, so _Count is returned.
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	/// <summary>
	/// Stores only the element pointer; _Pvector is not recorded.
	/// </summary>
	internal static std.SupplicantVectorIterator *SupplicantVectorIteratorConstruct(std.SupplicantVectorIterator *iter, SUPPLICANT_INFO_t *_Parg, std._Container_base0 *_Pvector)
	{
		*(int*)iter = (int)_Parg;
		return iter;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SupplicantVectorConstIteratorNotEqual(std.SupplicantVectorConstIterator *iter, std.SupplicantVectorConstIterator *_Right)
	{
		// Iterators are compared by their stored element pointers.
		uint equal = (*(int*)iter == *(int*)_Right) ? 1u : 0u;
		uint notEqual;
		if ((byte)equal == 0)
		{
			notEqual = 1u;
		}
		else
		{
			notEqual = 0u;
		}
		return (byte)notEqual != 0;
	}

	/// <summary>
	/// Frees the whole block with delete; count is not used.
	/// </summary>
	internal static void SupplicantAllocatorDeallocate(std.SupplicantAllocator *allocator, SUPPLICANT_INFO_t *_Ptr, uint count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Allocates raw space for _Count records through StdAllocateSupplicants without constructing
	/// them.
	/// </summary>
	internal static SUPPLICANT_INFO_t *SupplicantAllocatorAllocate(std.SupplicantAllocator *allocator, uint _Count)
	{
		return StdAllocateSupplicants(_Count, null);
	}

	internal static uint SupplicantAllocatorMaxSize(std.SupplicantAllocator *allocator)
	{
		return 268435455u;
	}

	internal static std.SupplicantVectorConstIterator *SupplicantVectorConstIteratorConstruct(std.SupplicantVectorConstIterator *iter, SUPPLICANT_INFO_t *_Parg, std._Container_base0 *_Pvector)
	{
		*(int*)iter = (int)_Parg;
		return iter;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SupplicantVectorConstIteratorEqual(std.SupplicantVectorConstIterator *iter, std.SupplicantVectorConstIterator *_Right)
	{
		uint equal;
		if (*(int*)iter == *(int*)_Right)
		{
			equal = 1u;
		}
		else
		{
			equal = 0u;
		}
		return (byte)equal != 0;
	}

	internal static void SupplicantVectorConstIteratorCompat(std.SupplicantVectorConstIterator *iter, std.SupplicantVectorConstIterator *other)
	{
	}

	internal static SUPPLICANT_INFO_t *StdAddressOfSupplicant(SUPPLICANT_INFO_t *_Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copy-constructs *_Src into the raw slot _Pdest, and a null _Pdest constructs nothing.
	/// Constructed is set on both paths, so the two-argument delete in the finally runs only when
	/// SupplicantInfoCopyConstruct throws.
	/// </summary>
	internal static void StdConsValSupplicantInside(std.SupplicantAllocator *_Alval, SUPPLICANT_INFO_t *_Pdest, SUPPLICANT_INFO_t *_Src)
	{
		SUPPLICANT_INFO_t* dest = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				SupplicantInfoCopyConstruct(_Pdest, _Src);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, _Pdest);
			}
		}
	}

	/// <summary>
	/// Same construction as StdConsValSupplicantInside, used when the source lies outside the
	/// vector.
	/// </summary>
	internal static void StdConsValSupplicant(std.SupplicantAllocator *_Alval, SUPPLICANT_INFO_t *_Pdest, SUPPLICANT_INFO_t *_Src)
	{
		SUPPLICANT_INFO_t* dest;
		void* place = _Pdest;
		dest = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				SupplicantInfoCopyConstruct(_Pdest, _Src);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, place);
			}
		}
	}

	/// <summary>
	/// Assigns each record of [_First, _Last) onto records already constructed at _Dest, and
	/// returns the slot after the last one written.
	/// </summary>
	internal static SUPPLICANT_INFO_t *StdCopySupplicants(SUPPLICANT_INFO_t *_First, SUPPLICANT_INFO_t *_Last, SUPPLICANT_INFO_t *_Dest)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return StdCopySupplicants(_First, _Last, _Dest, tag);
	}

	/// <summary>
	/// Moves [_First, _Last) into raw storage at _Ptr using the vector's allocator at +12, and
	/// returns the end of the written range.
	/// </summary>
	internal static SUPPLICANT_INFO_t *SupplicantVectorUmove(std.SupplicantVector *vec, SUPPLICANT_INFO_t *_First, SUPPLICANT_INFO_t *_Last, SUPPLICANT_INFO_t *_Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return StdUninitMoveSupplicants(_First, _Last, _Ptr, (std.SupplicantAllocator*)((nint)vec + 12), null, tag);
	}

	/// <summary>
	/// Destroys each 16-byte record in [_First, _Last) in order; no storage is freed.
	/// </summary>
	internal static void StdDestroyRangeSupplicants(SUPPLICANT_INFO_t *_First, SUPPLICANT_INFO_t *_Last, std.SupplicantAllocator *_Al)
	{
		SUPPLICANT_INFO_t* current = _First;
		if ((nint)_First != (nint)_Last)
		{
			do
			{
				StdDestValSupplicant(_Al, current);
				current = (SUPPLICANT_INFO_t*)((nint)current + 16);
			}
			while ((nint)current != (nint)_Last);
		}
	}

	/// <summary>
	/// Allocator form of the copy-construction; when the copy throws, the finally deletes the slot.
	/// </summary>
	internal static void SupplicantAllocatorConstructValue(std.SupplicantAllocator *allocator, SUPPLICANT_INFO_t *_Ptr, SUPPLICANT_INFO_t *_Val)
	{
		SUPPLICANT_INFO_t* dest;
		void* place = _Ptr;
		dest = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				SupplicantInfoCopyConstruct(_Ptr, _Val);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, place);
			}
		}
	}

	internal static SUPPLICANT_INFO_t *ryz(SUPPLICANT_INFO_t *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copy-constructs *_Val into _Ptr; a null _Ptr does nothing, and the finally deletes only
	/// after a throwing copy.
	/// </summary>
	internal static void rza(std.SupplicantAllocator *allocator, SUPPLICANT_INFO_t *_Ptr, SUPPLICANT_INFO_t *_Val)
	{
		SUPPLICANT_INFO_t* dest = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				SupplicantInfoCopyConstruct(_Ptr, _Val);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, _Ptr);
			}
		}
	}

	internal static SUPPLICANT_INFO_t *rzb(SUPPLICANT_INFO_t *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the tag that selects the element-wise overloads of copy and destroy.
	/// </summary>
	internal static std._Nonscalar_ptr_iterator_tag StdPtrCatSupplicant(SUPPLICANT_INFO_t *first, SUPPLICANT_INFO_t *last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Each record is copied field by field through StringAssign, not byte by byte.
	/// </summary>
	internal static SUPPLICANT_INFO_t *StdCopySupplicants(SUPPLICANT_INFO_t *_First, SUPPLICANT_INFO_t *_Last, SUPPLICANT_INFO_t *_Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		if ((nint)_First != (nint)_Last)
		{
			// Source is kept 8 bytes into the current record, so the four fields are read at -8,
			// -4, 0 and +4, and the loop stops once source - 8 reaches _Last.
			SUPPLICANT_INFO_t* source = (SUPPLICANT_INFO_t*)((nint)_First + 8);
			do
			{
				// Destination fields 0, 4, 8 and 12 take source fields 0, 4, 8 and 12 in turn.
				StringAssign((CString*)_Dest, (CString*)((nint)source - 8));
				StringAssign((CString*)((nint)_Dest + 4), (CString*)((nint)source - 4));
				StringAssign((CString*)((nint)_Dest + 8), (CString*)source);
				StringAssign((CString*)((nint)_Dest + 12), (CString*)((nint)source + 4));
				_Dest = (SUPPLICANT_INFO_t*)((nint)_Dest + 16);
				source = (SUPPLICANT_INFO_t*)((nint)source + 16);
			}
			while ((nint)source - 8 != (nint)_Last);
		}
		// Returns one past the last record written; for an empty range that is _Dest unchanged.
		return _Dest;
	}

	/// <summary>
	/// Same as SupplicantVectorUmove, but the allocator is passed in.
	/// </summary>
	internal static SUPPLICANT_INFO_t *StdUninitializedMoveSupplicants(SUPPLICANT_INFO_t *_First, SUPPLICANT_INFO_t *_Last, SUPPLICANT_INFO_t *_Dest, std.SupplicantAllocator *_Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return StdUninitMoveSupplicants(_First, _Last, _Dest, _Al, null, tag);
	}

	/// <summary>
	/// Tagged form of StdDestroyRangeSupplicants, which advances _First itself.
	/// </summary>
	internal static void StdDestroyRangeSupplicants(SUPPLICANT_INFO_t *_First, SUPPLICANT_INFO_t *_Last, std.SupplicantAllocator *_Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		if ((nint)_First != (nint)_Last)
		{
			do
			{
				StdDestValSupplicant(_Al, _First);
				_First = (SUPPLICANT_INFO_t*)((nint)_First + 16);
			}
			while ((nint)_First != (nint)_Last);
		}
	}

	/// <summary>
	/// Copy-constructs *_Val at _Ptr with no allocator; the delete in the finally runs only if the
	/// copy throws.
	/// </summary>
	internal static void StdConstructSupplicant(SUPPLICANT_INFO_t *_Ptr, SUPPLICANT_INFO_t *_Val)
	{
		SUPPLICANT_INFO_t* dest;
		void* place = _Ptr;
		dest = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				SupplicantInfoCopyConstruct(_Ptr, _Val);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, place);
			}
		}
	}

	/// <summary>
	/// Member-wise assignment of the four CString fields at offsets 0, 4, 8 and 12; returns dest so
	/// calls can chain.
	/// </summary>
	internal static SUPPLICANT_INFO_t *SupplicantInfoAssign(SUPPLICANT_INFO_t *dest, SUPPLICANT_INFO_t *source)
	{
		StringAssign((CString*)dest, (CString*)source);
		StringAssign((CString*)((nint)dest + 4), (CString*)((nint)source + 4));
		StringAssign((CString*)((nint)dest + 8), (CString*)((nint)source + 8));
		StringAssign((CString*)((nint)dest + 12), (CString*)((nint)source + 12));
		return dest;
	}

	internal static SUPPLICANT_INFO_t *rzg(SUPPLICANT_INFO_t *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns null whatever the argument.
	/// </summary>
	internal static SUPPLICANT_INFO_t *StdValTypeSupplicant(SUPPLICANT_INFO_t *item)
	{
		return null;
	}

	/// <summary>
	/// The allocator argument is not read; the record's destructor runs in place and its memory is
	/// kept.
	/// </summary>
	internal static void StdDestValSupplicant(std.SupplicantAllocator *_Alval, SUPPLICANT_INFO_t *_Pdest)
	{
		SupplicantInfoDestroy(_Pdest);
	}

	internal static void SupplicantAllocatorDestroyValue(std.SupplicantAllocator *allocator, SUPPLICANT_INFO_t *_Ptr)
	{
		SupplicantInfoDestroy(_Ptr);
	}

	internal static void rzl(std.SupplicantAllocator *_Alval, SUPPLICANT_INFO_t *_Pdest, SUPPLICANT_INFO_t *_Src)
	{
		SUPPLICANT_INFO_t* dest = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				SupplicantInfoCopyConstruct(_Pdest, _Src);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, _Pdest);
			}
		}
	}

	internal static void StdDestroySupplicant(SUPPLICANT_INFO_t *_Ptr)
	{
		SupplicantInfoDestroy(_Ptr);
	}

	/// <summary>
	/// Runs the destructor, then frees the memory only when bit 0 of flags is set. Item is returned
	/// either way, so with that bit clear the caller still owns the storage.
	/// </summary>
	internal static void *SupplicantInfoDelete(SUPPLICANT_INFO_t *item, uint flags)
	{
		SupplicantInfoDestroy(item);
		if ((flags & 1u) != 0u)
		{
			delete(item);
		}
		return item;
	}

	internal static void aetz(std.SupplicantAllocator *allocator, SUPPLICANT_INFO_t *_Ptr, SUPPLICANT_INFO_t *_Val)
	{
		SUPPLICANT_INFO_t* dest = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				SupplicantInfoCopyConstruct(_Ptr, _Val);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, _Ptr);
			}
		}
	}

	internal static SUPPLICANT_INFO_t *rzo(SUPPLICANT_INFO_t *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Passes the address of saw to _atexit_m.
	/// </summary>
	internal static void sav()
	{
		_atexit_m((delegate*<void>)(&saw));
	}

	/// <summary>
	/// Returns a pointer into InfoDataBase rather than a copy. The CString fields read here sit at
	/// +4, +8, +12, +80, +84, +88 and +92.
	/// </summary>
	internal static CString *saz(InfoDataBase *info)
	{
		return (CString*)((nint)info + 4);
	}

	internal static CString *sba(InfoDataBase *info)
	{
		return (CString*)((nint)info + 8);
	}

	internal static CString *sbb(InfoDataBase *info)
	{
		return (CString*)((nint)info + 12);
	}

	internal static CString* sbc(InfoDataBase *info)
	{
		return (CString*)((nint)info + 80);
	}

	/// <summary>
	/// Reads the int at +40 by value, unlike the CString readers, which hand back addresses inside
	/// the object.
	/// </summary>
	internal static int sbd(InfoDataBase *info)
	{
		return *(int*)((nint)info + 40);
	}

	internal static CString *sbe(InfoDataBase *info)
	{
		return (CString*)((nint)info + 84);
	}

	internal static CString *sbf(InfoDataBase *info)
	{
		return (CString*)((nint)info + 88);
	}

	internal static CString* sbg(InfoDataBase *info)
	{
		return (CString*)((nint)info + 92);
	}

	/// <summary>
	/// Returns 0 whatever info holds.
	/// </summary>
	internal static int sbh(InfoData *info)
	{
		return 0;
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its value in the first 32 bits of
	/// handle. This must run before Assign or Get, which rebuild the GCHandle from that slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static RevInformationGcroot* RevInformationRootConstruct(RevInformationGcroot *handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)handle = (int)intPtr.ToPointer();
		return handle;
	}

	/// <summary>
	/// Frees the GCHandle and zeroes the slot; the slot must not be passed to Assign or Get
	/// afterwards.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RevInformationRootDestroy(RevInformationGcroot *handle)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)handle);
		gCHandle.Free();
		*(int*)handle = 0;
	}

	/// <summary>
	/// Sets the handle's target, keeping t reachable by the GC while the handle lives; the handle
	/// itself stays the same.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static RevInformationGcroot* RevInformationRootAssign(RevInformationGcroot *handle, RevInformation t)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)handle);
		gCHandle.Target = t;
		return handle;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored value and casts its target; a target of another type
	/// makes the cast throw InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static RevInformation RevInformationRootGet(RevInformationGcroot *handle)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)handle);
		return (RevInformation)gCHandle.Target;
	}

	/// <summary>
	/// Passes the address of scz to _atexit_m.
	/// </summary>
	internal static void scy()
	{
		_atexit_m((delegate*<void>)(&scz));
	}

	/// <summary>
	/// Reads the resource instance handle stored at +12 of the module state that AfxGetModuleState
	/// returns.
	/// </summary>
	internal static HINSTANCE__ *AfxGetResourceHandle()
	{
		return (HINSTANCE__*)(*(int*)((nint)AfxGetModuleState() + 12));
	}

	/// <summary>
	/// Splits strDate with wcstok into strMonth, strDay and strYear, in that order. Tokens after
	/// the third are read and ignored, and outputs with no token left keep their old text.
	/// </summary>
	internal static void DateParse(CString *strDate, char *delimiter, CString *strMonth, CString *strDay, CString *strYear)
	{
		int index = 0;
		// wcstok writes terminators into the buffer it scans, here the one SimpleStringGetString
		// returns for strDate. It also keeps its position between calls, which the later calls
		// with a null first argument rely on.
		char* token = wcstok(SimpleStringGetString((ATL.CSimpleString*)strDate), delimiter);
		// Example: "a-b-c" with delimiter "-" gives month "a", day "b" and year "c". "a--b" gives
		// only "a" and "b", since runs of delimiters are skipped.
		if (token != null)
		{
			do
			{
				if (index == 0)
				{
					StringAssign(strMonth, token);
				}
				else if (index == 1)
				{
					StringAssign(strDay, token);
				}
				else if (index == 2)
				{
					StringAssign(strYear, token);
				}
				// A null first argument resumes where the previous wcstok call stopped.
				token = wcstok(null, delimiter);
				index = index + 1;
			}
			while (token != null);
		}
	}

	internal static void seg()
	{
		_atexit_m((delegate*<void>)(&seh));
	}

	/// <summary>
	/// NetworkStatusDataBase readers return CStrings by address (+4, +8, +12, +16, +36, +52, +72)
	/// and numbers by value (+20 to +32, +56 to +68, +76, +88 to +108). This one reads the int at
	/// +108.
	/// </summary>
	internal static int sek(NetworkStatusDataBase *status)
	{
		return *(int*)((nint)status + 108);
	}

	internal static CString *sel(NetworkStatusDataBase *status)
	{
		return (CString*)((nint)status + 8);
	}

	internal static CString *sem(NetworkStatusDataBase *status)
	{
		return (CString*)((nint)status + 4);
	}

	internal static CString *sen(NetworkStatusDataBase *status)
	{
		return (CString*)((nint)status + 12);
	}

	internal static CString *seo(NetworkStatusDataBase *status)
	{
		return (CString*)((nint)status + 16);
	}

	internal static int sep(NetworkStatusDataBase *status)
	{
		return *(int*)((nint)status + 20);
	}

	internal static uint seq(NetworkStatusDataBase *status)
	{
		return (uint)(*(int*)((nint)status + 24));
	}

	internal static uint ser(NetworkStatusDataBase *status)
	{
		return (uint)(*(int*)((nint)status + 28));
	}

	internal static uint ses(NetworkStatusDataBase *status)
	{
		return (uint)(*(int*)((nint)status + 32));
	}

	internal static CString *seu(NetworkStatusDataBase *status)
	{
		return (CString*)((nint)status + 36);
	}

	/// <summary>
	/// Returns the address of the tagIPADDRESS_INFO embedded at +40, not a copy; the next field
	/// starts at +52, so it spans 12 bytes.
	/// </summary>
	internal static tagIPADDRESS_INFO *sev(NetworkStatusDataBase *status)
	{
		return (tagIPADDRESS_INFO*)((nint)status + 40);
	}

	internal static CString *sew(NetworkStatusDataBase *status)
	{
		return (CString*)((nint)status + 52);
	}

	internal static uint sex(NetworkStatusDataBase *status)
	{
		return (uint)(*(int*)((nint)status + 56));
	}

	internal static uint sey(NetworkStatusDataBase *status)
	{
		return (uint)(*(int*)((nint)status + 60));
	}

	internal static uint sez(NetworkStatusDataBase *status)
	{
		return (uint)(*(int*)((nint)status + 64));
	}

	internal static uint sfa(NetworkStatusDataBase *status)
	{
		return (uint)(*(int*)((nint)status + 68));
	}

	internal static int sfb(NetworkStatusDataBase *status)
	{
		return *(int*)((nint)status + 92);
	}

	internal static int sfc(NetworkStatusDataBase *status)
	{
		return *(int*)((nint)status + 96);
	}

	internal static int sfd(NetworkStatusDataBase *status)
	{
		return *(int*)((nint)status + 100);
	}

	internal static int sfe(NetworkStatusDataBase *status)
	{
		return *(int*)((nint)status + 104);
	}

	internal static CString *sff(NetworkStatusDataBase *status)
	{
		return (CString*)((nint)status + 72);
	}

	internal static int sfg(NetworkStatusDataBase *status)
	{
		return *(int*)((nint)status + 76);
	}

	internal static int sfh(NetworkStatusDataBase *status)
	{
		return *(int*)((nint)status + 88);
	}

	/// <summary>
	/// Reads one byte at +84, not a 32-bit value.
	/// </summary>
	internal static byte sfj(NetworkStatusDataBase *status)
	{
		return *(byte*)((nint)status + 84);
	}

	internal static CObject *ObjectConstruct(CObject *obj)
	{
		return obj;
	}

	internal static void ObjectDestroy(CObject *obj)
	{
	}

	/// <summary>
	/// Passes the address of sgy to _atexit_m.
	/// </summary>
	internal static void sgx()
	{
		_atexit_m((delegate*<void>)(&sgy));
	}

	/// <summary>
	/// Reads the menu handle from +4 of the CMenu, and a null CMenu gives a null handle. The other
	/// Menu wrappers below read the same field with no null check.
	/// </summary>
	internal static HMENU__ *MenuGetSafeHmenu(CMenu *menu)
	{
		int handle;
		if (menu == null)
		{
			handle = 0;
		}
		else
		{
			handle = *(int*)((nint)menu + 4);
		}
		return (HMENU__*)handle;
	}

	/// <summary>
	/// Deletes by position or by command according to nFlags, as DeleteMenu does.
	/// </summary>
	internal static int MenuDeleteMenu(CMenu *menu, uint nPosition, uint nFlags)
	{
		return DeleteMenu((HMENU__*)(*(int*)((nint)menu + 4)), nPosition, nFlags);
	}

	internal static int MenuAppendMenu(CMenu *menu, uint nFlags, uint nIDNewItem, char *lpszNewItem)
	{
		return AppendMenuW((HMENU__*)(*(int*)((nint)menu + 4)), nFlags, nIDNewItem, lpszNewItem);
	}

	internal static uint MenuCheckMenuItem(CMenu *menu, uint nIDCheckItem, uint nCheck)
	{
		return CheckMenuItem((HMENU__*)(*(int*)((nint)menu + 4)), nIDCheckItem, nCheck);
	}

	internal static uint MenuEnableMenuItem(CMenu *menu, uint nIDEnableItem, uint nEnable)
	{
		return (uint)EnableMenuItem((HMENU__*)(*(int*)((nint)menu + 4)), nIDEnableItem, nEnable);
	}

	internal static int MenuGetMenuItemCount(CMenu* menu)
	{
		return GetMenuItemCount((HMENU__*)(*(int*)((nint)menu + 4)));
	}

	internal static uint MenuGetMenuState(CMenu *menu, uint nID, uint nFlags)
	{
		return GetMenuState((HMENU__*)(*(int*)((nint)menu + 4)), nID, nFlags);
	}

	/// <summary>
	/// Wraps the submenu handle through MenuFromHandle so a CMenu is returned.
	/// </summary>
	internal static CMenu *MenuGetSubMenu(CMenu *menu, int nPos)
	{
		return MenuFromHandle(GetSubMenu((HMENU__*)(*(int*)((nint)menu + 4)), nPos));
	}

	internal static int MenuInsertMenu(CMenu *menu, uint nPosition, uint nFlags, uint nIDNewItem, char *lpszNewItem)
	{
		return InsertMenuW((HMENU__*)(*(int*)((nint)menu + 4)), nPosition, nFlags, nIDNewItem, lpszNewItem);
	}

	internal static int MenuRemoveMenu(CMenu *menu, uint nPosition, uint nFlags)
	{
		return RemoveMenu((HMENU__*)(*(int*)((nint)menu + 4)), nPosition, nFlags);
	}

	/// <summary>
	/// Each CBitmap's handle is read from +4, and a null CBitmap passes a null handle for that
	/// check state.
	/// </summary>
	internal static int MenuSetMenuItemBitmaps(CMenu *menu, uint nPosition, uint nFlags, CBitmap *pBmpUnchecked, CBitmap *pBmpChecked)
	{
		void* uncheckedBitmap;
		void* checkedBitmap;
		if (pBmpChecked == null)
		{
			checkedBitmap = null;
		}
		else
		{
			checkedBitmap = (void*)(*(int*)((nint)pBmpChecked + 4));
		}
		if (pBmpUnchecked == null)
		{
			uncheckedBitmap = null;
		}
		else
		{
			uncheckedBitmap = (void*)(*(int*)((nint)pBmpUnchecked + 4));
		}
		return SetMenuItemBitmaps((HMENU__*)(*(int*)((nint)menu + 4)), nPosition, nFlags, (HBITMAP__*)uncheckedBitmap, (HBITMAP__*)checkedBitmap);
	}

	/// <summary>
	/// The id is cut to 16 bits. AfxFindResourceHandle picks the module holding a resource of type
	/// 4 (RT_MENU) with that id, and the loaded menu is attached to this CMenu.
	/// </summary>
	internal static int MenuLoadMenu(CMenu *menu, uint nIDResource)
	{
		ushort resourceId = (ushort)nIDResource;
		return MenuAttach(menu, LoadMenuW(AfxFindResourceHandle(resourceId, 4u), resourceId));
	}

	internal static int MenuCheckMenuRadioItem(CMenu *menu, uint nIDFirst, uint nIDLast, uint nIDItem, uint nFlags)
	{
		return CheckMenuRadioItem((HMENU__*)(*(int*)((nint)menu + 4)), nIDFirst, nIDLast, nIDItem, nFlags);
	}

	/// <summary>
	/// The window handle is at +32 of CWnd, and a null CWnd yields a null handle.
	/// </summary>
	internal static HWND__ *WndGetSafeHwnd(CWnd *wnd)
	{
		int handle;
		if (wnd == null)
		{
			handle = 0;
		}
		else
		{
			handle = *(int*)((nint)wnd + 32);
		}
		return (HWND__*)handle;
	}

	internal static void WndDrawMenuBar(CWnd *wnd)
	{
		DrawMenuBar((HWND__*)(*(int*)((nint)wnd + 32)));
	}

	/// <summary>
	/// Turns the RECT's left, top, right and bottom into a position and size. Example: {10, 20,
	/// 110, 70} moves the window to (10, 20) with width 100 and height 50.
	/// </summary>
	internal static void WndMoveWindow(CWnd *wnd, tagRECT *lpRect, int bRepaint)
	{
		int top = *(int*)((nint)lpRect + 4);
		int left = *(int*)lpRect;
		WndMoveWindow(wnd, left, top, *(int*)((nint)lpRect + 8) - left, *(int*)((nint)lpRect + 12) - top, bRepaint);
	}

	/// <summary>
	/// Items are addressed by position (1024 is MF_BYPOSITION); menuBar is not read. Item 0 of the
	/// adapter submenu is enabled only with two or more entries, and item 1 of pMenu only when the
	/// submenu has any entry. Example: one adapter grays submenu item 0 but enables pMenu item 1,
	/// while none grays pMenu item 1 and leaves the submenu alone.
	/// </summary>
	internal static void WlMenuBarEnableAdapterMenu(WlMenuBar *menuBar, CMenu *pMenu, CMenu *pAdapterMenu)
	{
		int menuState;
		int itemCount = GetMenuItemCount((HMENU__*)(*(int*)((nint)pAdapterMenu + 4)));
		if (itemCount > 0)
		{
			int adapterState;
			if (itemCount > 1)
			{
				adapterState = 0;
			}
			else
			{
				// 3 combines MF_GRAYED and MF_DISABLED.
				adapterState = 3;
			}
			EnableMenuItem((HMENU__*)(*(int*)((nint)pAdapterMenu + 4)), 0u, (uint)(adapterState | 1024));
			menuState = 0;
		}
		else
		{
			menuState = 3;
		}
		EnableMenuItem((HMENU__*)(*(int*)((nint)pMenu + 4)), 1u, (uint)(menuState | 1024));
	}

	/// <summary>
	/// An empty vector has first, last and end all zero.
	/// </summary>
	internal static std.StringVector *StringVectorConstruct(std.StringVector *vec)
	{
		*(int*)vec = 0;
		*(int*)((nint)vec + 4) = 0;
		*(int*)((nint)vec + 8) = 0;
		return vec;
	}

	/// <summary>
	/// Tidy destroys the elements and frees the storage.
	/// </summary>
	internal static void StringVectorDestroy(std.StringVector *vec)
	{
		StringVectorTidy(vec);
	}

	internal static std.StringVectorIterator *StringVectorBegin(std.StringVector *vec, std.StringVectorIterator *result)
	{
		*(int*)result = *(int*)vec;
		return result;
	}

	internal static std.StringVectorIterator *StringVectorEnd(std.StringVector *vec, std.StringVectorIterator *result)
	{
		*(int*)result = *(int*)((nint)vec + 4);
		return result;
	}

	/// <summary>
	/// Element count is (last - first) / 4, since each CString is one 32-bit pointer.
	/// </summary>
	internal static uint StringVectorSize(std.StringVector *vec)
	{
		return (uint)(*(int*)((nint)vec + 4) - *(int*)vec >> 2);
	}

	/// <summary>
	/// No range check is made, so _Pos must be below the size.
	/// </summary>
	internal static CString *StringVectorAt(std.StringVector *vec, uint _Pos)
	{
		return (CString*)((int)(_Pos * 4u) + *(int*)vec);
	}

	/// <summary>
	/// Same flow as SupplicantVectorPushBack, with 4-byte elements and StringVectorReserve.
	/// </summary>
	internal static void StringVectorPushBack(std.StringVector *vec, CString *_Val)
	{
		uint last = (uint)(*(int*)((nint)vec + 4));
		int inside;
		if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)vec) > (nuint)(nint)_Val))
		{
			inside = 1;
		}
		else
		{
			inside = 0;
		}
		if ((byte)inside != 0)
		{
			// The index is taken before reserving, so the source can be found again in a new
			// block.
			uint index = (uint)(int)((nint)_Val - *(int*)vec >> 2);
			if ((int)last == *(int*)((nint)vec + 8))
			{
				StringVectorReserve(vec, 1u);
			}
			// The CString at last is copy-constructed from the re-found source.
			StdConsValStringInside((std.StringAllocator*)((nint)vec + 12), (CString*)(*(int*)((nint)vec + 4)), (CString*)((int)(index * 4u) + *(int*)vec));
			*(int*)((nint)vec + 4) = *(int*)((nint)vec + 4) + 4;
		}
		else
		{
			if ((int)last == *(int*)((nint)vec + 8))
			{
				StringVectorReserve(vec, 1u);
			}
			StdConsValString((std.StringAllocator*)((nint)vec + 12), (CString*)(*(int*)((nint)vec + 4)), _Val);
			*(int*)((nint)vec + 4) = *(int*)((nint)vec + 4) + 4;
		}
	}

	internal static CString *StringVectorIteratorDeref(std.StringVectorIterator *iter)
	{
		return (CString*)(*(int*)iter);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StringVectorConstIteratorNotEqual(std.StringVectorConstIterator *iter, std.StringVectorConstIterator *_Right)
	{
		uint equal = (*(int*)iter == *(int*)_Right) ? 1u : 0u;
		uint notEqual;
		if ((byte)equal == 0)
		{
			notEqual = 1u;
		}
		else
		{
			notEqual = 0u;
		}
		return (byte)notEqual != 0;
	}

	/// <summary>
	/// Destroys each CString in [_First, _Last); the storage is kept.
	/// </summary>
	internal static void StringVectorDestroyElements(std.StringVector *vec, CString *_First, CString *_Last)
	{
		CString* current = _First;
		if ((nint)_First != (nint)_Last)
		{
			std.StringVector* allocator = (std.StringVector*)((nint)vec + 12);
			do
			{
				StdDestValString((std.StringAllocator*)allocator, current);
				current = (CString*)((nint)current + 4);
			}
			while ((nint)current != (nint)_Last);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StringVectorInside(std.StringVector *vec, CString *_Ptr)
	{
		int inside;
		if (!((nuint)(nint)_Ptr >= (uint)(*(int*)((nint)vec + 4))) && !((uint)(*(int*)vec) > (nuint)(nint)_Ptr))
		{
			inside = 1;
		}
		else
		{
			inside = 0;
		}
		return (byte)inside != 0;
	}

	/// <summary>
	/// Releases everything: each element's destructor runs, the block is deleted, and all three
	/// pointers are zeroed, leaving an empty, reusable vector. A vector whose first is null skips
	/// straight to the zeroing.
	/// </summary>
	internal static void StringVectorTidy(std.StringVector *vec)
	{
		if (*(int*)vec != 0)
		{
			ContainerBase0OrphanAll((std._Container_base0*)vec);
			CString* current;
			CString* last = (CString*)(*(int*)((nint)vec + 4));
			current = (CString*)(*(int*)vec);
			if ((nint)current != (nint)last)
			{
				std.StringVector* allocator = (std.StringVector*)((nint)vec + 12);
				do
				{
					StdDestValString((std.StringAllocator*)allocator, current);
					current = (CString*)((nint)current + 4);
				}
				while ((nint)current != (nint)last);
			}
			// The block is freed only after its elements are destroyed, since the destructors read
			// from it.
			delete((void*)(*(int*)vec));
		}
		*(int*)vec = 0;
		*(int*)((nint)vec + 4) = 0;
		*(int*)((nint)vec + 8) = 0;
	}

	internal static void StringVectorOrphanRange(std.StringVector *vec, CString *first, CString *last)
	{
	}

	/// <summary>
	/// Zeroes the three pointers; the allocator argument is not read.
	/// </summary>
	internal static std.StringVectorVal *StringVectorValConstruct(std.StringVectorVal *value, std.StringAllocator *_Al)
	{
		*(int*)value = 0;
		*(int*)((nint)value + 4) = 0;
		*(int*)((nint)value + 8) = 0;
		return value;
	}

	internal static void StringVectorValDestroy(std.StringVectorVal *value)
	{
	}

	internal static std.StringAllocator *StringAllocatorConstructor(std.StringAllocator *allocator)
	{
		return allocator;
	}

	[SpecialName]
	internal static std.StringAllocator *StringAllocatorConstructor(std.StringAllocator *allocator, std.StringAllocator *other)
	{
		return allocator;
	}

	internal static std.StringVectorIterator *StringVectorIteratorConstruct(std.StringVectorIterator *iter, CString *_Parg, std._Container_base0 *_Pvector)
	{
		*(int*)iter = (int)_Parg;
		return iter;
	}

	/// <summary>
	/// Advances by one 4-byte element with no check against last.
	/// </summary>
	internal static std.StringVectorIterator *StringVectorIteratorIncrement(std.StringVectorIterator *iter)
	{
		*(int*)iter = *(int*)iter + 4;
		return iter;
	}

	internal static CString *StringVectorConstIteratorDeref(std.StringVectorConstIterator *iter)
	{
		return (CString*)(*(int*)iter);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StringVectorConstIteratorEqual(std.StringVectorConstIterator *iter, std.StringVectorConstIterator *_Right)
	{
		uint equal;
		if (*(int*)iter == *(int*)_Right)
		{
			equal = 1u;
		}
		else
		{
			equal = 0u;
		}
		return (byte)equal != 0;
	}

	internal static uint StringVectorCapacity(std.StringVector *vec)
	{
		return (uint)(*(int*)((nint)vec + 8) - *(int*)vec >> 2);
	}

	/// <summary>
	/// The element limit; 1073741823 * 4 still fits in 32 bits.
	/// </summary>
	internal static uint StringVectorMaxSize(std.StringVector *vec)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Same growth rule as SupplicantVectorGrowTo, with 4-byte elements. Example: capacity 4 gives
	/// 6, and a request for 7 returns 7.
	/// </summary>
	internal static uint StringVectorGrowTo(std.StringVector *vec, uint _Count)
	{
		uint grown;
		uint capacity = (uint)(*(int*)((nint)vec + 8) - *(int*)vec >> 2);
		uint half = capacity >> 1;
		if (1073741823u - half < capacity)
		{
			grown = 0u;
		}
		else
		{
			grown = half + capacity;
		}
		uint result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	internal static void StringAllocatorDeallocate(std.StringAllocator *allocator, CString *_Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal static std.StringVectorConstIterator *StringVectorConstIteratorConstruct(std.StringVectorConstIterator *iter, CString *_Parg, std._Container_base0 *_Pvector)
	{
		*(int*)iter = (int)_Parg;
		return iter;
	}

	internal static std.StringVectorConstIterator *StringVectorConstIteratorIncrement(std.StringVectorConstIterator *iter)
	{
		*(int*)iter = *(int*)iter + 4;
		return iter;
	}

	internal static void StringVectorConstIteratorCompat(std.StringVectorConstIterator *iter, std.StringVectorConstIterator *other)
	{
	}

	internal static CString *StringAllocatorAllocate(std.StringAllocator *allocator, uint _Count)
	{
		return StdAllocateStrings(_Count, null);
	}

	internal static uint StringAllocatorMaxSize(std.StringAllocator *allocator)
	{
		return 1073741823u;
	}

	internal static CString *StdAddressOfString(CString *_Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copy-constructs the CString *_Src into the raw slot _Pdest, and a null slot does nothing.
	/// The delete in the finally runs only if StringConstruct throws.
	/// </summary>
	internal static void StdConsValStringInside(std.StringAllocator *_Alval, CString *_Pdest, CString *_Src)
	{
		CString* dest = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				StringConstruct(_Pdest, _Src);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(dest, _Pdest);
			}
		}
	}

	/// <summary>
	/// Makes room for _Count more elements beyond the current size. It throws through
	/// AfxThrowInvalidArgException when size + _Count would pass the limit, and does nothing when
	/// spare capacity already suffices.
	/// </summary>
	internal static void StringVectorReserve(std.StringVector *vec, uint _Count)
	{
		uint size = (uint)(*(int*)((nint)vec + 4) - *(int*)vec >> 2);
		if (StringVectorMaxSize(vec) - size < _Count)
		{
			AfxThrowInvalidArgException();
		}
		else if (StringVectorCapacity(vec) - size < _Count)
		{
			// Example: size 4, capacity 4 and _Count 1 make GrowTo(5) return 6, so a 24-byte block
			// is allocated.
			uint capacity = StringVectorGrowTo(vec, size + _Count);
			CString* data = StdAllocateStrings(capacity, null);
			int* source = (int*)(*(int*)vec);
			// Each CString's 32-bit value is copied bitwise, not copy-constructed, so the string
			// data passes to the new block. The old slots are therefore freed with delete and
			// never destroyed.
			for (uint index = 0u; index < size; index++)
			{
				*(int*)((nint)data + (nint)(index * 4u)) = source[index];
			}
			// After the old block goes, first, last and end are rebased onto the new block: last
			// at size elements, end at capacity elements.
			if (source != null)
			{
				delete(source);
			}
			*(int*)vec = (int)data;
			*(int*)((nint)vec + 4) = (int)data + (int)(size * 4u);
			*(int*)((nint)vec + 8) = (int)data + (int)(capacity * 4u);
		}
	}

	/// <summary>
	/// Throws through AfxThrowMemoryException when _Count exceeds the limit; otherwise allocates
	/// _Count * 4 raw bytes with nothing constructed. A count of 0 passes the check.
	/// </summary>
	internal static CString *StdAllocateStrings(uint _Count, CString *type)
	{
		if (_Count != 0u && 1073741823u < _Count)
		{
			AfxThrowMemoryException();
		}
		return (CString*)@new(_Count * 4u);
	}

	/// <summary>
	/// Forwards to MoveWindow with the handle read from +32.
	/// </summary>
	internal static void WndMoveWindow(CWnd *wnd, int x, int y, int nWidth, int nHeight, int bRepaint)
	{
		MoveWindow((HWND__*)(*(int*)((nint)wnd + 32)), x, y, nWidth, nHeight, bRepaint);
	}

	// WlMenuBar (sheet+216): +0 the sheet's menu (CMenu), +8 the adapter submenu (CMenu; WlMenuBarGetAdapterMenuHandle gives its handle).
	// Fills the adapter submenu with the adapters' names, one command per adapter, then enables the menus (WlMenuBarEnableAdapterMenu).
	// The command ids of the adapter items are not shown by the code: they count up from 0x8000.
	internal static int WlMenuBarFillAdapterMenu(WlMenuBar *menuBar, CStringList *pAdapterList)
	{
		CMenu* menu = (CMenu*)menuBar;
		CMenu* adapterMenu = (CMenu*)((nint)menuBar + 8);
		// Creates the popup submenu on first use, while its handle at +4 is still zero.
		if (*(int*)((nint)adapterMenu + 4) == 0)
		{
			MenuCreatePopupMenu(adapterMenu);
		}
		// Deletes position 0 until the submenu is empty, clearing every entry left from an earlier
		// fill.
		while (MenuGetMenuItemCount(adapterMenu) > 0)
		{
			MenuDeleteMenu(adapterMenu, 0u, 1024u);
		}
		int count = 0;
		// A null list leaves the submenu empty and returns 0.
		if (pAdapterList != null)
		{
			__POSITION* position = CStringListGetHeadPosition(pAdapterList);
			while (position != null)
			{
				CString* name = CStringListGetNext(pAdapterList, &position);
				// Flags 0 append a plain, enabled string item; list order decides both position
				// and id.
				MenuAppendMenu(adapterMenu, 0u, (uint)(32768 + count), SimpleStringGetString((ATL.CSimpleString*)name));
				count = count + 1;
			}
		}
		// Enabling is skipped while the sheet's menu has no handle, since
		// WlMenuBarEnableAdapterMenu changes item 1 of that menu.
		if (*(int*)((nint)menu + 4) != 0)
		{
			WlMenuBarEnableAdapterMenu(menuBar, menu, adapterMenu);
		}
		// Returns how many adapter items were appended.
		return count;
	}
}
