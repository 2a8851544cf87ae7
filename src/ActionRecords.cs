/*
 * Manipulates the fixed-offset memory layouts of this program's records, lists, arrays, managers,
 * strings and a red-black map through raw pointers. ActionRecordCreateFromInfo either builds a new
 * 112-byte record or looks one up by container id, then copies fields from a ContDBInfo into it.
 * The wchar_t list, diff_t array, std string and ApiCbMap helpers each read or write one
 * structure's header fields at fixed byte offsets, so every offset must match the layout the rest
 * of the program allocates. The manager helpers write shared status or flag fields, taking the
 * critical section stored inside the same object.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// Return type: ActionRecord*
    ///pInfo: ContDBInfo*
    ///bNew: int
    internal static unsafe ActionRecord* ActionRecordCreateFromInfo(ContDBInfo* pInfo, int bNew)
    {
        // A null info pointer yields null before any allocation or lookup, so callers get null
        // both here and when a lookup finds nothing.
        if (pInfo == null)
        {
            return null;
        }
        // Null only when allocation returned null or, for an existing record, when the lookup
        // failed. In both cases the field copy below is skipped and null is returned.
        ActionRecord* record;
        if (bNew != 0)
        {
            // 112 bytes matches the record size that ActionRecordConstruct lays out, with its
            // CString at +12 and its list at +84.
            ActionRecord* memory = (ActionRecord*)@new(112u);
            // The flag stays false if ActionRecordConstruct throws. The finally block then hands
            // the raw block to the unwind-delete helper so it is released, and the exception keeps
            // propagating.
            bool constructed = false;
            try
            {
                // When the allocation fails, the constructor is skipped and record stays null, so
                // the null check below returns null.
                record = memory != null ? ActionRecordConstruct(memory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    // Runs only on the exceptional path. On normal completion ownership of the
                    // memory passes to the returned record.
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), memory);
                }
            }
        }
        else
        {
            // Reuses an existing record whose container id equals the string held in the
            // CSimpleString at pInfo+4. Its fields are overwritten below, not reset.
            record = ActionRecordFindByContainerId(SimpleStringGetString((ATL.CSimpleString*)((byte*)pInfo + 4)));
        }
        if (record != null)
        {
            // The CString at pInfo+8 is copied into the record's string at +12. The short below
            // packs the low byte of the int at pInfo+76 into the high byte and sets the low byte
            // to 1. For example, 3 at +76 gives (3 << 8) | 1 = 0x0301 = 769. The byte at +40 keeps
            // only the low 8 bits of the int at pInfo+72, so 300 is stored as 44.
            StringAssign((CString*)((byte*)record + 12), (CString*)((byte*)pInfo + 8));
            *(short*)((byte*)record + 20) = (short)((byte)*(int*)((byte*)pInfo + 76) << 8 | 1);
            *((byte*)record + 72) = *((byte*)pInfo + 12);
            *((byte*)record + 73) = *((byte*)pInfo + 13);
            *(sbyte*)((byte*)record + 40) = (sbyte)*(int*)((byte*)pInfo + 72);
            // The string list at pInfo+16 is copied element by element into the record's wchar_t
            // list at +84, after the scalar fields are set.
            WCharListCopyFromStringList((WCharList*)((byte*)record + 84), (CStringList*)((byte*)pInfo + 16));
        }
        // The caller receives either a freshly built record or the shared one found by id. Only
        // the new one was allocated by this call.
        return record;
    }

    /// Return type: ActionRecord*
    ///hash: wchar_t*
    internal static unsafe ActionRecord* acwu(ushort* hash)
    {
        // Forwards the hash pointer unchanged and returns acwt's result as is.
        return acwt(hash);
    }

    /// Return type: void
    internal static unsafe void WCharListRemoveAll(WCharList* list)
    {
        // List header layout used by all the WCharList helpers: +4 head, +8 tail, +12 count, +16
        // free-node chain, +20 block chain. Each node stores its next pointer at offset 0 and its
        // element at +8.
        WCharList.CNode* node = ((WCharList.CNode*)*(int*)((byte*)list + 4));
        while (node != null)
        {
            // Follows each node's next pointer, stored at offset 0, until the end of the chain.
            node = ((WCharList.CNode*)*(int*)(node));
        }
        *(int*)((byte*)list + 12) = 0;
        *(int*)((byte*)list + 16) = 0;
        *(int*)((byte*)list + 8) = 0;
        *(int*)((byte*)list + 4) = 0;
        // All nodes live in the blocks chained at +20, so freeing that chain releases them
        // together. Head, tail, count and the free chain are zeroed first, so no field points into
        // freed memory.
        PlexFreeDataChain(*(int*)((byte*)list + 20));
        *(int*)((byte*)list + 20) = 0;
    }

    /// Return type: POSITION*
    internal static unsafe __POSITION* WCharListGetHeadPosition(WCharList* list)
    {
        // The head node pointer doubles as the POSITION handle. It is null for an empty list,
        // which ends iteration at once.
        return ((__POSITION*)*(int*)((byte*)list + 4));
    }

    /// Return type: wchar_t*
    ///rPosition: POSITION**
    internal static unsafe ushort* WCharListGetNext(WCharList* list, __POSITION** rPosition)
    {
        // Precondition: *rPosition must be non-null, as returned by WCharListGetHeadPosition or an
        // earlier call.
        WCharList.CNode* node = (WCharList.CNode*)*rPosition;
        *rPosition = ((__POSITION*)*(int*)(node));
        // Returns a pointer into the node itself at +8, so it stays valid only while the node
        // stays in the list.
        return (ushort*)((byte*)node + 8);
    }

    /// Return type: POSITION*
    ///searchValue: wchar_t*
    ///startAfter: POSITION*
    internal static unsafe __POSITION* WCharListFind(WCharList* list, ushort* searchValue, __POSITION* startAfter)
    {
        // A null startAfter searches from the head. Otherwise the search starts at the node
        // following startAfter, so startAfter itself is never matched.
        WCharList.CNode* node;
        if (startAfter == null)
        {
            node = ((WCharList.CNode*)*(int*)((byte*)list + 4));
        }
        else
        {
            node = ((WCharList.CNode*)*(int*)(startAfter));
        }
        while (node != null)
        {
            ushort* value = (ushort*)((byte*)node + 8);
            // A null searchValue raises the invalid-argument exception on the first node visited.
            // An empty list returns null without that check.
            if (value == null || searchValue == null)
            {
                AfxThrowInvalidArgException();
                return (__POSITION*)node;
            }
            // Compares the single wchar_t element stored in the node with the one searchValue
            // points to. The first equal node is returned as its position.
            if (*value == *searchValue)
            {
                return (__POSITION*)node;
            }
            node = ((WCharList.CNode*)*(int*)(node));
        }
        // Reached when the chain ends with no equal element.
        return null;
    }

    /// Return type: int
    internal static unsafe int DiffArrayGetSize(ActionRecordDiffArray* array)
    {
        // Array header layout used by the DiffArray helpers: +4 data pointer, +8 element count,
        // +12 allocated size. Each diff_t element is 8 bytes.
        return *(int*)((byte*)array + 8);
    }

    /// Return type: void
    internal static unsafe void DiffArrayRemoveAll(ActionRecordDiffArray* array)
    {
        // The data pointer is freed and cleared only when it is non-zero, so calling this on an
        // already empty array is harmless. Count and allocated size are always reset to zero.
        uint data = (uint)*(int*)((byte*)array + 4);
        if (data != 0u)
        {
            OperatorDeleteArray(data);
            *(int*)((byte*)array + 4) = 0;
        }
        *(int*)((byte*)array + 12) = 0;
        *(int*)((byte*)array + 8) = 0;
    }

    /// Return type: diff_t*
    ///nIndex: int
    internal static unsafe ActionRecord.diff_t* DiffArrayGetAt(ActionRecordDiffArray* array, int nIndex)
    {
        // Valid indexes are 0 through count - 1. Any negative index, or one at or past the count,
        // raises the invalid-argument exception.
        if (nIndex >= 0 && nIndex < *(int*)((byte*)array + 8))
        {
            // Element address = data + index * 8. For example, index 3 gives data + 24.
            return (ActionRecord.diff_t*)(((byte*)*(int*)((byte*)array + 4)) + nIndex * 8);
        }
        AfxThrowInvalidArgException();
        // Only reached if the exception routine returns, in which case the caller gets null.
        return null;
    }

    /// Return type: void
    ///ar: CArchive*
    internal static unsafe void DiffArraySerialize(ActionRecordDiffArray* array, CArchive* ar)
    {
        // Bit 0 of the archive's mode field at +24 marks loading. When it is clear the archive is
        // storing, and only the element count is written here.
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)*(int*)((byte*)array + 8));
        }
        else
        {
            // When loading, the count read from the archive resizes the array first, so the buffer
            // at +4 can hold that many elements before raw bytes are read into it. The grow-by
            // value of -1 is passed through unchanged to ArraySetSize.
            uint count = ArchiveReadCount(ar);
            DiffArraySetSize(array, (int)count, -1);
        }
        // The data pointer and count are read again after any resize, because DiffArraySetSize may
        // have replaced the buffer.
        SerializeDiffElements(ar, ((ActionRecord.diff_t*)*(int*)((byte*)array + 4)), *(int*)((byte*)array + 8));
    }

    /// Return type: void
    ///pNode: Node*
    internal static unsafe void WCharListFreeNode(WCharList* list, WCharList.CNode* pNode)
    {
        *(int*)(pNode) = (int)(((WCharList.CNode*)*(int*)((byte*)list + 16)));
        *(int*)((byte*)list + 16) = (int)(pNode);
        *(int*)((byte*)list + 12) = *(int*)((byte*)list + 12) - 1;
        // Freeing a node pushes it onto the free chain at +16 and decrements the count at +12.
        // When the count reaches zero, the list is reset and every block is released, as in
        // WCharListRemoveAll.
        if (*(int*)((byte*)list + 12) == 0)
        {
            WCharList.CNode* node = ((WCharList.CNode*)*(int*)((byte*)list + 4));
            while (node != null)
            {
                // Follows each node's next pointer to the end of the chain before the header is
                // cleared.
                node = ((WCharList.CNode*)*(int*)(node));
            }
            *(int*)((byte*)list + 12) = 0;
            *(int*)((byte*)list + 16) = 0;
            *(int*)((byte*)list + 8) = 0;
            *(int*)((byte*)list + 4) = 0;
            // Frees the whole block chain, including the node that was just pushed onto the free
            // chain. The header is zeroed before this, so it never references freed blocks.
            PlexFreeDataChain(*(int*)((byte*)list + 20));
            *(int*)((byte*)list + 20) = 0;
        }
    }

    /// Return type: int
    ///pElement1: uint16_t*
    ///pElement2: uint16_t*
    internal static unsafe int CompareWCharElements(ushort* pElement1, ushort* pElement2)
    {
        // Either pointer being null raises the invalid-argument exception before any dereference.
        if (pElement1 == null || pElement2 == null)
        {
            AfxThrowInvalidArgException();
        }
        // Returns 1 when the two wchar_t values are equal and 0 otherwise. It is an equality test,
        // not an ordering.
        return *pElement1 == *pElement2 ? 1 : 0;
    }

    /// Return type: void
    ///ar: CArchive*
    ///pElements: uint16_t*
    ///nCount: int
    internal static unsafe void SerializeWCharElements(CArchive* ar, ushort* pElements, int nCount)
    {
        // A null buffer is accepted only when the count is zero. In that case both loops are
        // skipped.
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        // The count is processed as unsigned, in chunks, so each chunk's byte size fits in a
        // 32-bit value.
        uint remaining = (uint)nCount;
        ushort* current = pElements;
        // Bit 0 of the mode field at +24 clear means the archive is storing, so elements are
        // written.
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                // Chunks are capped at 1073741823 elements, so chunk * 2 bytes stays below 2^31.
                // For example, 5 elements go out as one 10-byte write.
                uint chunk = remaining < 1073741823u ? remaining : 1073741823u;
                ArchiveWrite(ar, current, chunk * 2u);
                remaining -= chunk;
                current = (ushort*)((byte*)current + chunk * 2u);
            }
        }
        else
        {
            // Loading path. Each chunk must be read in full.
            while (remaining > 0u)
            {
                uint chunk = remaining < 1073741823u ? remaining : 1073741823u;
                uint size = chunk * 2u;
                // A short read means the archive has run out of data. The archive exception with
                // code 3 is raised, and the return below stops the loop if that routine ever
                // returns.
                if (ArchiveRead(ar, current, size) != size)
                {
                    AfxThrowArchiveException(3, null);
                    return;
                }
                // Advances by the whole chunk only after the read succeeded, so remaining and
                // current always agree.
                remaining -= chunk;
                current = (ushort*)((byte*)current + chunk * 2u);
            }
        }
    }

    /// Return type: diff_t*
    ///nIndex: int
    internal static unsafe ActionRecord.diff_t* DiffArrayElementAt(ActionRecordDiffArray* array, int nIndex)
    {
        // Same bounds rule and element address as DiffArrayGetAt: index 0 to count - 1, address
        // data + index * 8.
        if (nIndex >= 0 && nIndex < *(int*)((byte*)array + 8))
        {
            return (ActionRecord.diff_t*)(((byte*)*(int*)((byte*)array + 4)) + nIndex * 8);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// Return type: void
    ///ar: CArchive*
    internal static unsafe void SerializeDiffElements(CArchive* ar, ActionRecord.diff_t* pElements, int nCount)
    {
        // Same contract as SerializeWCharElements, with 8-byte diff_t elements in place of 2-byte
        // wchar_t values.
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        ActionRecord.diff_t* current = pElements;
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                // Chunks are capped at 268435455 elements, so chunk * 8 bytes stays below 2^31.
                // For example, 4 elements make one 32-byte transfer.
                uint chunk = remaining < 268435455u ? remaining : 268435455u;
                ArchiveWrite(ar, current, chunk * 8u);
                remaining -= chunk;
                current = (ActionRecord.diff_t*)((byte*)current + chunk * 8u);
            }
        }
        else
        {
            // Loading path. Data is read straight into the array buffer, which DiffArraySerialize
            // has already sized.
            while (remaining > 0u)
            {
                uint chunk = remaining < 268435455u ? remaining : 268435455u;
                uint size = chunk * 8u;
                // Any read shorter than the requested bytes raises the archive exception with code
                // 3.
                if (ArchiveRead(ar, current, size) != size)
                {
                    AfxThrowArchiveException(3, null);
                    return;
                }
                remaining -= chunk;
                current = (ActionRecord.diff_t*)((byte*)current + chunk * 8u);
            }
        }
    }

    /// Return type: int
    internal static unsafe int acyi(PrintMgr* mgr)
    {
        // Returns 1 without touching the manager.
        return 1;
    }

    /// Return type: int
    ///Info: PrinterInfo*
    internal static unsafe int acyi(PrintMgr* mgr, PrinterInfo* Info)
    {
        // The printer info is copied into the manager at +8, then the int at +16 is reset to 0.
        // This overload then returns 1, while PrintMgrSetInfo does the same two steps and returns
        // nothing.
        PrinterInfoAssign((PrinterInfo*)((byte*)mgr + 8), Info);
        *(int*)((byte*)mgr + 16) = 0;
        return 1;
    }

    /// Return type: void
    ///Info: PrinterInfo*
    internal static unsafe void PrintMgrSetInfo(PrintMgr* mgr, PrinterInfo* Info)
    {
        // Same two steps as the acyi overload: copy the info into +8, then clear +16.
        PrinterInfoAssign((PrinterInfo*)((byte*)mgr + 8), Info);
        *(int*)((byte*)mgr + 16) = 0;
    }

    /// Return type: void
    ///Info: VPNInfo*
    internal static unsafe void VpnSetInfo(Vpn* vpn, VPNInfo* Info)
    {
        // Vpn layout used here and below: +4 VPNInfo, +48 status, +52 critical section guarding
        // the status.
        VpnInfoAssign((VPNInfo*)((byte*)vpn + 4), Info);
    }

    /// Return type: VPNInfo*
    internal static unsafe VPNInfo* VpnGetInfo(Vpn* vpn)
    {
        // Returns a pointer into the Vpn itself, not a copy. Changes through it affect the stored
        // info.
        return (VPNInfo*)((byte*)vpn + 4);
    }

    /// Return type: int
    internal static unsafe int acyq(Vpn* vpn)
    {
        // Returns 1 only when the status field at +48 holds exactly 1. Any other status gives 0.
        return *(int*)((byte*)vpn + 48) == 1 ? 1 : 0;
    }

    /// Return type: void
    ///bRunning: int
    internal static unsafe void VpnSetRunning(Vpn* vpn, int bRunning)
    {
    }

    /// Return type: void
    ///bThread: int
    internal static unsafe void acyt(Vpn* vpn, int bThread)
    {
    }

    /// Return type: int
    internal static unsafe int acyu(Vpn* vpn)
    {
        // Always returns 0, whatever the Vpn holds.
        return 0;
    }

    /// Return type: int
    internal static unsafe int acyv(PptpVpn* vpn)
    {
        // Each of acyv, acyw and acyx reads the int at +104 of its own VPN type.
        return *(int*)((byte*)vpn + 104);
    }

    /// Return type: int
    internal static unsafe int acyw(CiscoVpn* vpn)
    {
        return *(int*)((byte*)vpn + 104);
    }

    /// Return type: int
    internal static unsafe int acyx(OtherVpn* vpn)
    {
        return *(int*)((byte*)vpn + 104);
    }

    /// Return type: wchar_t*
    ///_First1: wchar_t*
    ///_First2: wchar_t*
    ///_Count: unsigned int
    internal static unsafe char* WCharTraitsMove(char* _First1, char* _First2, uint _Count)
    {
        // _Count is in wide characters. Shifting left by 1 turns it into bytes, so 6 characters
        // move 12 bytes. memmove keeps overlapping ranges correct.
        return (char*)memmove(_First1, _First2, _Count << 1);
    }

    /// Return type: void
    ///_Left: wchar_t*
    ///_Right: wchar_t*
    internal static unsafe void WCharTraitsAssign(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// Return type: char*
    ///_First1: char*
    ///_First2: char*
    ///_Count: unsigned int
    internal static unsafe sbyte* CharTraitsMove(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        // The count is already in bytes for narrow characters, so it is passed to memmove
        // unchanged.
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    /// Return type: void
    ///_Left: char*
    ///_Right: char*
    internal static unsafe void CharTraitsAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// Return type: void
    internal static unsafe void RuntimeErrorDestroy(std.runtime_error* error)
    {
        // These exception types add nothing for their destructors to release here, so each one
        // destroys only the base std::exception part.
        ExceptionDestroy((std.exception*)error);
    }

    /// Return type: locale*
    ///_Right: locale*
    internal static unsafe std.locale* LocaleConstruct(std.locale* locale, std.locale* _Right)
    {
        // The new locale shares the implementation pointer of _Right. Its reference count is
        // raised so that either locale can be destroyed without freeing the shared implementation
        // under the other.
        int impl = *(int*)_Right;
        *(int*)locale = impl;
        LocimpIncref(impl);
        return locale;
    }

    /// Return type: void
    internal static unsafe void SystemErrorDestroy(std.system_error* error)
    {
        ExceptionDestroy((std.exception*)error);
    }

    /// Return type: void
    internal static unsafe void IosBaseFailureDestroy(std.ios_base.failure* error)
    {
        ExceptionDestroy((std.exception*)error);
    }

    /// Return type: char
    internal static unsafe byte ApiStateChangeIsConnected(ApiStateChange* change)
    {
        // ApiStateChange layout: +28 a byte flag read by adhp, +29 connected flag, +30 deliver
        // flag.
        return *((byte*)change + 29);
    }

    /// Return type: void
    ///deliver: char
    internal static unsafe void ApiStateChangeSetDeliver(ApiStateChange* change, byte deliver)
    {
        *((byte*)change + 30) = deliver;
    }

    /// Return type: void
    ///eAction: ACTION_STATUS
    internal static unsafe void VpnSetStatus(Vpn* vpn, tagACTION_STATUS eAction)
    {
        // The status write is done while holding the Vpn's own critical section at +52, so threads
        // entering that section see the update as a whole.
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((byte*)vpn + 52);
        EnterCriticalSection(section);
        *(int*)((byte*)vpn + 48) = (int)eAction;
        LeaveCriticalSection(section);
    }

    /// Return type: int
    ///lpTempRasEntryName: RASENTRYNAMEW*
    internal static unsafe int adah(tagRASENTRYNAMEW* lpTempRasEntryName)
    {
        // Returns 1 without reading the entry name.
        return 1;
    }

    /// Return type: int
    internal static unsafe int adai()
    {
        int result;
        // Returns 1 when the int at offset 12 of adag's result is non-zero, and 0 otherwise.
        if (*(int*)((byte*)adag() + 12) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// Return type: int
    internal static unsafe int CiscoVpnIsApiLoaded(CiscoVpn* vpn)
    {
        // The Vpn argument is not read. The result depends only on whether every VPN client API
        // entry point resolved.
        return LoadVpnClientApi();
    }

    /// Return type: VPNInfo*
    internal static unsafe VPNInfo* VpnMgrGetInfo(VpnMgr* mgr)
    {
        // Follows the pointer stored at mgr+4 and returns the address at +4 inside that object.
        // This is the same offset VpnGetInfo uses for a Vpn.
        return (VPNInfo*)(((byte*)*(int*)((byte*)mgr + 4)) + 4);
    }

    /// Return type: basic_string*
    ///_Right: basic_string*
    internal static unsafe std.StdString* StdStringConstruct(std.StdString* str, std.StdString* _Right)
    {
        *(int*)((byte*)str + 20) = 15;
        *(int*)((byte*)str + 16) = 0;
        *(sbyte*)str = 0;
        // The string is first put in the empty small-buffer state: capacity 15 at +20, size 0 at
        // +16 and a NUL in the inline buffer. It then copies the whole of _Right, from position 0
        // with the count set to uint.MaxValue.
        StdStringAssign(str, _Right, 0u, uint.MaxValue);
        return str;
    }

    /// Return type: unsigned int
    internal static unsafe uint StdStringSize(std.StdString* str)
    {
        // The size at +16 counts characters and excludes the terminator.
        return (uint)*(int*)((byte*)str + 16);
    }

    /// Return type: basic_string*
    ///_Right: basic_string*
    internal static unsafe std.StdWString* StdWStringConstruct(std.StdWString* str, std.StdWString* _Right)
    {
        *(int*)((byte*)str + 20) = 7;
        *(int*)((byte*)str + 16) = 0;
        *(short*)str = 0;
        // Wide version of the same setup: an empty inline buffer with capacity 7, then a copy of
        // all of _Right.
        StdWStringAssign(str, _Right, 0u, uint.MaxValue);
        return str;
    }

    /// Return type: void
    internal static unsafe void StdWStringDestroy(std.StdWString* str)
    {
        // A capacity of 8 or more means the characters live on the heap, with the pointer at
        // offset 0, so only then is that buffer freed. The string is left empty and reusable
        // afterwards.
        if (8u <= (uint)*(int*)((byte*)str + 20))
        {
            delete(((void*)*(int*)(str)));
        }
        *(int*)((byte*)str + 20) = 7;
        *(int*)((byte*)str + 16) = 0;
        *(short*)str = 0;
    }

    /// Return type: unsigned int
    internal static unsafe uint StdWStringSize(std.StdWString* str)
    {
        // Counts wide characters, not bytes.
        return (uint)*(int*)((byte*)str + 16);
    }

    /// Return type: allocator*
    ///_Al: allocator*
    internal static unsafe std.StdStringVal* StdStringValConstruct(std.StdStringVal* holder, std.CharAllocator* _Al)
    {
        // These allocator and value-holder constructors hold no state, so each one just returns
        // the object it was given.
        return holder;
    }

    /// Return type: void
    internal static unsafe void StdStringValDestroy(std.StdStringVal* holder)
    {
    }

    /// Return type: allocator*
    ///_Right: allocator*
    internal static unsafe std.CharAllocator* StdCharAllocatorConstruct(std.CharAllocator* alloc, std.CharAllocator* _Right)
    {
        return alloc;
    }

    /// Return type: allocator_wchar_t*
    ///_Al: allocator<wchar_t>*
    internal static unsafe std.StdWStringVal* StdWStringValConstruct(std.StdWStringVal* holder, std.WcharAllocator* _Al)
    {
        return holder;
    }

    /// Return type: void
    internal static unsafe void StdWStringValDestroy(std.StdWStringVal* holder)
    {
    }

    /// Return type: allocator_wchar_t*
    ///_Right: allocator<wchar_t>*
    internal static unsafe std.WcharAllocator* StdWCharAllocatorConstruct(std.WcharAllocator* alloc, std.WcharAllocator* _Right)
    {
        return alloc;
    }

    /// Return type: void
    ///_Ptr: void*
    internal static unsafe void StdCharAllocatorDeallocate(std.CharAllocator* alloc, sbyte* _Ptr, uint count)
    {
        // The element count is not needed, because delete frees the whole block.
        delete(_Ptr);
    }

    /// Return type: void
    ///_Newsize: unsigned int
    internal static unsafe void StdWStringEos(std.StdWString* str, uint _Newsize)
    {
        *(int*)((byte*)str + 16) = (int)_Newsize;
        // The new size is stored first. Then a NUL is written just past the last character in
        // whichever buffer is active.
        char* buffer;
        // Capacity 8 or more selects the heap buffer whose pointer sits at offset 0. Smaller
        // capacities use the inline buffer at the start of the string.
        if (8u <= (uint)*(int*)((byte*)str + 20))
        {
            buffer = ((char*)*(int*)(str));
        }
        else
        {
            buffer = (char*)str;
        }
        *(short*)((byte*)buffer + _Newsize * 2u) = 0;
    }

    /// Return type: void
    ///_Ptr: void*
    internal static unsafe void StdWCharAllocatorDeallocate(std.WcharAllocator* alloc, char* _Ptr, uint count)
    {
        // As with the narrow allocator, the count is ignored and delete frees the block.
        delete(_Ptr);
    }

    /// Return type: unsigned int
    internal static unsafe uint StdStringMaxSize(std.StdString* str)
    {
        // Each of these max-size helpers returns a fixed constant and reads nothing from its
        // argument.
        return 4294967294u;
    }

    /// Return type: unsigned int
    internal static unsafe uint StdWStringMaxSize(std.StdWString* str)
    {
        return 2147483646u;
    }

    /// Return type: unsigned int
    internal static unsafe uint StdCharAllocatorMaxSize(std.CharAllocator* alloc)
    {
        return uint.MaxValue;
    }

    /// Return type: wchar_t*
    ///_Count: unsigned int
    internal static unsafe char* StdWCharAllocatorAllocate(std.WcharAllocator* alloc, uint _Count)
    {
        // Allocates _Count wide characters through StdAllocateWchars, passing no hint.
        return StdAllocateWchars(_Count, null);
    }

    /// Return type: unsigned int
    internal static unsafe uint StdWCharAllocatorMaxSize(std.WcharAllocator* alloc)
    {
        return 2147483647u;
    }

    /// Return type: wchar_t*
    ///_S1: wchar_t*
    ///_S2: wchar_t*
    ///_N: unsigned int
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        // Same byte conversion as WCharTraitsMove: a wide-character count shifted left by 1.
        return (char*)memmove(_S1, _S2, _N << 1);
    }

    /// Return type: void
    internal static unsafe void MapDriveInfoMapDestroy(MapDriveInfoMap* map)
    {
        // Destroying the map only removes all entries through the underlying CMapStringToPtr.
        // Whatever the stored pointers reference is not released here.
        MapStringToPtrRemoveAll((CMapStringToPtr*)map);
    }

    /// Return type: int
    internal static unsafe int adeu(MapDriveMgr* mgr)
    {
        // Returns 1 without touching the manager.
        return 1;
    }

    /// Return type: int
    ///Info: MapDriveInfo*
    internal static unsafe int adeu(MapDriveMgr* mgr, MapDriveInfo* Info)
    {
        // MapDriveMgr layout: +4 status guarded by the section at +8, +32 section guarding the
        // mapped flag at +100, and +56 MapDriveInfo. The info is copied in first, then the mapped
        // flag is cleared under its section.
        MapDriveInfoAssign((MapDriveInfo*)((byte*)mgr + 56), Info);
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((byte*)mgr + 32);
        EnterCriticalSection(section);
        *(int*)((byte*)mgr + 100) = 0;
        LeaveCriticalSection(section);
        // Same steps as MapDriveMgrSetInfo, plus a return value of 1.
        return 1;
    }

    /// Return type: void
    ///Info: MapDriveInfo*
    internal static unsafe void MapDriveMgrSetInfo(MapDriveMgr* mgr, MapDriveInfo* Info)
    {
        // After new drive info is stored, the mapped flag is reset to 0 so the manager is no
        // longer marked as mapped.
        MapDriveInfoAssign((MapDriveInfo*)((byte*)mgr + 56), Info);
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((byte*)mgr + 32);
        EnterCriticalSection(section);
        *(int*)((byte*)mgr + 100) = 0;
        LeaveCriticalSection(section);
    }

    /// Return type: void
    ///eAction: tagACTION_STATUS
    internal static unsafe void MapDriveMgrSetStatus(MapDriveMgr* mgr, tagACTION_STATUS eAction)
    {
        // Status changes use the section at +8, which is separate from the one at +32 that guards
        // the mapped flag.
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((byte*)mgr + 8);
        EnterCriticalSection(section);
        *(int*)((byte*)mgr + 4) = (int)eAction;
        LeaveCriticalSection(section);
    }

    /// Return type: void
    ///bMapped: int
    internal static unsafe void MapDriveMgrSetMapped(MapDriveMgr* mgr, int bMapped)
    {
        // The mapped flag at +100 is written under the +32 section, the same lock SetInfo takes to
        // clear it.
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((byte*)mgr + 32);
        EnterCriticalSection(section);
        *(int*)((byte*)mgr + 100) = bMapped;
        LeaveCriticalSection(section);
    }

    /// Return type: tagLAUNCH_MAP_THREAD_INFO*
    internal static unsafe MapDriveMgr.tagLAUNCH_MAP_THREAD_INFO* LaunchMapThreadInfoConstruct(MapDriveMgr.tagLAUNCH_MAP_THREAD_INFO* info)
    {
        // The thread info starts with a MapDriveInfo, so constructing that part at offset 0 is all
        // the setup it gets here.
        MapDriveInfoConstruct((MapDriveInfo*)info);
        return info;
    }

    /// Return type: void
    ///pInfo: MapDriveInfo*
    ///bStart: int
    internal static unsafe void adfj(MapDriveMgr* mgr, MapDriveInfo* pInfo, int bStart)
    {
        // Calls adfk twice with the same manager, info and start flag: first with 1, then with 3.
        adfk(mgr, pInfo, bStart, 1u);
        adfk(mgr, pInfo, bStart, 3u);
    }

    /// Return type: void
    ///rPosition: POSITION**
    ///rKey: wchar_t**
    ///rValue: MapDriveInfo**
    internal static unsafe void MapDriveInfoMapGetNextAssoc(MapDriveInfoMap* map, __POSITION** rPosition, CString* rKey, MapDriveInfo** rValue)
    {
        // Thin typed wrapper: values come back as MapDriveInfo pointers, and the position advances
        // exactly as in CMapStringToPtr::GetNextAssoc.
        MapStringToPtrGetNextAssoc((CMapStringToPtr*)map, rPosition, rKey, (void**)rValue);
    }

    /// Return type: BOOL->int
    internal static unsafe int InitializeCOM()
    {
        // If OLE initialization fails, the function returns 0 and the message filter is left
        // alone.
        if (AfxOleInit() == 0)
        {
            return 0;
        }
        // Reads the message filter pointer at +64 of the current thread object. When one exists,
        // its two int fields at +40 and +44 are zeroed.
        COleMessageFilter* filter = ((COleMessageFilter*)*(int*)((byte*)AfxGetThread() + 64));
        if (filter != null)
        {
            *(int*)((byte*)filter + 40) = 0;
            *(int*)((byte*)filter + 44) = 0;
        }
        return 1;
    }

    /// <summary>
    /// Registers adhf to be run by _atexit_m at exit. It does nothing else.
    /// </summary>
    internal static unsafe void adhe()
    {
        _atexit_m((delegate*<void>)(&adhf));
    }

    /// Return type: int
    internal static unsafe int LoadVpnClientApi()
    {
        // The entry points are loaded first, then all seventeen function pointers are checked. A
        // single missing one makes the result 0.
        LoadVpnClientApiEntryPoints();
        if (qbw != null && qby != null && qbn != null && qcb != null && qbt != null && qbp != null && qbu != null && qbo != null && qce != null && qbs != null && qbv != null && qbq != null && qca != null && qcd != null && qbx != null && qbz != null && qcc != null)
        {
            return 1;
        }
        return 0;
    }

    /// Return type: void
    internal static unsafe void adhi(std._Bool_struct* value)
    {
    }

    /// Return type: unsigned int
    ///_First: char*
    internal static unsafe uint CharTraitsLength(sbyte* _First)
    {
        // Walks to the first zero byte. An empty string returns 0.
        sbyte* end = _First;
        while (*end != 0)
        {
            end++;
        }
        return (uint)(int)(end - _First);
    }

    /// Return type: bool
    ///_Left: int*
    ///_Right: int*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CharTraitsEqIntType(int* _Left, int* _Right)
    {
        // Compares the two int values, not the pointers.
        return *_Left == *_Right;
    }

    /// Return type: int
    internal static int CharTraitsEof()
    {
        // The end-of-file marker, -1, which is distinct from every character value.
        return -1;
    }

    /// Return type: bool
    internal static unsafe byte adhm(ApiConnectBase* conn)
    {
        // ApiConnectBase layout: +4 int, +12 pointer slot, +17 running, +18 expired, +20 int, +24
        // uint. This returns 1 exactly when the int at +20 is zero.
        return (byte)(*(int*)((byte*)conn + 20) == 0 ? 1 : 0);
    }

    /// Return type: void
    internal static unsafe void adhn(ApiConnectBase* conn)
    {
    }

    /// Return type: void
    ///running: char
    internal static unsafe void ApiConnectBaseSetRunning(ApiConnectBase* conn, byte running)
    {
        *((byte*)conn + 17) = running;
    }

    /// Return type: char
    internal static unsafe byte adhp(ApiStateChange* change)
    {
        return *((byte*)change + 28);
    }

    /// Return type: char
    internal static unsafe byte ApiStateChangeGetDeliver(ApiStateChange* change)
    {
        return *((byte*)change + 30);
    }

    /// Return type: ApiCbType
    internal static unsafe VpnEnums.ApiCbType ApiStateChangeGetType(ApiStateChange* change)
    {
        // Always reports StateChange, whatever the object holds.
        return VpnEnums.ApiCbType.StateChange;
    }

    /// Return type: void
    ///conn: vpn_state_t
    internal static unsafe void ApiStateChangeSetState(ApiStateChange* change, vpn_state_t conn)
    {
        // Only vpn_state_t.Connected sets the connected flag at +29. Every other state clears it.
        bool connected = conn == vpn_state_t.Connected;
        *(bool*)((byte*)change + 29) = connected;
    }

    /// Return type: void
    internal static unsafe void StdStringDestroy(std.StdString* str)
    {
        // Narrow strings store characters on the heap when capacity is 16 or more. Only that
        // buffer is freed, and the string is reset to the empty inline state with capacity 15.
        if (16u <= (uint)*(int*)((byte*)str + 20))
        {
            delete(((void*)*(int*)(str)));
        }
        *(int*)((byte*)str + 20) = 15;
        *(int*)((byte*)str + 16) = 0;
        *(sbyte*)str = 0;
    }

    /// Return type: int
    ///_X: int
    internal static int abs(int _X)
    {
        // Delegates to Math.Abs, which throws an OverflowException for int.MinValue instead of
        // returning a negative value.
        return Math.Abs(_X);
    }

    /// Return type: unsigned int
    internal static unsafe uint adij(ApiConnectBase* conn)
    {
        return (uint)*(int*)((byte*)conn + 24);
    }

    /// Return type: void
    ///expired: char
    internal static unsafe void ApiConnectBaseSetExpired(ApiConnectBase* conn, byte expired)
    {
        *((byte*)conn + 18) = expired;
    }

    /// Return type: bool
    internal static unsafe byte ApiConnectBaseIsExpired(ApiConnectBase* conn)
    {
        // Any non-zero byte at +18 counts as expired, and the result is normalized to exactly 1 or
        // 0.
        bool expired = *((byte*)conn + 18) != 0;
        return (byte)(expired ? 1 : 0);
    }

    /// Return type: int
    internal static unsafe int adio(ApiConnectBase* conn)
    {
        return *(int*)((byte*)conn + 4);
    }

    /// Return type: void**
    internal static unsafe void** adip(ApiConnectBase* conn)
    {
        // Returns the address of the pointer slot at +12, so callers can read or replace it in
        // place.
        return (void**)((byte*)conn + 12);
    }

    /// Return type: bool
    internal static unsafe byte ApiConnectBaseIsRunning(ApiConnectBase* conn)
    {
        return *((byte*)conn + 17);
    }

    /// Return type: void
    internal static unsafe void ApiCbMapDestroy(std.ApiCbMap* map)
    {
        // Destroying the map delegates to the tree, which owns every node.
        ApiCbMapTreeDestroy((std.ApiCbMapTree*)map);
    }

    /// Return type: void
    internal static unsafe void adjf(ApiConnectBase* conn)
    {
        // adjb runs only when the pointer slot at +12 is set. adjc runs in every case, after adjb
        // when both run.
        if (*(int*)((byte*)conn + 12) != 0)
        {
            adjb(conn);
        }
        adjc(conn);
    }

    /// Return type: basic_string*
    internal static unsafe std.StdString* StdStringConstruct(std.StdString* str)
    {
        *(int*)((byte*)str + 20) = 15;
        *(int*)((byte*)str + 16) = 0;
        *(sbyte*)str = 0;
        return str;
    }

    /// Return type: basic_string*
    ///_Ptr: char*
    internal static unsafe std.StdString* StdStringConstruct(std.StdString* str, sbyte* _Ptr)
    {
        *(int*)((byte*)str + 20) = 15;
        *(int*)((byte*)str + 16) = 0;
        *(sbyte*)str = 0;
        // Measures _Ptr up to its terminator, then assigns that many characters into the freshly
        // emptied string.
        sbyte* end = _Ptr;
        while (*end != 0)
        {
            end++;
        }
        int length = (int)(end - _Ptr);
        StdStringAssign(str, _Ptr, (uint)length);
        return str;
    }

    /// Return type: basic_string*
    ///_Ptr: char*
    internal static unsafe std.StdString* StdStringOperatorAssign(std.StdString* str, sbyte* _Ptr)
    {
        // Same length scan as the constructor. The assignment reuses the existing string, and its
        // result is returned so calls can be chained.
        sbyte* end = _Ptr;
        while (*end != 0)
        {
            end++;
        }
        int length = (int)(end - _Ptr);
        return StdStringAssign(str, _Ptr, (uint)length);
    }

    /// Return type: _Nodeptr*
    internal static unsafe std.ApiCbMapIterator* ApiCbMapEnd(std.ApiCbMapTree* tree, std.ApiCbMapIterator* result)
    {
        *(int*)result = *(int*)((byte*)tree + 4);
        // Tree layout: +4 head node, +8 element count. The head node itself serves as the end
        // iterator.
        return result;
    }

    /// Return type: bool
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApiCbMapEmpty(std.ApiCbMapTree* tree)
    {
        // The map is empty when the count at +8 is zero.
        return *(int*)((byte*)tree + 8) == 0;
    }

    /// Return type: _Nodeptr*
    internal static unsafe std.ApiCbMapIterator* ApiCbMapIteratorConstruct(std.ApiCbMapIterator* iter)
    {
        *(int*)iter = 0;
        return iter;
    }

    /// Return type: pair*
    internal static unsafe std.ApiCbMapPair* ApiCbMapIteratorDeref(std.ApiCbMapIterator* iter)
    {
        // An iterator holds a single node pointer. The key/value pair starts at +12 inside the
        // node.
        return (std.ApiCbMapPair*)(((byte*)*(int*)(iter)) + 12);
    }

    /// Return type: bool
    ///_Right: _Tree_const_iterator*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApiCbMapConstIteratorEqual(std.ApiCbMapConstIterator* iter, std.ApiCbMapConstIterator* _Right)
    {
        // Two iterators are equal when they point at the same node. Keys are not compared.
        return *(int*)iter == *(int*)_Right;
    }

    /// Return type: bool
    ///_Right: _Tree_const_iterator*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApiCbMapConstIteratorNotEqual(std.ApiCbMapConstIterator* iter, std.ApiCbMapConstIterator* _Right)
    {
        return !(*(int*)iter == *(int*)_Right);
    }

    /// Return type: basic_string*
    ///_Ptr: char*
    internal static unsafe std.StdString* StdStringAssign(std.StdString* str, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        while (*end != 0)
        {
            end++;
        }
        int length = (int)(end - _Ptr);
        return StdStringAssign(str, _Ptr, (uint)length);
    }

    /// Return type: allocator*
    internal static unsafe std.CharAllocator* StdCharAllocatorConstruct(std.CharAllocator* alloc)
    {
        return alloc;
    }

    /// Return type: unsigned int
    internal static unsafe uint ApiCbMapSize(std.ApiCbMapTree* tree)
    {
        // Returns the count at +8, which matches the number of nodes other than the head.
        return (uint)*(int*)((byte*)tree + 8);
    }

    /// Return type: _Nodeptr*
    ///_Keyval: ApiCbType*
    internal static unsafe std.ApiCbMapIterator* ApiCbMapLowerBound(std.ApiCbMapTree* tree, std.ApiCbMapIterator* result, VpnEnums.ApiCbType* _Keyval)
    {
        *(int*)result = (int)ApiCbMapLbound(tree, _Keyval);
        return result;
    }

    /// Return type: _Node**
    internal static unsafe std.ApiCbMapTreeNod._Node** ApiCbMapLeftmost(std.ApiCbMapTree* tree)
    {
        // The head node links the whole tree: its left field points to the leftmost node, its
        // parent field to the root, and its right field to the rightmost node.
        return (std.ApiCbMapTreeNod._Node**)((byte*)*(int*)((byte*)tree + 4));
    }

    /// Return type: _Node**
    internal static unsafe std.ApiCbMapTreeNod._Node** ApiCbMapRightmost(std.ApiCbMapTree* tree)
    {
        return (std.ApiCbMapTreeNod._Node**)(((byte*)*(int*)((byte*)tree + 4)) + 8);
    }

    /// Return type: _Node**
    internal static unsafe std.ApiCbMapTreeNod._Node** ApiCbMapRoot(std.ApiCbMapTree* tree)
    {
        return (std.ApiCbMapTreeNod._Node**)(((byte*)*(int*)((byte*)tree + 4)) + 4);
    }

    /// Return type: void
    internal static unsafe void ApiCbMapFreeHead(std.ApiCbMapTreeVal* tree)
    {
        delete(((void*)*(int*)((byte*)tree + 4)));
    }

    /// Return type: sbyte*
    ///_Pnode: _Node*
    internal static unsafe sbyte* ApiCbMapNodeColor(std.ApiCbMapTreeNod._Node* _Pnode)
    {
        // Node layout: +0 left, +4 parent, +8 right, +12 pair (key int, then value pointer), +20
        // colour byte, +21 nil flag.
        return (sbyte*)((byte*)_Pnode + 20);
    }

    /// Return type: sbyte*
    ///_Pnode: _Node*
    internal static unsafe sbyte* ApiCbMapNodeIsNil(std.ApiCbMapTreeNod._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 21);
    }

    /// Return type: ApiCbType*
    ///_Pnode: _Node*
    internal static unsafe VpnEnums.ApiCbType* ApiCbMapNodeKey(std.ApiCbMapTreeNod._Node* _Pnode)
    {
        return (VpnEnums.ApiCbType*)((byte*)_Pnode + 12);
    }

    /// Return type: _Node**
    ///_Pnode: _Node*
    internal static unsafe std.ApiCbMapTreeNod._Node** ApiCbMapNodeLeft(std.ApiCbMapTreeNod._Node* _Pnode)
    {
        return (std.ApiCbMapTreeNod._Node**)_Pnode;
    }

    /// Return type: _Node**
    ///_Pnode: _Node*
    internal static unsafe std.ApiCbMapTreeNod._Node** ApiCbMapNodeParent(std.ApiCbMapTreeNod._Node* _Pnode)
    {
        return (std.ApiCbMapTreeNod._Node**)((byte*)_Pnode + 4);
    }

    /// Return type: _Node**
    ///_Pnode: _Node*
    internal static unsafe std.ApiCbMapTreeNod._Node** ApiCbMapNodeRight(std.ApiCbMapTreeNod._Node* _Pnode)
    {
        return (std.ApiCbMapTreeNod._Node**)((byte*)_Pnode + 8);
    }

    /// Return type: pair*
    ///_Pnode: _Node*
    internal static unsafe std.ApiCbMapPair* ApiCbMapNodeValue(std.ApiCbMapTreeNod._Node* _Pnode)
    {
        return (std.ApiCbMapPair*)((byte*)_Pnode + 12);
    }

    /// Return type: _Alty*
    internal static unsafe std.ApiCbMapPairAllocator* ApiCbMapPairAllocatorConstruct(std.ApiCbMapPairAllocator* alloc)
    {
        return alloc;
    }

    /// Return type: bool
    ///_Left: ApiCbType*
    ///_Right: ApiCbType*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApiCbMapKeyLess(std.ApiCbTypeLess* comparer, VpnEnums.ApiCbType* _Left, VpnEnums.ApiCbType* _Right)
    {
        // Keys are ordered by their integer value, so the map iterates from the smallest ApiCbType
        // upward.
        return *(int*)_Left < *(int*)_Right;
    }

    /// Return type: void
    ///_Ptr: _Node*
    internal static unsafe void ApiCbMapNodeAllocatorDeallocate(std.ApiCbMapNodeAllocator* alloc, std.ApiCbMapTreeNod._Node* _Ptr, uint count)
    {
        // The count is ignored and delete frees the single node.
        delete(_Ptr);
    }

    /// Return type: _Nodeptr*
    ///_Pnode: _Nodeptr*
    ///_Plist: _Alloc*
    internal static unsafe std.ApiCbMapIterator* ApiCbMapIteratorConstruct(std.ApiCbMapIterator* iter, std.ApiCbMapTreeNod._Node* _Pnode, std.ApiCbMapTreeVal* _Plist)
    {
        *(int*)(iter) = (int)(_Pnode);
        return iter;
    }

    /// Return type: pair*
    internal static unsafe std.ApiCbMapPair* ApiCbMapIteratorArrow(std.ApiCbMapIterator* iter)
    {
        return (std.ApiCbMapPair*)(((byte*)*(int*)(iter)) + 12);
    }

    /// Return type: _Tree_iterator*
    internal static unsafe std.ApiCbMapIterator* ApiCbMapIteratorIncrement(std.ApiCbMapIterator* iter)
    {
        // Both the mutable and const iterators are bit-compatible with the unchecked iterator, so
        // they share one increment routine.
        ApiCbMapUncheckedIteratorIncrement((std.ApiCbMapUncheckedIterator*)iter);
        return iter;
    }

    /// Return type: _Tree_const_iterator*
    internal static unsafe std.ApiCbMapConstIterator* ApiCbMapConstIteratorConstruct(std.ApiCbMapConstIterator* iter)
    {
        *(int*)iter = 0;
        return iter;
    }

    /// Return type: _Tree_const_iterator*
    internal static unsafe std.ApiCbMapConstIterator* ApiCbMapConstIteratorIncrement(std.ApiCbMapConstIterator* iter)
    {
        ApiCbMapUncheckedIteratorIncrement((std.ApiCbMapUncheckedIterator*)iter);
        return iter;
    }

    /// Return type: _Node*
    internal static unsafe std.ApiCbMapTreeNod._Node* ApiCbMapUncheckedIteratorNode(std.ApiCbMapUncheckedIterator* iter)
    {
        return ((std.ApiCbMapTreeNod._Node*)*(int*)(iter));
    }

    /// Return type: _Alty*
    ///_Right: _Alty*
    internal static unsafe std.ApiCbMapPairAllocator* ApiCbMapPairAllocatorConstruct(std.ApiCbMapPairAllocator* alloc, std.ApiCbMapPairAllocator* _Right)
    {
        return alloc;
    }

    /// Return type: _Tree_const_iterator*
    ///_Pnode: _Nodeptr*
    ///_Plist: _Alloc*
    internal static unsafe std.ApiCbMapConstIterator* ApiCbMapConstIteratorConstruct(std.ApiCbMapConstIterator* iter, std.ApiCbMapTreeNod._Node* _Pnode, std.ApiCbMapTreeVal* _Plist)
    {
        *(int*)(iter) = (int)(_Pnode);
        return iter;
    }

    /// Return type: pair*
    internal static unsafe std.ApiCbMapPair* ApiCbMapConstIteratorArrow(std.ApiCbMapConstIterator* iter)
    {
        return (std.ApiCbMapPair*)(((byte*)*(int*)(iter)) + 12);
    }

    /// Return type: _Tree_const_iterator*
    internal static unsafe std.ApiCbMapUncheckedIterator* ApiCbMapUncheckedIteratorConstruct(std.ApiCbMapUncheckedIterator* iter)
    {
        *(int*)iter = 0;
        return iter;
    }

    /// Return type: bool
    ///_Ptr: char*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StdStringInside(std.StdString* str, sbyte* _Ptr)
    {
        // A null pointer is never inside. Otherwise the check is done against whichever buffer is
        // active, inline or heap.
        if (_Ptr != null)
        {
            uint capacity = (uint)*(int*)((byte*)str + 20);
            sbyte* buffer;
            if (16u <= capacity)
            {
                buffer = *(sbyte**)str;
            }
            else
            {
                buffer = (sbyte*)str;
            }
            // Half-open range: for size 5, pointers buffer through buffer + 4 are inside and
            // buffer + 5 is not.
            if (_Ptr >= buffer && buffer + *(int*)((byte*)str + 16) > _Ptr)
            {
                return true;
            }
        }
        return false;
    }

    /// Return type: _Node**
    ///_Parg: comparer*
    ///_Al: _Alty*
    internal static unsafe std.ApiCbMapTreeNod* ApiCbMapTreeConstruct(std.ApiCbMapTreeNod* tree, std.ApiCbTypeLess* _Parg, std.ApiCbMapPairAllocator* _Al)
    {
        return tree;
    }

    /// Return type: _Node*
    ///_Count: unsigned int
    internal static unsafe std.ApiCbMapTreeNod._Node* ApiCbMapNodeAllocatorAllocate(std.ApiCbMapNodeAllocator* alloc, uint _Count)
    {
        // Allocates _Count nodes through StdAllocateApiCbMapNodes, passing no hint.
        return StdAllocateApiCbMapNodes(_Count, null);
    }

    /// Return type: _Tree_iterator*
    ///_Pnode: _Nodeptr*
    ///_Plist: _Alloc*
    internal static unsafe std.ApiCbMapUncheckedIterator* ApiCbMapUncheckedIteratorConstruct(std.ApiCbMapUncheckedIterator* iter, std.ApiCbMapTreeNod._Node* _Pnode, std.ApiCbMapTreeVal* _Plist)
    {
        *(int*)(iter) = (int)(_Pnode);
        return iter;
    }

    /// Return type: void
    ///_Rootnode: _Node*
    internal static unsafe void ApiCbMapEraseSubtree(std.ApiCbMapTree* tree, std.ApiCbMapTreeNod._Node* _Rootnode)
    {
        std.ApiCbMapTreeNod._Node* node = _Rootnode;
        // Stops at the nil sentinel, so the head and nil nodes are never deleted. The right
        // subtree is handled by recursion and the left chain by this loop, which keeps recursion
        // depth bounded by the tree's height.
        while (*((sbyte*)node + 21) == 0)
        {
            ApiCbMapEraseSubtree(tree, ((std.ApiCbMapTreeNod._Node*)*(int*)((byte*)node + 8)));
            // The left child is saved before deletion, because the node's memory, including its
            // link fields, is gone after delete.
            node = ((std.ApiCbMapTreeNod._Node*)*(int*)(node));
            delete(_Rootnode);
            _Rootnode = node;
        }
    }

    /// Return type: _Node**
    ///_Parg: const ?$_Tmap_traits@W4ApiCbType@VpnEnums@@PAVApiConnectBase@@U?$less@W4ApiCbType@VpnEnums@@@std@@_N$0A@@std@@@_1@@std@@*
    internal static unsafe std.ApiCbMapTraits* ApiCbMapTreeValueConstruct(std.ApiCbMapTraits* tree, std.ApiCbTypeLess _Parg)
    {
        return tree;
    }

    /// Return type: pair*
    ///_Val1: ApiCbType*
    ///_Val2: ApiConnectBase**
    internal static unsafe std.ApiCbMapPair* ApiCbMapPairConstruct(std.ApiCbMapPair* pair, VpnEnums.ApiCbType* _Val1, ApiConnectBase** _Val2)
    {
        *(int*)pair = *(int*)_Val1;
        *(int*)((byte*)pair + 4) = *(int*)_Val2;
        return pair;
    }

    /// Return type: _Pairib*
    ///_Val: pair<const ApiCbType, ApiConnectBase*>*
    internal static unsafe std.ApiCbMapInsertResult* ApiCbMapInsert(std.ApiCbMapTree* tree, std.ApiCbMapInsertResult* result, std.ApiCbMapPair* _Val)
    {
        // The node is built from _Val first, then linked into the tree with the false flag. The
        // result tells the caller the position and whether insertion happened.
        ApiCbMapLinsert(tree, result, ApiCbMapBuyNode((std.ApiCbMapTreeVal*)tree, _Val), false);
        return result;
    }

    /// Return type: pair*
    ///_Val: pair<const ApiCbType, ApiConnectBase*>*
    internal static unsafe std.ApiCbMapPair* ApiCbMapForwardPair(std.ApiCbMapPair* _Val)
    {
        return _Val;
    }

    /// Return type: void
    ///_Alval: _Alty*
    ///_Pdest: _Alloc::value_type*
    internal static unsafe void ApiCbMapDestroyPairValue(std.ApiCbMapPairAllocator* _Alval, std.ApiCbMapPair* _Pdest)
    {
    }

    /// Return type: std::_Tree_traits<ApiCbType, ApiConnectBase*, std::less<ApiCbType>, true>::value_type*
    ///_Val: pair<const ApiCbType, ApiConnectBase*>*
    internal static unsafe VpnEnums.ApiCbType* ApiCbMapPairKey(std.ApiCbMapPair* _Val)
    {
        // The key is the first field of the pair, so the pair address is also the key address.
        return (VpnEnums.ApiCbType*)_Val;
    }

    /// Return type: _Alty*
    ///_Right: _Alty*
    internal static unsafe std.ApiCbMapNodeAllocator* ApiCbMapNodeAllocatorConstruct(std.ApiCbMapNodeAllocator* alloc, std.ApiCbMapPairAllocator* _Right)
    {
        return alloc;
    }

    /// Return type: void
    ///_Ptr: pair<const ApiCbType, ApiConnectBase*>*
    internal static unsafe void ApiCbMapPairAllocatorDestroy(std.ApiCbMapPairAllocator* alloc, std.ApiCbMapPair* _Ptr)
    {
    }

    /// Return type: _Tree_iterator*
    internal static unsafe std.ApiCbMapIterator* ApiCbMapIteratorDecrement(std.ApiCbMapIterator* iter)
    {
        // Moves to the in-order predecessor through the shared unchecked routine.
        ApiCbMapUncheckedIteratorDecrement((std.ApiCbMapUncheckedIterator*)iter);
        return iter;
    }

    /// Return type: unsigned int
    internal static unsafe uint ApiCbMapMaxSize(std.ApiCbMapTree* tree)
    {
        return 536870911u;
    }

    /// Return type: _Tree_const_iterator*
    internal static unsafe std.ApiCbMapConstIterator* ApiCbMapConstIteratorDecrement(std.ApiCbMapConstIterator* iter)
    {
        ApiCbMapUncheckedIteratorDecrement((std.ApiCbMapUncheckedIterator*)iter);
        return iter;
    }

    /// Return type: unsigned int
    internal static unsafe uint ApiCbMapPairAllocatorMaxSize(std.ApiCbMapPairAllocator* alloc)
    {
        return 536870911u;
    }

    /// Return type: const ApiCbType&
    ///_Arg: const ApiCbType&
    internal static unsafe VpnEnums.ApiCbType* ApiCbMapForwardKeyArg(VpnEnums.ApiCbType* _Arg)
    {
        return _Arg;
    }

    /// Return type: ApiConnectBase*const &
    ///_Arg: ApiConnectBase*const &
    internal static unsafe ApiConnectBase** ApiCbMapForwardConnArg(ApiConnectBase** _Arg)
    {
        return _Arg;
    }

    /// Return type: _Val_types*
    ///_Val1: const ApiCbType*
    ///_Val2: ApiConnectBase*const *
    internal static unsafe std.ApiCbMapPairBase* ApiCbMapConstructInsertPair(std.ApiCbMapPairBase* pair, VpnEnums.ApiCbType* _Val1, ApiConnectBase** _Val2)
    {
        *(int*)pair = *(int*)_Val1;
        *(int*)((byte*)pair + 4) = *(int*)_Val2;
        return pair;
    }

    /// Return type: const _Alty::value_type&
    ///_Arg: const _Alty::value_type&
    internal static unsafe std.ApiCbMapPair* ApiCbMapForwardValuePair(std.ApiCbMapPair* _Arg)
    {
        return _Arg;
    }

    // ---- ActionRecord construction, the diff_t array ----

    /// Return type: ActionRecord*
    /// ActionRecord (112 bytes): +12 CString name, +20 flags, +40 kind, +72/+73, +84 list of wchar_t (CList, block size +108).
    internal static unsafe ActionRecord* ActionRecordConstruct(ActionRecord* record)
    {
        // Only the CString and the wchar_t list are initialized, with the list's block size set to
        // 10. The other fields keep whatever the memory held until ActionRecordCreateFromInfo
        // writes them.
        StringConstruct((CString*)((byte*)record + 12));
        ListInit((byte*)record + 84, 10);
        return record;
    }

    /// Return type: void
    ///nNewSize: int
    ///nGrowBy: int
    internal static unsafe void DiffArraySetSize(ActionRecordDiffArray* array, int nNewSize, int nGrowBy)
    {
        // Each diff_t element is 8 bytes. nNewSize and nGrowBy are passed through unchanged,
        // including the -1 that DiffArraySerialize uses.
        ArraySetSize(array, nNewSize, nGrowBy, 8);
    }
}
