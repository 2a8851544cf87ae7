/*
 * Serves a site-monitor controller, held as raw memory and read at fixed byte offsets. The
 * controller stops, picks one of two pruner-owned site-net arrays, marks each site net active when
 * it matches an entry in the controller's available-network array, and collects change flags.
 * Alongside sit MFC-style array helpers that resize, append and stream arrays of fixed-size
 * records through a CArchive. Vector helpers cover 8-byte DScanSsid entries and 4-byte window
 * pointers, each vector being three pointers plus an allocator. Active flags must be refreshed
 * before a pruner's array is copied out, or the copies carry stale state.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Sets the int at +244 to 1, stops the controller's timer if one is running, records change
    /// flag 32 with parameter 0, then calls vkj. It always returns 0.
    /// </summary>
    internal static unsafe int SiteMonCtlrBaseOnStop(SiteMonCtlrBase* _this, uint wParam, int lParam)
    {
        *(int*)((byte*)_this + 244) = 1;
        uint timerId = (uint)*(int*)((byte*)_this + 256);
        // A stored timer ID of zero means no timer is active, so KillTimer is skipped.
        if (timerId != 0u)
        {
            // The int at +32 is passed as the window handle. The ID is cleared afterwards so a
            // second stop call skips KillTimer.
            KillTimer(*(int*)((byte*)_this + 32), timerId);
            *(int*)((byte*)_this + 256) = 0;
        }
        // The flag is ORed into the pending mask, so earlier flags survive. Parameter 0 replaces
        // any earlier changes parameter.
        SiteMonCtlrBaseAddChanges(_this, 32u, 0);
        vkj(_this);
        return 0;
    }

    /// <summary>
    /// The first pruner is embedded at +168 and the second at +192. Each one's SiteNetArray begins
    /// 4 bytes into the pruner, which the callers below depend on.
    /// </summary>
    internal static unsafe SiteNetListPruner* vjz(SiteMonCtlrBase* _this)
    {
        return (SiteNetListPruner*)((byte*)_this + 168);
    }

    internal static unsafe SiteNetListPruner* vka(SiteMonCtlrBase* _this)
    {
        return (SiteNetListPruner*)((byte*)_this + 192);
    }

    internal static unsafe void SiteMonCtlrBaseGetSiteNets(SiteMonCtlrBase* _this, SiteNetArray* siteNetArray)
    {
        // Only a value of exactly 1 at +144 selects the first pruner. Any other value, including
        // 0, selects the second.
        if (*(int*)((byte*)_this + 144) == 1)
        {
            // This path appends as is, without refreshing the active flags; the overloads below
            // refresh them first.
            SiteNetArrayAppend(siteNetArray, (SiteNetArray*)((byte*)vjz(_this) + 4));
        }
        else
        {
            SiteNetArrayAppend(siteNetArray, (SiteNetArray*)((byte*)vka(_this) + 4));
        }
    }

    /// <summary>
    /// Refreshes the first pruner's active flags in place, then appends its array (+172 is the
    /// pruner at +168 plus 4). Marking comes first so the copied entries carry current flags.
    /// </summary>
    internal static unsafe void vjz(SiteMonCtlrBase* _this, SiteNetArray* siteNetArray)
    {
        SiteNetArray* prunerArray;
        prunerArray = (SiteNetArray*)((byte*)_this + 172);
        SiteMonCtlrBaseMarkListedNets(_this, prunerArray);
        SiteNetArrayAppend(siteNetArray, prunerArray);
    }

    /// <summary>
    /// Same as the overload above, but for the second pruner's array at +196 (pruner at +192 plus
    /// 4).
    /// </summary>
    internal static unsafe void vka(SiteMonCtlrBase* _this, SiteNetArray* siteNetArray)
    {
        SiteNetArray* prunerArray;
        prunerArray = (SiteNetArray*)((byte*)_this + 196);
        SiteMonCtlrBaseMarkListedNets(_this, prunerArray);
        SiteNetArrayAppend(siteNetArray, prunerArray);
    }

    /// <summary>
    /// Compares every 104-byte site net against every 12-byte available net and writes 1 or 0 into
    /// the site net's int at +52. Example: site nets A and B with one available entry matching A in
    /// both string and +4 value give A=1 and B=0. An empty available list sets every flag to 0.
    /// </summary>
    internal static unsafe void SiteMonCtlrBaseMarkListedNets(SiteMonCtlrBase* _this, SiteNetArray* siteNetArray)
    {
        for (int netIndex = 0; netIndex < *(int*)((byte*)siteNetArray + 8); netIndex++)
        {
            SiteNet* siteNet = (SiteNet*)(*(int*)((byte*)siteNetArray + 4) + netIndex * 104);
            int isActive = 0;
            // The available array sits at +124 in the controller, with its data pointer at +128
            // and its count at +132.
            for (int availIndex = 0; availIndex < *(int*)((byte*)_this + 124 + 8); availIndex++)
            {
                CWlNet* availWlNet = (CWlNet*)(*(int*)((byte*)_this + 124 + 4) + availIndex * 12);
                // A match needs equal strings (CStringCompare result 0) and equal ints at +4. The
                // loop does not stop at the first match; a later match only sets 1 again.
                if (CStringCompare((CString*)((byte*)availWlNet + 8), SimpleStringGetString((ATL.CSimpleString*)((byte*)siteNet + 8))) == 0
                    && *(int*)((byte*)availWlNet + 4) == *(int*)((byte*)siteNet + 4))
                {
                    isActive = 1;
                }
            }
            *(int*)((byte*)siteNet + 52) = isActive;
        }
    }

    /// <summary>
    /// Flags accumulate by OR at +236, while the parameter at +240 keeps only its latest value.
    /// Example: adding 32 and then 4 leaves 36 in the mask.
    /// </summary>
    internal static unsafe void SiteMonCtlrBaseAddChanges(SiteMonCtlrBase* _this, uint flags, int changesParam)
    {
        unchecked
        {
            *(int*)((byte*)_this + 236) = *(int*)((byte*)_this + 236) | (int)flags;
            *(int*)((byte*)_this + 240) = changesParam;
        }
    }

    internal static unsafe void vkk(SiteMonCtlrBase* _this)
    {
    }

    /// <summary>
    /// The U1 attribute marshals the bool as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PszEqualsString(char* psz1, CString* str2)
    {
        // CStringCompare returns 0 for equal strings, so equality maps to true.
        return CStringCompare(str2, psz1) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringNotEquals(CString* str1, char* psz2)
    {
        int result;
        if (CStringCompare(str1, psz2) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringNotEquals(char* psz1, CString* str2)
    {
        int result;
        if (CStringCompare(str2, psz1) == 0)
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
    /// Vectors here are three pointers: first at +0, last at +4 and end of storage at +8. An
    /// iterator is one pointer copied from first (begin) or last (end).
    /// </summary>
    internal static unsafe std.StringVectorConstIterator* StringVectorBegin(std.StringVector* fields, std.StringVectorConstIterator* result)
    {
        *(int*)result = *(int*)fields;
        return result;
    }

    internal static unsafe std.StringVectorConstIterator* StringVectorEnd(std.StringVector* fields, std.StringVectorConstIterator* result)
    {
        *(int*)result = *(int*)((byte*)fields + 4);
        return result;
    }

    /// <summary>
    /// All three pointers are zeroed, so size and capacity both compute to 0 and no buffer is
    /// owned.
    /// </summary>
    internal static unsafe std.DScanSsidVector* DScanSsidVectorConstruct(std.DScanSsidVector* _this)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        return _this;
    }

    /// <summary>
    /// Destroys the elements and frees the buffer through Tidy, leaving all pointers zero.
    /// </summary>
    internal static unsafe void DScanSsidVectorDestroy(std.DScanSsidVector* _this)
    {
        DScanSsidVectorTidy(_this);
    }

    internal static unsafe std.DScanSsidVectorIterator* DScanSsidVectorBegin(std.DScanSsidVector* vector, std.DScanSsidVectorIterator* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }

    internal static unsafe std.DScanSsidVectorIterator* DScanSsidVectorEnd(std.DScanSsidVector* vector, std.DScanSsidVectorIterator* result)
    {
        *(int*)result = *(int*)((byte*)vector + 4);
        return result;
    }

    internal static unsafe uint DScanSsidVectorSize(std.DScanSsidVector* _this)
    {
        // Size is the byte distance from first to last divided by 8. Example: first 0x1000 and
        // last 0x1018 give 24 bytes, so 3 elements.
        return (uint)(*(int*)((byte*)_this + 4) - *(int*)_this >> 3);
    }

    internal static unsafe DScanSsid* DScanSsidVectorAt(std.DScanSsidVector* _this, uint _Pos)
    {
        // No bounds check is made. Position 3 yields first plus 24 bytes.
        return (DScanSsid*)((int)(_Pos * 8u) + *(int*)_this);
    }

    /// <summary>
    /// Appends a copy of *_Val at last, reserving room first when the buffer is full.
    /// </summary>
    internal static unsafe void DScanSsidVectorPushBack(std.DScanSsidVector* vector, DScanSsid* _Val)
    {
        uint last;
        uint index;
        bool isInside;
        last = (uint)*(int*)((byte*)vector + 4);
        // Tests whether _Val points into the live range [first, last). Such an element may move if
        // Reserve reallocates.
        if ((uint)_Val < last && (uint)*(int*)vector <= (uint)_Val)
        {
            isInside = true;
        }
        else
        {
            isInside = false;
        }
        if (isInside)
        {
            // Stores an index rather than the pointer, because a reallocation in Reserve would
            // leave _Val dangling. Example: _Val at first+16 gives index 2.
            index = (uint)((int)_Val - *(int*)vector >> 3);
            // Last equal to end means there is no spare slot.
            if ((int)last == *(int*)((byte*)vector + 8))
            {
                DScanSsidVectorReserve(vector, 1u);
            }
            // The source is looked up again from the possibly new first pointer, at the saved
            // index times 8. The copy is built at last, which then advances by one 8-byte element.
            DScanSsidConsVal((std.DScanSsidAllocator*)((byte*)vector + 12), (DScanSsid*)*(int*)((byte*)vector + 4), (DScanSsid*)((int)(index * 8u) + *(int*)vector));
            *(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + 8;
        }
        else
        {
            if ((int)last == *(int*)((byte*)vector + 8))
            {
                DScanSsidVectorReserve(vector, 1u);
            }
            // _Val lies outside the vector, so it stays valid across any reallocation and is used
            // directly.
            DScanSsidConsVal((std.DScanSsidAllocator*)((byte*)vector + 12), (DScanSsid*)*(int*)((byte*)vector + 4), _Val);
            *(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + 8;
        }
    }

    internal static unsafe std.WndPtrVector* WndPtrVectorConstruct(std.WndPtrVector* _this)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        return _this;
    }

    /// <summary>
    /// Elements are raw window pointers with nothing to destroy, so only the buffer is freed; the
    /// windows themselves are not deleted.
    /// </summary>
    internal static unsafe void WndPtrVectorDestroy(std.WndPtrVector* _this)
    {
        if (*(int*)_this != 0)
        {
            ContainerBase0OrphanAll((std._Container_base0*)_this);
            delete((void*)*(int*)_this);
        }
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
    }

    internal static unsafe std.WndPtrVectorIterator* WndPtrVectorBegin(std.WndPtrVector* vector, std.WndPtrVectorIterator* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }

    internal static unsafe std.WndPtrVectorIterator* WndPtrVectorEnd(std.WndPtrVector* vector, std.WndPtrVectorIterator* result)
    {
        *(int*)result = *(int*)((byte*)vector + 4);
        return result;
    }

    /// <summary>
    /// Uses the same aliasing logic as the DScanSsid version, with 4-byte elements: the index is
    /// the byte offset shifted right by 2, and last advances by 4.
    /// </summary>
    internal static unsafe void WndPtrVectorPushBack(std.WndPtrVector* vector, CWnd** _Val)
    {
        uint last;
        uint index;
        bool isInside;
        last = (uint)*(int*)((byte*)vector + 4);
        if ((uint)_Val < last && (uint)*(int*)vector <= (uint)_Val)
        {
            isInside = true;
        }
        else
        {
            isInside = false;
        }
        if (isInside)
        {
            // Example: _Val at first+8 gives index 2, which is looked up again after any Reserve.
            index = (uint)((int)_Val - *(int*)vector >> 2);
            if ((int)last == *(int*)((byte*)vector + 8))
            {
                WndPtrVectorReserve(vector, 1u);
            }
            WndPtrConsVal((std.WndPtrAllocator*)((byte*)vector + 12), (CWnd**)*(int*)((byte*)vector + 4), (CWnd**)((int)(index * 4u) + *(int*)vector));
            *(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + 4;
        }
        else
        {
            if ((int)last == *(int*)((byte*)vector + 8))
            {
                WndPtrVectorReserve(vector, 1u);
            }
            WndPtrConsValConst((std.WndPtrAllocator*)((byte*)vector + 12), (CWnd**)*(int*)((byte*)vector + 4), _Val);
            *(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + 4;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringVectorConstIteratorLess(std.StringVectorConstIterator* value, std.StringVectorConstIterator* _Right)
    {
        int result;
        // Iterators are ordered by comparing their addresses as unsigned values.
        if ((uint)*(int*)value < (uint)*(int*)_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    internal static unsafe DScanSsid* DScanSsidConstIteratorDeref(std.DScanSsidVectorConstIterator* iterator)
    {
        return (DScanSsid*)*(int*)iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DScanSsidConstIteratorLess(std.DScanSsidVectorConstIterator* iterator, std.DScanSsidVectorConstIterator* _Right)
    {
        int result;
        if ((uint)*(int*)iterator < (uint)*(int*)_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    internal static unsafe CWnd** WndPtrIteratorDeref(std.WndPtrVectorIterator* iterator)
    {
        return (CWnd**)*(int*)iterator;
    }

    internal static unsafe CWnd** WndPtrConstIteratorDeref(std.WndPtrVectorConstIterator* iterator)
    {
        return (CWnd**)*(int*)iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WndPtrConstIteratorLess(std.WndPtrVectorConstIterator* iterator, std.WndPtrVectorConstIterator* _Right)
    {
        int result;
        if ((uint)*(int*)iterator < (uint)*(int*)_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    internal static unsafe uint DScanSsidVectorCapacity(std.DScanSsidVector* _this)
    {
        // Capacity uses the end-of-storage pointer at +8 in place of last, again divided by the
        // 8-byte element size.
        return (uint)(*(int*)((byte*)_this + 8) - *(int*)_this >> 3);
    }

    /// <summary>
    /// Destroys each element in [_First, _Last) one step of 8 bytes at a time. No memory is freed,
    /// and an empty range does nothing.
    /// </summary>
    internal static unsafe void DScanSsidVectorDestroyElements(std.DScanSsidVector* vector, DScanSsid* _First, DScanSsid* _Last)
    {
        DScanSsid* current = _First;
        if (_First != _Last)
        {
            std.DScanSsidAllocator* allocator = (std.DScanSsidAllocator*)((byte*)vector + 12);
            do
            {
                DScanSsidDestVal(allocator, current);
                current = (DScanSsid*)((byte*)current + 8);
            } while (current != _Last);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DScanSsidVectorInside(std.DScanSsidVector* vector, DScanSsid* _Ptr)
    {
        int result;
        // True only when _Ptr is at or after first and strictly before last, so a pointer equal to
        // last counts as outside.
        if ((uint)_Ptr < (uint)*(int*)((byte*)vector + 4) && (uint)*(int*)vector <= (uint)_Ptr)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    /// <summary>
    /// Releases everything when a buffer exists: iterators are orphaned, each live element from
    /// first up to last is destroyed, then the block is deleted.
    /// </summary>
    internal static unsafe void DScanSsidVectorTidy(std.DScanSsidVector* vector)
    {
        if (*(int*)vector != 0)
        {
            // Orphaning happens before any element is destroyed or the memory is freed.
            ContainerBase0OrphanAll((std._Container_base0*)vector);
            DScanSsid* current = (DScanSsid*)*(int*)vector;
            DScanSsid* last = (DScanSsid*)*(int*)((byte*)vector + 4);
            if (current != last)
            {
                std.DScanSsidAllocator* allocator = (std.DScanSsidAllocator*)((byte*)vector + 12);
                do
                {
                    DScanSsidDestVal(allocator, current);
                    current = (DScanSsid*)((byte*)current + 8);
                } while (current != last);
            }
            delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    internal static unsafe void DScanSsidVectorOrphanRange(std.DScanSsidVector* _this, DScanSsid* _Whereptr, DScanSsid* _Oldptr)
    {
    }

    internal static unsafe std.DScanSsidVectorVal* DScanSsidVectorValConstruct(std.DScanSsidVectorVal* _this, std.DScanSsidAllocator* _Al)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        return _this;
    }

    internal static unsafe void DScanSsidVectorValDestroy(std.DScanSsidVectorVal* _this)
    {
    }

    internal static unsafe std.DScanSsidAllocator* DScanSsidAllocatorConstruct(std.DScanSsidAllocator* allocator)
    {
        return allocator;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.DScanSsidAllocator* DScanSsidAllocatorConstruct(std.DScanSsidAllocator* allocator, std.DScanSsidAllocator* other)
    {
        return allocator;
    }

    internal static unsafe void DScanSsidAllocatorDeallocate(std.DScanSsidAllocator* allocator, DScanSsid* _Ptr, uint count)
    {
        // The count is ignored, since the whole block is freed with one delete.
        delete(_Ptr);
    }

    internal static unsafe void WndPtrVectorDestroyElements(std.WndPtrVector* vector, CWnd** _First, CWnd** _Last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WndPtrVectorInside(std.WndPtrVector* vector, CWnd** _Ptr)
    {
        int result;
        if ((uint)_Ptr < (uint)*(int*)((byte*)vector + 4) && (uint)*(int*)vector <= (uint)_Ptr)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    internal static unsafe void WndPtrVectorTidy(std.WndPtrVector* vector)
    {
        if (*(int*)vector != 0)
        {
            ContainerBase0OrphanAll((std._Container_base0*)vector);
            delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
    }

    internal static unsafe void WndPtrVectorOrphanRange(std.WndPtrVector* vector, CWnd** _Whereptr, CWnd** _Oldptr)
    {
    }

    internal static unsafe std.WndPtrVectorVal* WndPtrVectorValConstruct(std.WndPtrVectorVal* _this, std.WndPtrAllocator* _Al)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        return _this;
    }

    internal static unsafe void WndPtrVectorValDestroy(std.WndPtrVectorVal* _this)
    {
    }

    internal static unsafe std.WndPtrAllocator* WndPtrAllocatorConstruct(std.WndPtrAllocator* allocator)
    {
        return allocator;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.WndPtrAllocator* WndPtrAllocatorConstruct(std.WndPtrAllocator* allocator, std.WndPtrAllocator* other)
    {
        return allocator;
    }

    internal static unsafe DScanSsid* DScanSsidConstIteratorArrow(std.DScanSsidVectorConstIterator* _this)
    {
        return (DScanSsid*)*(int*)_this;
    }

    internal static unsafe std.DScanSsidVectorConstIterator* DScanSsidConstIteratorIncrement(std.DScanSsidVectorConstIterator* _this)
    {
        *(int*)_this = *(int*)_this + 8;
        return _this;
    }

    internal static unsafe void DScanSsidConstIteratorCompat(std.DScanSsidVectorConstIterator* iterator, std.DScanSsidVectorConstIterator* other)
    {
    }

    /// <summary>
    /// The container pointer is ignored. The iterator stores only the element address.
    /// </summary>
    internal static unsafe std.DScanSsidVectorIterator* DScanSsidIteratorConstruct(std.DScanSsidVectorIterator* iterator, DScanSsid* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static unsafe std.WndPtrVectorIterator* WndPtrIteratorConstruct(std.WndPtrVectorIterator* iterator, CWnd** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static unsafe std.WndPtrVectorIterator* WndPtrIteratorIncrement(std.WndPtrVectorIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 4;
        return iterator;
    }

    internal static unsafe std.WndPtrVectorConstIterator* WndPtrConstIteratorIncrement(std.WndPtrVectorConstIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 4;
        return iterator;
    }

    internal static unsafe void WndPtrConstIteratorCompat(std.WndPtrVectorConstIterator* iterator, std.WndPtrVectorConstIterator* other)
    {
    }

    internal static unsafe uint DScanSsidVectorMaxSize(std.DScanSsidVector* vector)
    {
        // This limit times the 8-byte element size is 4294967288, the largest byte count that fits
        // in 32 bits.
        return 536870911u;
    }

    /// <summary>
    /// Proposes a new capacity of 1.5 times the current one, raised to _Count if that is larger.
    /// Example: capacity 4 gives 6, and a request for 10 gives 10. Capacity 0 gives 0, so the
    /// request decides.
    /// </summary>
    internal static unsafe uint DScanSsidVectorGrowTo(std.DScanSsidVector* vector, uint _Count)
    {
        uint capacity = (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 3);
        uint half = capacity >> 1;
        uint newCapacity;
        // If capacity plus half would pass the maximum, the growth guess drops to 0 and _Count
        // alone sets the result.
        if (536870911u - half < capacity)
        {
            newCapacity = 0u;
        }
        else
        {
            newCapacity = half + capacity;
        }
        if (newCapacity < _Count)
        {
            newCapacity = _Count;
        }
        return newCapacity;
    }

    internal static unsafe DScanSsid* DScanSsidAllocatorAllocate(std.DScanSsidAllocator* allocator, uint _Count)
    {
        // The allocator object itself plays no part in the allocation.
        return StdAllocateDScanSsids(_Count, 0);
    }

    internal static unsafe uint WndPtrVectorCapacity(std.WndPtrVector* vector)
    {
        return (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 2);
    }

    internal static unsafe uint WndPtrVectorSize(std.WndPtrVector* vector)
    {
        return (uint)(*(int*)((byte*)vector + 4) - *(int*)vector >> 2);
    }

    internal static unsafe uint WndPtrVectorMaxSize(std.WndPtrVector* vector)
    {
        // This limit times 4 bytes is 4294967292, which keeps the byte count within 32 bits.
        return 1073741823u;
    }

    internal static unsafe uint WndPtrVectorGrowTo(std.WndPtrVector* vector, uint _Count)
    {
        // Grows by the same 1.5 rule as the DScanSsid version, using 4-byte elements and the
        // larger maximum.
        uint capacity = (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 2);
        uint half = capacity >> 1;
        uint newCapacity;
        if (1073741823u - half < capacity)
        {
            newCapacity = 0u;
        }
        else
        {
            newCapacity = half + capacity;
        }
        if (newCapacity < _Count)
        {
            newCapacity = _Count;
        }
        return newCapacity;
    }

    internal static unsafe void WndPtrAllocatorDeallocate(std.WndPtrAllocator* allocator, CWnd** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.DScanSsidVectorConstIterator* DScanSsidConstIteratorConstruct(std.DScanSsidVectorConstIterator* iterator, DScanSsid* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DScanSsidConstIteratorNotEqual(std.DScanSsidVectorConstIterator* iterator, std.DScanSsidVectorConstIterator* _Right)
    {
        int result;
        // Two iterators are unequal when their stored addresses differ.
        if (*(int*)iterator != *(int*)_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    internal static unsafe std.WndPtrVectorConstIterator* WndPtrConstIteratorConstruct(std.WndPtrVectorConstIterator* iterator, CWnd** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static unsafe uint DScanSsidAllocatorMaxSize(std.DScanSsidAllocator* allocator)
    {
        return 536870911u;
    }

    internal static unsafe CWnd** WndPtrAllocatorAllocate(std.WndPtrAllocator* allocator, uint _Count)
    {
        return StdAllocateWndPtrs(_Count, 0);
    }

    internal static unsafe uint WndPtrAllocatorMaxSize(std.WndPtrAllocator* allocator)
    {
        return 1073741823u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DScanSsidConstIteratorEqual(std.DScanSsidVectorConstIterator* iterator, std.DScanSsidVectorConstIterator* _Right)
    {
        int result;
        // The inverse of the test above: equal addresses give true.
        if (*(int*)iterator != *(int*)_Right)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    internal static unsafe int SiteNetArrayGetCount(SiteNetArray* array)
    {
        // MFC-style arrays keep the data pointer at +4 and the element count at +8. SiteNet
        // elements are 104 bytes.
        return *(int*)((byte*)array + 8);
    }

    internal static unsafe void SiteNetArrayRemoveAll(SiteNetArray* array)
    {
        // A grow-by of -1 is passed through unchanged to SetSize.
        SiteNetArraySetSize(array, 0, -1);
    }

    internal static unsafe SiteNet* SiteNetArrayElementAt(SiteNetArray* array, int nIndex)
    {
        // Valid indices run from 0 to count-1. Example: with count 3, index 3 goes on to
        // AfxThrowInvalidArgException.
        if (nIndex >= 0 && nIndex < *(int*)((byte*)array + 8))
        {
            return (SiteNet*)(nIndex * 104 + *(int*)((byte*)array + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe int SiteNetArrayAdd(SiteNetArray* array, SiteNet* newElement)
    {
        int nIndex;
        // The new element goes at the current count, which becomes its index.
        nIndex = *(int*)((byte*)array + 8);
        SiteNetArraySetAtGrow(array, nIndex, newElement);
        return nIndex;
    }

    internal static unsafe int SiteNetArrayAppend(SiteNetArray* array, SiteNetArray* src)
    {
        // Appending an array to itself is rejected, because the resize below could move the very
        // buffer being read.
        if (array == src)
        {
            AfxThrowInvalidArgException();
        }
        int startIndex = *(int*)((byte*)array + 8);
        // Resizing comes before dest is computed, because SetSize may reallocate and change the
        // data pointer at +4. Example: with 2 elements and 3 in src, the size becomes 5, copying
        // fills indices 2 to 4, and 2 is returned.
        SiteNetArraySetSize(array, startIndex + *(int*)((byte*)src + 8), -1);
        int remaining = *(int*)((byte*)src + 8);
        SiteNet* source = (SiteNet*)*(int*)((byte*)src + 4);
        SiteNet* dest = (SiteNet*)(startIndex * 104 + *(int*)((byte*)array + 4));
        if (remaining != 0)
        {
            // Null pointers are rejected only when there is something to copy.
            if (dest == null || source == null)
            {
                AfxThrowInvalidArgException();
            }
            do
            {
                remaining = remaining - 1;
                // Each element is copied by assignment, not as raw bytes.
                SiteNetAssign(dest, source);
                dest = (SiteNet*)((byte*)dest + 104);
                source = (SiteNet*)((byte*)source + 104);
            } while (remaining != 0);
        }
        return startIndex;
    }

    internal static unsafe void SiteNetArraySerialize(SiteNetArray* array, CArchive* ar)
    {
        // Bit 0 of the archive flags at +24 sets the direction: clear writes the current count,
        // set reads a count and resizes the array to it.
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)*(int*)((byte*)array + 8));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            SiteNetArraySetSize(array, (int)count, -1);
        }
        // The pointer and count are read after any resize, so on load the elements stream into the
        // resized buffer.
        SerializeSiteNetElements(ar, (SiteNet*)*(int*)((byte*)array + 4), *(int*)((byte*)array + 8));
    }

    internal static unsafe int WlNetArrayGetSize(WlNetArray* array)
    {
        return *(int*)((byte*)array + 8);
    }

    /// <summary>
    /// Follows the same write-count or read-count-and-resize pattern for the 12-byte CWlNet
    /// records.
    /// </summary>
    internal static unsafe void WlNetArraySerialize(WlNetArray* array, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)*(int*)((byte*)array + 8));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            WlNetArraySetSize(array, (int)count, -1);
        }
        SerializeWlNetElements(ar, (CWlNet*)*(int*)((byte*)array + 4), *(int*)((byte*)array + 8));
    }

    /// <summary>
    /// Follows the same pattern for the 100-byte CAvailNet records.
    /// </summary>
    internal static unsafe void AvailNetArraySerialize(AvailNetArray* array, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)*(int*)((byte*)array + 8));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            AvailNetArraySetSize(array, (int)count, -1);
        }
        SerializeAvailNetElements(ar, (CAvailNet*)*(int*)((byte*)array + 4), *(int*)((byte*)array + 8));
    }

    /// <summary>
    /// Copies each DScanSsid by assignment, the string through StringAssign and the int at +4
    /// directly, and returns the end of the destination range. An empty range returns _Dest.
    /// </summary>
    internal static unsafe DScanSsid* vnx(DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Dest)
    {
        DScanSsid* result;
        DScanSsid* source;
        long offset;
        result = _Dest;
        source = _First;
        if (_First != _Last)
        {
            // The offset maps each destination element to its source. Example: First 0x2000 and
            // Dest 0x3000 give offset -0x1000, so result 0x3008 plus offset reads 0x2008, the
            // current source element.
            offset = (byte*)_First - (byte*)_Dest;
            do
            {
                StringAssign((CString*)result, (CString*)source);
                *(int*)((byte*)result + 4) = *(int*)((byte*)result + offset + 4);
                result = (DScanSsid*)((byte*)result + 8);
                source = (DScanSsid*)((byte*)source + 8);
            } while (source != _Last);
        }
        return result;
    }

    internal static unsafe DScanSsid* DScanSsidVectorUcopy(std.DScanSsidVector* vector, DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // Copy-constructs into raw storage at _Ptr, using the vector's allocator at +12.
        return StdUninitCopyDScanSsids(_First, _Last, _Ptr, (std.DScanSsidAllocator*)((byte*)vector + 12), tag);
    }

    internal static unsafe DScanSsid* vnz(DScanSsid* _Val)
    {
        return _Val;
    }

    internal static unsafe CWnd** voc(CWnd** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Stores *_Src at _Pdest. A null destination is skipped and still counts as constructed.
    /// </summary>
    internal static unsafe void WndPtrConsVal(std.WndPtrAllocator* _Alval, CWnd** _Pdest, CWnd** _Src)
    {
        CWnd** dest = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *(int*)_Pdest = *(int*)_Src;
            }
            constructed = true;
        }
        finally
        {
            // The flag is set only after the copy finishes, so the placement delete runs only if
            // the copy did not complete.
            if (!constructed)
            {
                delete(dest, _Pdest);
            }
        }
    }

    /// <summary>
    /// Behaves like WndPtrConsVal, passing the untyped placement address to the cleanup delete.
    /// </summary>
    internal static unsafe void WndPtrConsValConst(std.WndPtrAllocator* _Alval, CWnd** _Pdest, CWnd** _Src)
    {
        CWnd** dest = _Pdest;
        void* place = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *(int*)_Pdest = *(int*)_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(dest, place);
            }
        }
    }

    internal static unsafe CWnd** vof(CWnd** _First, CWnd** _Last, CWnd** _Dest)
    {
        uint byteCount;
        // The byte count is the pointer-element count times 4. Example: 3 pointers give 12 bytes,
        // and _Dest plus 12 is returned.
        byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // memmove copies correctly even when the source and destination ranges overlap.
        memmove(_Dest, _First, byteCount);
        return (CWnd**)((byte*)_Dest + byteCount);
    }

    /// <summary>
    /// Works the same way as vnx: the offset trick reads the source element matching each
    /// destination while both advance by 8 bytes.
    /// </summary>
    internal static unsafe DScanSsid* vog(DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Dest)
    {
        DScanSsid* result;
        DScanSsid* source;
        long offset;
        result = _Dest;
        source = _First;
        if (_First != _Last)
        {
            offset = (byte*)_First - (byte*)_Dest;
            do
            {
                StringAssign((CString*)result, (CString*)source);
                *(int*)((byte*)result + 4) = *(int*)((byte*)result + offset + 4);
                result = (DScanSsid*)((byte*)result + 8);
                source = (DScanSsid*)((byte*)source + 8);
            } while (source != _Last);
        }
        return result;
    }

    /// <summary>
    /// Destroys each element from _First up to _Last through the given allocator, and frees
    /// nothing.
    /// </summary>
    internal static unsafe void DScanSsidDestroyRange(DScanSsid* _First, DScanSsid* _Last, std.DScanSsidAllocator* _Al)
    {
        DScanSsid* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                DScanSsidDestVal(_Al, current);
                current = (DScanSsid*)((byte*)current + 8);
            } while (current != _Last);
        }
    }

    internal static unsafe void WndPtrDestroyRange(CWnd** _First, CWnd** _Last, std.WndPtrAllocator* _Al)
    {
    }

    internal static unsafe DScanSsid* DScanSsidVectorUmove(std.DScanSsidVector* vector, DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // Moves into raw storage at _Ptr, using the vector's allocator at +12.
        return StdUninitMoveDScanSsids(_First, _Last, _Ptr, (std.DScanSsidAllocator*)((byte*)vector + 12), 0, tag);
    }

    internal static unsafe CWnd** vol(std.WndPtrVector* vector, CWnd** _First, CWnd** _Last, CWnd** _Ptr)
    {
        uint byteCount;
        byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // Returns the destination start plus the bytes moved, i.e. the new end.
        return (CWnd**)((byte*)memmove(_Ptr, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Stores *_Val at _Ptr under the same placement-delete guard as the other window-pointer
    /// constructors.
    /// </summary>
    internal static unsafe void vor(std.WndPtrAllocator* allocator, CWnd** _Ptr, CWnd** _Val)
    {
        CWnd** dest = _Ptr;
        void* place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(dest, place);
            }
        }
    }

    internal static unsafe void SiteNetArraySetAtGrow(SiteNetArray* array, int nIndex, SiteNet* newElement)
    {
        // Negative indices are rejected.
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }
        if (nIndex >= *(int*)((byte*)array + 8))
        {
            // The array grows just enough to hold the index. Example: count 3 and index 5 set the
            // size to 6, leaving slots 3 and 4 as SetSize made them.
            SiteNetArraySetSize(array, nIndex + 1, -1);
        }
        SiteNetAssign((SiteNet*)(nIndex * 104 + *(int*)((byte*)array + 4)), newElement);
    }

    /// <summary>
    /// Assigns nCount elements from pSrc to pDest in order. The fixed offset turns each source
    /// address into its matching destination. A count of 0 skips the null checks.
    /// </summary>
    internal static unsafe void CopySiteNetElements(SiteNet* pDest, SiteNet* pSrc, int nCount)
    {
        if (nCount != 0)
        {
            if (pDest == null || pSrc == null)
            {
                AfxThrowInvalidArgException();
            }
            long offset = (byte*)pDest - (byte*)pSrc;
            do
            {
                nCount = nCount - 1;
                SiteNetAssign((SiteNet*)((byte*)pSrc + offset), pSrc);
                pSrc = (SiteNet*)((byte*)pSrc + 104);
            } while (nCount != 0);
        }
    }

    /// <summary>
    /// Writes or reads the raw bytes of nCount 104-byte site nets, in the direction set by bit 0 of
    /// the archive flags at +24.
    /// </summary>
    internal static unsafe void SerializeSiteNetElements(CArchive* ar, SiteNet* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                // Each block is capped so its byte count stays below 2^31: 20648881 times 104 is
                // 2147483624.
                uint blockCount = remaining < 20648881u ? remaining : 20648881u;
                uint blockBytes = blockCount * 104u;
                ArchiveWrite(ar, current, blockBytes);
                remaining = remaining - blockCount;
                current = current + blockBytes;
            }
        }
        else
        {
            while (remaining > 0u)
            {
                uint blockCount = remaining < 20648881u ? remaining : 20648881u;
                uint blockBytes = blockCount * 104u;
                // A read that returns fewer bytes than asked throws an archive exception with code
                // 3, and the rest is not read.
                if (ArchiveRead(ar, current, blockBytes) != blockBytes)
                {
                    AfxThrowArchiveException(3, null);
                    return;
                }
                remaining = remaining - blockCount;
                current = current + blockBytes;
            }
        }
    }

    internal static unsafe void SerializeWlNetElements(CArchive* ar, CWlNet* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                // 178956970 times 12 is 2147483640, keeping each 12-byte block below 2^31.
                uint blockCount = remaining < 178956970u ? remaining : 178956970u;
                uint blockBytes = blockCount * 12u;
                ArchiveWrite(ar, current, blockBytes);
                remaining = remaining - blockCount;
                current = current + blockBytes;
            }
        }
        else
        {
            while (remaining > 0u)
            {
                uint blockCount = remaining < 178956970u ? remaining : 178956970u;
                uint blockBytes = blockCount * 12u;
                // A short read throws as in the site-net version.
                if (ArchiveRead(ar, current, blockBytes) != blockBytes)
                {
                    AfxThrowArchiveException(3, null);
                    return;
                }
                remaining = remaining - blockCount;
                current = current + blockBytes;
            }
        }
    }

    internal static unsafe void SerializeAvailNetElements(CArchive* ar, CAvailNet* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                // 21474836 times 100 is 2147483600, keeping each 100-byte block below 2^31.
                uint blockCount = remaining < 21474836u ? remaining : 21474836u;
                uint blockBytes = blockCount * 100u;
                ArchiveWrite(ar, current, blockBytes);
                remaining = remaining - blockCount;
                current = current + blockBytes;
            }
        }
        else
        {
            while (remaining > 0u)
            {
                uint blockCount = remaining < 21474836u ? remaining : 21474836u;
                uint blockBytes = blockCount * 100u;
                // A short read throws as in the site-net version.
                if (ArchiveRead(ar, current, blockBytes) != blockBytes)
                {
                    AfxThrowArchiveException(3, null);
                    return;
                }
                remaining = remaining - blockCount;
                current = current + blockBytes;
            }
        }
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag DScanSsidPtrCat(DScanSsid* first, DScanSsid* second)
    {
        // Always yields the nonscalar tag, so DScanSsid ranges take element-by-element copying,
        // never a raw memory move.
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Copies elementwise by assignment, advancing _First and _Dest together by 8 bytes, and
    /// returns the destination end.
    /// </summary>
    internal static unsafe DScanSsid* vnx(DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        if (_First != _Last)
        {
            do
            {
                StringAssign((CString*)_Dest, (CString*)_First);
                *(int*)((byte*)_Dest + 4) = *(int*)((byte*)_First + 4);
                _Dest = (DScanSsid*)((byte*)_Dest + 8);
                _First = (DScanSsid*)((byte*)_First + 8);
            } while (_First != _Last);
        }
        return _Dest;
    }

    internal static unsafe DScanSsid* DScanSsidUninitializedCopy(DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Dest, std.DScanSsidAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // Copy-constructs into raw storage through the nonscalar-tagged helper with the given
        // allocator.
        return StdUninitCopyDScanSsids(_First, _Last, _Dest, _Al, tag);
    }

    internal static unsafe DScanSsid* vpa(DScanSsid* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DScanSsid* vpc(DScanSsid* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CWnd** vpd(CWnd** _Arg)
    {
        return _Arg;
    }
}

// allocator<DScanSsid>::construct (DScanSsidConsVal): copy-constructs *_Val at _Ptr (CString +0, int +4).
internal partial class Module1
{
    /// <summary>
    /// A null _Ptr constructs nothing and is not treated as an error.
    /// </summary>
    internal static unsafe void DScanSsidConsVal(std.DScanSsidAllocator* allocator, DScanSsid* _Ptr, DScanSsid* _Val)
    {
        if (_Ptr != null)
        {
            StringConstruct((CString*)_Ptr, (CString*)_Val);
            *(int*)((byte*)_Ptr + 4) = *(int*)((byte*)_Val + 4);
        }
    }
}
