/*
 * Helpers that work on native objects through fixed byte offsets, with pointers held as 32-bit
 * ints. They cover a registry wrapper, a walker over a byte array of id-length-value elements,
 * channel and chanspec arithmetic, signal scaling, password checking, a file backed by a byte
 * array, and copy and compare routines for adapter and action records. The registry methods share
 * one layout: key handle at +8, last Win32 status at +4, change event at +12 and view flags at
 * +20. Most registry calls leave their outcome at +4 rather than returning it. The element walker
 * keeps its current offset at +20, and searches step forward with NextElement and restore that
 * offset when nothing matches. Each Register...Cleanup method only hands a routine to _atexit_m.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Compares the six bytes at offset 12 of both nodes and returns 0 at the first byte that
    /// differs. It returns 1 only when all six match.
    /// </summary>
    internal static unsafe int IsSameNodeAddress(DPTNode* node, DPTNode* other)
    {
        var left = (byte*)((nint)node + 12);
        var right = (byte*)((nint)other + 12);
        for (var index = 0; index < 6; index++)
        {
            if (left[index] != right[index])
            {
                return 0;
            }
        }

        return 1;
    }

    /// <summary>
    /// Bit 0 of the byte at +4. For a flag byte of 0x06, this returns 0 while the second and third
    /// flags both return 1.
    /// </summary>
    internal static unsafe int GetNodeFirstFlag(DPTNode* node)
    {
        return *(byte*)((nint)node + 4) & 1;
    }

    internal static unsafe int GetNodeSecondFlag(DPTNode* node)
    {
        return *(byte*)((nint)node + 4) >> 1 & 1;
    }

    internal static unsafe int GetNodeThirdFlag(DPTNode* node)
    {
        return *(byte*)((nint)node + 4) >> 2 & 1;
    }

    /// <summary>
    /// The string is emptied first, so nBytes of 0 or less yields an empty name. IsTextUnicode then
    /// decides whether the bytes are UTF-16 or single-byte text.
    /// </summary>
    internal static unsafe void ReadNodeName(DPTNode* node, int nBytes, byte* pName, CString* strName)
    {
        StringEmpty((ATL.CSimpleString*)strName);
        if (nBytes > 0)
        {
            if (IsTextUnicode(pName, nBytes, 0) != 0)
            {
                // nBytes >> 1 is the UTF-16 character count, so an odd trailing byte is dropped; 9
                // bytes give 4 characters.
                ConvertWideToTString((char*)pName, nBytes >> 1, strName);
            }
            else
            {
                ConvertByteToTString(pName, nBytes, strName);
            }
        }
    }

    /// <summary>
    /// Only queues aazi to run at process exit; nothing is cleaned up here.
    /// </summary>
    internal static unsafe void RegisterRegistryCleanup()
    {
        _atexit_m((delegate*<void>)(&aazi));
    }

    /// <summary>
    /// The view stored here is OR'ed into the access mask of every key that AssignRegistry and
    /// WriteRegistryValue open.
    /// </summary>
    internal static unsafe void SetRegistryView(Registry* registry, uint view)
    {
        *(int*)((nint)registry + 20) = (int)view;
    }

    internal static unsafe uint GetRegistryView(Registry* registry)
    {
        var view = (uint)(*(int*)((nint)registry + 20));
        uint result;
        // Zero means no view was set, and the shared default nze is used instead.
        if (view != 0U)
        {
            result = view;
        }
        else
        {
            result = nze;
        }

        return result;
    }

    /// <summary>
    /// Makes registry hold its own handle to the key held by reg: RegOpenKeyExW with a null subkey
    /// reopens that same key. Self-assignment is skipped, because closing first would drop the very
    /// handle being copied.
    /// </summary>
    internal static unsafe Registry* AssignRegistry(Registry* registry, Registry* reg)
    {
        if ((nint)registry != (nint)reg)
        {
            int status;
            uint access;
            var view = (uint)(*(int*)((nint)registry + 20));
            if (view != 0U)
            {
                access = view;
            }
            else
            {
                access = nze;
            }

            // Closing first releases any earlier key and change event, so a previous WatchRegistry
            // registration ends here.
            CloseRegistry(registry);
            status = RegOpenKeyExW(*(HKEY__**)((nint)reg + 8), null, 0U, access | 983103U, (HKEY__**)((nint)registry + 8));
            *(int*)((nint)registry + 4) = status;
            // On failure the object is closed again, so no half-opened handle stays at +8; the
            // status is kept at +4 for the caller.
            if (status != 0)
            {
                CloseRegistry(registry);
            }
        }

        return registry;
    }

    /// <summary>
    /// Copies the path part before the first backslash (92) or terminator into buf and points *next
    /// past that backslash. For "Soft\Run", the first call gives "Soft", *bufsize 5 and next at
    /// "Run"; the second gives "Run" with next at the terminator. When buf is too small, it stores
    /// the needed size in *bufsize, returns 234 and leaves *next at path.
    /// </summary>
    internal static unsafe uint SplitRegistryPath(char* path, char** next, char* buf, uint* bufsize)
    {
        var end = path;
        *next = path;
        int copied;
        char* source;
        ushort current;
        uint required;
        var first = *(ushort*)path;
        if (first != 0)
        {
            current = first;
            // The character is tested before advancing, so a leading backslash yields an empty
            // part: "\A" gives "" and next at "A".
            while (current != 92)
            {
                end = end + 1;
                current = *(ushort*)end;
                if (current == 0)
                {
                    break;
                }
            }
        }

        // Byte distance halved is the character count, plus one for the terminator; "Soft" needs
        // 5.
        required = (uint)(int)(((nint)end - (nint)path >> 1) + 1);
        if (required > *bufsize)
        {
            *bufsize = required;
            return 234U;
        }

        copied = 0;
        source = path;
        while ((nuint)(nint)source < (nuint)(nint)end)
        {
            buf[copied] = *source;
            copied = copied + 1;
            source = source + 1;
        }

        // On success *bufsize reports the characters written including the terminator, not the
        // buffer's capacity.
        buf[copied] = '\0';
        *bufsize = (uint)(copied + 1);
        // Only one backslash is skipped, so "A\\B" yields "A", then an empty part, then "B".
        if (*(ushort*)end != 0)
        {
            end = end + 1;
        }

        *next = end;
        return 0U;
    }

    /// <summary>
    /// Closes the change event before the key and zeroes both slots, so a second call finds nothing
    /// to close. The status at +4 is overwritten only when a key was actually closed.
    /// </summary>
    internal static unsafe void CloseRegistry(Registry* registry)
    {
        var changeEvent = ((void*)*(int*)((nint)registry + 12));
        if (changeEvent != null)
        {
            CloseHandle(changeEvent);
            *(int*)((nint)registry + 12) = 0;
        }

        var key = *(HKEY__**)((nint)registry + 8);
        if (key != null)
        {
            *(int*)((nint)registry + 4) = RegCloseKey(key);
        }

        *(int*)((nint)registry + 8) = 0;
    }

    /// <summary>
    /// The byte count covers the terminator: a 5-character string is written as 12 bytes.
    /// </summary>
    internal static unsafe void SetRegistryString(Registry* registry, HKEY__* hKey, char* name, CString* value)
    {
        var length = StringGetLength((ATL.CSimpleString*)value);
        *(int*)((nint)registry + 4) = RegSetValueExW(hKey, name, 0U, 1U, (byte*)SimpleStringGetString((ATL.CSimpleString*)value), (uint)(length * 2 + 2));
    }

    /// <summary>
    /// GetBufferSetLength with the current length yields a writable pointer without changing the
    /// text. It must be paired with ReleaseBuffer after the write.
    /// </summary>
    internal static unsafe void WriteRegistryString(Registry* registry, CString* path, CString* value)
    {
        var length = StringGetLength((ATL.CSimpleString*)value);
        var buffer = StringGetBufferSetLength((ATL.CSimpleString*)value, length);
        WriteRegistryValue(registry, path, (byte*)buffer, (uint)(length * 2 + 2));
        StringReleaseBuffer((ATL.CSimpleString*)value, length);
    }

    /// <summary>
    /// Passes the array's data pointer at +4 and its element count at +8 as the byte length.
    /// </summary>
    internal static unsafe void WriteRegistryBinary(Registry* registry, CString* path, CByteArray* value)
    {
        WriteRegistryValue(registry, path, ((byte*)*(int*)((nint)value + 4)), (uint)(*(int*)((nint)value + 8)));
    }

    internal static unsafe void SetRegistryBinary(Registry* registry, HKEY__* hKey, char* vName, byte* pData, uint dwDataLen)
    {
        *(int*)((nint)registry + 4) = RegSetValueExW(hKey, vName, 0U, 3U, pData, dwDataLen);
    }

    /// <summary>
    /// Tries a value of that name first; only if that fails is the name treated as a subkey and
    /// deleted. +4 then holds the second result, and RegDeleteKeyW refuses a key that still has
    /// subkeys.
    /// </summary>
    internal static unsafe void DeleteRegistryValue(Registry* registry, HKEY__* hKey, char* vName)
    {
        var status = RegDeleteValueW(hKey, vName);
        *(int*)((nint)registry + 4) = status;
        if (status != 0)
        {
            *(int*)((nint)registry + 4) = RegDeleteKeyW(hKey, vName);
        }
    }

    /// <summary>
    /// Creates an auto-reset event that starts signaled and asks for asynchronous notification on
    /// the key and its whole subtree (watch-subtree flag 1, filter 5). On failure the event is
    /// closed and +12 is zeroed, so HasRegistryChanged reports nothing. On success the event is
    /// left set, so the first poll returns 1.
    /// </summary>
    internal static unsafe void WatchRegistry(Registry* registry)
    {
        var changeEvent = CreateEventW(null, 0, 1, null);
        *(int*)((nint)registry + 12) = (int)(changeEvent);
        if (changeEvent != null)
        {
            var status = RegNotifyChangeKeyValue(*(HKEY__**)((nint)registry + 8), 1, 5U, changeEvent, 1);
            *(int*)((nint)registry + 4) = status;
            if (status != 0)
            {
                CloseHandle(((void*)*(int*)((nint)registry + 12)));
                *(int*)((nint)registry + 12) = 0;
            }
            else
            {
                SetEvent(((void*)*(int*)((nint)registry + 12)));
            }
        }
        else
        {
            *(int*)((nint)registry + 4) = (int)GetLastError();
        }
    }

    /// <summary>
    /// Zero before WatchRegistry, after a failed watch, or after CloseRegistry.
    /// </summary>
    internal static unsafe void* GetRegistryChangeEvent(Registry* registry)
    {
        return ((void*)*(int*)((nint)registry + 12));
    }

    /// <summary>
    /// Polls without waiting; a result of 0 means the event was signaled. Because the event is
    /// auto-reset, the wait also clears it. RegNotifyChangeKeyValue reports only once per call, so
    /// the watch is re-armed each time a change is seen.
    /// </summary>
    internal static unsafe int HasRegistryChanged(Registry* registry)
    {
        void* changeEvent;
        var changed = 0;
        changeEvent = ((void*)*(int*)((nint)registry + 12));
        if (changeEvent != null && WaitForSingleObject(changeEvent, 0U) == 0U)
        {
            changed = 1;
            *(int*)((nint)registry + 4) = RegNotifyChangeKeyValue(*(HKEY__**)((nint)registry + 8), 1, 5U, ((void*)*(int*)((nint)registry + 12)), 1);
        }

        return changed;
    }

    /// <summary>
    /// Unlike the other registry methods, it returns the status instead of storing it at +4; the
    /// reserved argument is passed as null.
    /// </summary>
    internal static unsafe uint QueryRegistryInfo(
        Registry* registry, char* lpClass, uint* lpcClass, uint* lpcSubKeys, uint* lpcMaxSubKeyLen, uint* lpcMaxClassLen,
        uint* lpcValues, uint* lpcMaxValueNameLen, uint* lpcMaxValueLen, uint* lpcbSecurityDescriptor, _FILETIME* lpftLastWriteTime)
    {
        return (uint)RegQueryInfoKeyW(*(HKEY__**)((nint)registry + 8), lpClass, lpcClass, null, lpcSubKeys, lpcMaxSubKeyLen, lpcMaxClassLen, lpcValues, lpcMaxValueNameLen, lpcMaxValueLen, lpcbSecurityDescriptor, lpftLastWriteTime);
    }

    internal static unsafe void RegisterHelperCleanup()
    {
        _atexit_m((delegate*<void>)(&abbr));
    }

    internal static unsafe void RegisterElementCleanup()
    {
        _atexit_m((delegate*<void>)(&abdb));
    }

    /// <summary>
    /// Reverses the four bytes. For 0x11223344, the left half is 0x44330000 and the right half is
    /// 0x2211, giving 0x44332211.
    /// </summary>
    internal static uint SwapBytes(uint val)
    {
        return ((val & 0xFF00U | (val << 16)) << 8) | ((val & 0xFF0000U | (val >> 16)) >> 8);
    }

    internal static unsafe ushort ReadUInt16(void* bytes)
    {
        // Reads a little-endian 16-bit value one byte at a time, so no alignment is needed; bytes
        // 0x34, 0x12 give 0x1234.
        return (ushort)((*((byte*)bytes + 1) << 8) | *(byte*)bytes);
    }

    /// <summary>
    /// -1 makes the next NextElement call start at offset 0.
    /// </summary>
    internal static unsafe void ResetElementPosition(IEEnumerator* enumerator)
    {
        *(int*)((nint)enumerator + 20) = -1;
    }

    /// <summary>
    /// Returns a pointer to the current element's value bytes only when the element's length byte
    /// is at least 4. That is enough for the three bytes and type byte that FindVendorElement
    /// compares.
    /// </summary>
    internal static unsafe byte* GetElementVendorData(IEEnumerator* enumerator)
    {
        var position = *(int*)((nint)enumerator + 20);
        if ((position >= 0) && (position < (*(int*)((nint)enumerator + 8) - 2)))
        {
            var element = (bcm_tlv*)(*(int*)((nint)enumerator + 4) + position);
            if (*((byte*)element + 1) >= 4U)
            {
                return (byte*)((nint)element + 2);
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first four bytes of ie as a native int when len is at least 4, otherwise 0.
    /// </summary>
    internal static unsafe uint GetGroupCipher(IEEnumerator* enumerator, byte* ie, int len)
    {
        var cipher = 0;
        if ((uint)len >= 4U)
        {
            cipher = *(int*)ie;
        }

        return (uint)cipher;
    }

    /// <summary>
    /// The six bytes ahead of the list are subtracted from len. The entry count is read
    /// little-endian at ie+4, and 4-byte entries follow from ie+6; each entry must still fit in the
    /// remaining len. Example: len 14, count 2, index 1 leaves 8, then 4, then 0, so the entry at
    /// ie+10 is returned. An index past the count, or past the data, yields 0.
    /// </summary>
    internal static unsafe uint GetPairwiseCipher(IEEnumerator* enumerator, int index, byte* ie, int len)
    {
        len = len - 6;
        if (len > 0)
        {
            var count = (ushort)((*(ie + 4 + 1) << 8) | *(ie + 4));
            for (var entry = 0; entry < count; entry++)
            {
                len = len - 4;
                if (len < 0)
                {
                    break;
                }

                if (entry == index)
                {
                    return (uint)(*(int*)(ie + 4 + 2 + (entry * 4)));
                }
            }
        }

        return 0U;
    }

    internal static unsafe uint GetAuthSuite(IEEnumerator* enumerator, int index, byte* ie, int len)
    {
        // After skipping four bytes, the pairwise list (2-byte count plus 4-byte entries) is
        // stepped over so ie lands on the second list's count. Example: len 20 with one pairwise
        // entry moves ie to offset 10, leaves len 8, and returns entry 0 from offset 12.
        ie = (byte*)((nint)ie + 4);
        len = len - 6;
        if (len > 0)
        {
            var pairwiseCount = (ushort)(*(ie + 1) << 8 | *ie);
            var skipped = pairwiseCount * 4;
            len = len - skipped;
            ie = (byte*)(skipped + (nint)ie + 2);
        }

        len = len - 2;
        if (len > 0)
        {
            var count = (ushort)(*(ie + 1) << 8) | *ie;
            for (var entry = 0; entry < count; entry++)
            {
                len = len - 4;
                if (len < 0)
                {
                    break;
                }

                if (entry == index)
                {
                    return (uint)(*(int*)(ie + 2 + (entry * 4)));
                }
            }
        }

        return 0U;
    }

    /// <summary>
    /// Searches forward from the current position; it does not restart. A match leaves the position
    /// on the element, and a miss restores the saved position. Callers that need a whole-array
    /// search reset first, as GetElementSsidCopy does.
    /// </summary>
    internal static unsafe int FindElement(IEEnumerator* enumerator, byte id)
    {
        var savedPosition = *(int*)((nint)enumerator + 20);
        while (NextElement(enumerator) != 0)
        {
            if (GetElementId(enumerator) == id)
            {
                return 1;
            }
        }

        *(int*)((nint)enumerator + 20) = savedPosition;
        return 0;
    }

    /// <summary>
    /// An element matches when its id equals id, its first three value bytes equal oui, and its
    /// fourth equals oui_type. Elements with fewer than four value bytes are passed over because
    /// GetElementVendorData returns null for them.
    /// </summary>
    internal static unsafe int FindVendorElement(IEEnumerator* enumerator, byte id, byte* oui, byte oui_type)
    {
        var savedPosition = *(int*)((nint)enumerator + 20);
        while (NextElement(enumerator) != 0)
        {
            if (GetElementId(enumerator) != id)
            {
                continue;
            }

            var data = GetElementVendorData(enumerator);
            if (data != null && data[0] == oui[0] && data[1] == oui[1] && data[2] == oui[2] && data[3] == oui_type)
            {
                return 1;
            }
        }

        *(int*)((nint)enumerator + 20) = savedPosition;
        return 0;
    }

    /// <summary>
    /// Removes the current element by shifting the bytes after it down and shrinking the array. It
    /// returns the bytes removed (length + 2), or 0. Example: size 20, position 4 and length 6
    /// remove 8 bytes, move 8 trailing bytes to offset 4, and leave size 12.
    /// </summary>
    internal static unsafe uint RemoveCurrentElement(IEEnumerator* enumerator)
    {
        var removed = 0;
        bcm_tlv* element;
        int position, size, remaining;
        byte* following;
        var data = ((byte*)*(int*)((nint)enumerator + 4));
        size = *(int*)((nint)enumerator + 8);
        position = *(int*)((nint)enumerator + 20);
        if ((position >= 0) && (position < (size - 2)))
        {
            element = (bcm_tlv*)(position + (nint)data);
            removed = *((byte*)element + 1) + 2;
            following = (byte*)((nint)element + removed);
            // Bytes after the element. This goes negative when the element's length byte runs past
            // the end, and then nothing is removed.
            remaining = (int)(size - (nint)following + (nint)data);
            if (remaining >= 0)
            {
                memmove(element, following, (uint)remaining);
                // The position is not changed, so it now points at the element that followed the
                // removed one.
                ByteArraySetSize((CByteArray*)enumerator, size - removed, -1);
            }
            else
            {
                removed = 0;
            }
        }

        return (uint)removed;
    }

    /// <summary>
    /// Inserts iedata's bytes at the current position; a position equal to size appends. Example:
    /// size 10, position 4, 3 bytes: the size grows to 13, bytes 4..9 move to 7..12, and the new
    /// bytes fill 4..6.
    /// </summary>
    internal static unsafe void InsertElementData(IEEnumerator* enumerator, CByteArray* iedata)
    {
        byte* data;
        int position;
        var size = *(int*)((nint)enumerator + 8);
        position = *(int*)((nint)enumerator + 20);
        if ((position >= 0) && (position <= size))
        {
            int current;
            var tail = size - position;
            // The array grows first and the data pointer is read again afterwards, because
            // resizing may move the buffer.
            ByteArraySetSize((CByteArray*)enumerator, *(int*)((nint)iedata + 8) + size, -1);
            data = ((byte*)*(int*)((nint)enumerator + 4));
            current = *(int*)((nint)enumerator + 20);
            // The tail is moved before the copy so the new bytes do not overwrite it; memmove
            // handles the overlap.
            memmove((void*)(*(int*)((nint)iedata + 8) + current + (nint)data), (void*)(current + (nint)data), (uint)tail);
            memmove((void*)(*(int*)((nint)enumerator + 20) + (nint)data), ((void*)*(int*)((nint)iedata + 4)), (uint)(*(int*)((nint)iedata + 8)));
        }
    }

    /// <summary>
    /// A null copy, whether from no SSID element or a failed allocation, empties ssid and returns
    /// 0. The copy is freed after assignment, and the walker's position is unchanged.
    /// </summary>
    internal static unsafe int GetElementSsid(IEEnumerator* enumerator, CString* ssid)
    {
        sbyte* ssidText = GetElementSsidCopy(enumerator);
        if (ssidText == null)
        {
            StringEmpty((ATL.CSimpleString*)ssid);
            return 0;
        }

        StringAssign(ssid, ssidText);
        OperatorDeleteArray(ssidText);
        return 1;
    }

    /// <summary>
    /// Returns 0 when the int at +24 is zero. Otherwise it treats the current element as
    /// ccx_ssidl_ie and stores at +28 either the address of its offset 8 or 0, depending on the
    /// byte at offset 7.
    /// </summary>
    internal static unsafe int BeginSsidList(IEEnumerator* enumerator)
    {
        if (*(int*)((nint)enumerator + 24) == 0)
        {
            return 0;
        }

        var element = (ccx_ssidl_ie*)(*(int*)((nint)enumerator + 20) + *(int*)((nint)enumerator + 4));
        if (*((byte*)element + 7) != 0)
        {
            *(int*)((nint)enumerator + 28) = (int)((nint)element + 8);
        }
        else
        {
            *(int*)((nint)enumerator + 28) = 0;
        }

        return 1;
    }

    internal static unsafe void CopyElementData(IEEnumerator* enumerator, CByteArray* cb)
    {
        ByteArrayCopy(cb, (CByteArray*)enumerator);
    }

    /// <summary>
    /// Copies bytes up to and including the zero terminator and returns _Dest; the destination must
    /// have room for all of them. The destination address is computed as source plus the fixed
    /// distance between the buffers.
    /// </summary>
    internal static unsafe sbyte* __insecure_strcpy(sbyte* _Dest, sbyte* _Source)
    {
        var source = _Source;
        sbyte current;
        var offset = (int)((nint)_Dest - (nint)_Source);
        do
        {
            current = *source;
            *(sbyte*)(offset + (nint)source) = current;
            source = source + 1;
        }
        while (current != 0);

        return _Dest;
    }

    /// <summary>
    /// Size 0 with grow-by -1 empties the array and keeps its grow setting.
    /// </summary>
    internal static unsafe void ClearByteArray(CByteArray* array)
    {
        ByteArraySetSize(array, 0, -1);
    }

    /// <summary>
    /// The slot address is the data pointer plus index * 4, so index 2 is 8 bytes in. Indexes below
    /// 0 or at or past the count at +8 throw an invalid-argument exception.
    /// </summary>
    internal static unsafe uint* ElementAtDWord(CDWordArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((nint)array + 8)))
        {
            return (uint*)(nIndex * 4 + *(int*)((nint)array + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe uint* GetDWordAt(CDWordArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((nint)array + 8)))
        {
            return (uint*)(nIndex * 4 + *(int*)((nint)array + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe void RegisterChannelCleanup()
    {
        _atexit_m((delegate*<void>)(&abfl));
    }

    /// <summary>
    /// Examples: channel 6 gives 2437, 14 gives 2484, 36 gives (36 + 1000) * 5 = 5180, and 240
    /// gives (240 + 744) * 5 = 4920. Channel 0 or above 255 gives 0.
    /// </summary>
    internal static uint ChannelToFrequency(uint channel)
    {
        if ((channel != 0U) && (channel <= 255U))
        {
            uint frequency;
            if (channel < 14U)
            {
                frequency = (channel * 5U) + 2407U;
            }
            else if (channel == 14U)
            {
                frequency = 2484U;
            }
            else if (channel < 200U)
            {
                frequency = (channel + 1000U) * 5U;
            }
            else
            {
                frequency = (channel + 744U) * 5U;
            }

            return frequency;
        }

        return 0U;
    }

    /// <summary>
    /// At or below 2484 the inverse of the low formula applies (2437 gives 6). Above it, (freq -
    /// 5000) / 5 is used, and a negative result has 256 added: 4920 gives -16, then 240, which
    /// matches ChannelToFrequency(240).
    /// </summary>
    internal static uint FrequencyToChannel(uint freq)
    {
        int channel;
        if (freq <= 2484U)
        {
            if (freq == 2484U)
            {
                channel = 14;
            }
            else
            {
                channel = (int)((freq - 2407U) / 5U);
            }
        }
        else
        {
            channel = ((int)freq - 5000) / 5;
            if (channel < 0)
            {
                channel = channel + 256;
            }
        }

        return (uint)channel;
    }

    /// <summary>
    /// Clamps to -95..-40 and maps linearly onto 0..100, truncating; -70 gives 25 / 55 * 100 =
    /// 45.45, so 45.
    /// </summary>
    internal static int NoiseToPercent(int noise)
    {
        var clamped = noise;
        if (noise <= -95)
        {
            clamped = -95;
        }
        else if (noise >= -40)
        {
            clamped = -40;
        }

        return (int)(((clamped + 95) / 55D) * 100D);
    }

    /// <summary>
    /// Uses the same scale as NoiseToPercent; -60 gives 35 / 55 * 100 = 63.6, so 63, and -30 is
    /// clamped to 100.
    /// </summary>
    internal static int SignalToPercent(int level)
    {
        var clamped = level;
        if (level <= -95)
        {
            clamped = -95;
        }
        else if (level >= -40)
        {
            clamped = -40;
        }

        return (int)(((clamped + 95) / 55D) * 100D);
    }

    /// <summary>
    /// Returns 0 whatever the adapter holds.
    /// </summary>
    internal static unsafe uint GetAdapterReserved(WlAdapterBase* adapter)
    {
        return 0U;
    }

    /// <summary>
    /// Maps any nonzero result of abwl on the value at +4 to 1.
    /// </summary>
    internal static unsafe int QueryAdapterState(WlAdapterBase* adapter)
    {
        int state;
        if (abwl(*(int*)((nint)adapter + 4)) != 0)
        {
            state = 1;
        }
        else
        {
            state = 0;
        }

        return state;
    }

    /// <summary>
    /// Reads the password pointer at +0, the minimum length at +4 and the maximum at +8. A password
    /// exactly at the maximum passes only if every character is in oeb. Any other length passes
    /// when it is between the minimum and maximum - 1. With minimum 8 and maximum 64: 64 hex digits
    /// give 1, 64 characters including 'g' give 0, 12 characters of any kind give 1, and 7 give 0.
    /// </summary>
    internal static unsafe int ValidatePSKPassword(_VALIDATE_INFO* info)
    {
        uint length, index;
        char* cursor;
        var password = (char*)*(int*)info;
        cursor = password;
        if (*(short*)password != 0)
        {
            do
            {
                cursor = cursor + 1;
            }
            while (*(short*)cursor != 0);
        }

        length = (uint)(int)(((nint)cursor - (nint)password) >> 1);
        int validCount;
        var maxLength = (uint)(*(int*)((nint)info + 8));
        if (length == maxLength)
        {
            validCount = 0;
            index = 0U;
            if (0U < length)
            {
                // The scan stops at the first character not found in oeb, so validCount reaches
                // the length only when all characters are found.
                while (wcschr(oeb, password[index]) != null)
                {
                    validCount = validCount + 1;
                    index = index + 1U;
                    if (index >= length)
                    {
                        break;
                    }
                }
            }

            if ((uint)validCount == length)
            {
                return 1;
            }

            return 0;
        }

        if ((length >= (uint)(*(int*)((nint)info + 4))) && (length <= (maxLength - 1U)))
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Stores the name into the CString at +12; a null name throws an invalid-argument exception
    /// instead.
    /// </summary>
    internal static unsafe void SetFilePath(CFile* file, char* lpszNewName)
    {
        if (lpszNewName != null)
        {
            StringAssign((CString*)((nint)file + 12), lpszNewName);
        }
        else
        {
            AfxThrowInvalidArgException();
        }
    }

    internal static unsafe void RegisterFileCleanup()
    {
        _atexit_m((delegate*<void>)(&ably));
    }

    /// <summary>
    /// The file takes over the caller's array without copying it. It keeps the array at +48, the
    /// array's buffer at +36, the array's current size in both +32 and +28, and the grow flag at
    /// +44.
    /// </summary>
    internal static unsafe void AttachByteArray(CByteArrayFile* file, CByteArray* pArray, int bAllowGrow)
    {
        *(int*)((nint)file + 48) = (int)pArray;
        *(int*)((nint)file + 36) = *(int*)((nint)pArray + 4);
        var size = *(int*)((nint)pArray + 8);
        *(int*)((nint)file + 32) = size;
        *(int*)((nint)file + 28) = size;
        *(int*)((nint)file + 44) = bAllowGrow;
    }

    /// <summary>
    /// The memory is released by sizing the attached array to 0.
    /// </summary>
    internal static unsafe void FreeByteArrayMemory(CByteArrayFile* file, byte* lpMem)
    {
        ByteArraySetSize(((CByteArray*)*(int*)((nint)file + 48)), 0, -1);
    }

    /// <summary>
    /// Trims the array to the length at +32 and frees its spare capacity before clearing the file's
    /// fields, because the array is reached through +48. The caller then owns the returned array.
    /// </summary>
    internal static unsafe CByteArray* DetachByteArray(CByteArrayFile* file)
    {
        ByteArraySetSize(((CByteArray*)*(int*)((nint)file + 48)), *(int*)((nint)file + 32), -1);
        ByteArrayFreeExtra(((CByteArray*)*(int*)((nint)file + 48)));
        var array = *(int*)((nint)file + 48);
        *(int*)((nint)file + 48) = 0;
        *(int*)((nint)file + 36) = 0;
        *(int*)((nint)file + 28) = 0;
        return (CByteArray*)array;
    }

    internal static unsafe CRuntimeClass* GetByteArrayFileClass()
    {
        return FileGetThisClass();
    }

    internal static unsafe void RegisterByteArrayFileCleanup()
    {
        _atexit_m((delegate*<void>)(&abnr));
    }

    internal static unsafe void RegisterFileUtilityCleanup()
    {
        _atexit_m((delegate*<void>)(&aboz));
    }

    /// <summary>
    /// If attribute bit 0 is set, it is cleared while the other attributes are kept, and then the
    /// file is removed.
    /// </summary>
    internal static unsafe void RemoveFile(char* lpszFile)
    {
        var attributes = GetFileAttributesW(lpszFile);
        if ((attributes & 1U) != 0U)
        {
            SetFileAttributesW(lpszFile, attributes & 0xFFFFFFFEU);
        }

        FileRemove(lpszFile, 0);
    }

    internal static unsafe void RegisterAdapterCleanup()
    {
        _atexit_m((delegate*<void>)(&abqh));
    }

    /// <summary>
    /// The stored error code is kept at +44.
    /// </summary>
    internal static unsafe void SetAdapterError(AdapterBase* adapter, uint dwErrCode)
    {
        *(int*)((nint)adapter + 44) = (int)dwErrCode;
    }

    /// <summary>
    /// Self-assignment returns at once. Otherwise CopyAdapterInfo copies seven strings (offsets 0,
    /// 4, 8, 12, 16, 20 and 32) and the two ints at 24 and 28.
    /// </summary>
    internal static unsafe AdapterInfo* AssignAdapterInfo(AdapterInfo* target, AdapterInfo* info)
    {
        if ((nint)target == (nint)info)
        {
            return target;
        }

        CopyAdapterInfo(target, info);
        return target;
    }

    internal static unsafe void CopyAdapterInfo(AdapterInfo* target, AdapterInfo* info)
    {
        StringAssign((CString*)target, (CString*)info);
        StringAssign((CString*)((nint)target + 4), (CString*)((nint)info + 4));
        StringAssign((CString*)((nint)target + 8), (CString*)((nint)info + 8));
        StringAssign((CString*)((nint)target + 12), (CString*)((nint)info + 12));
        StringAssign((CString*)((nint)target + 16), (CString*)((nint)info + 16));
        StringAssign((CString*)((nint)target + 20), (CString*)((nint)info + 20));
        StringAssign((CString*)((nint)target + 32), (CString*)((nint)info + 32));
        *(int*)((nint)target + 24) = *(int*)((nint)info + 24);
        *(int*)((nint)target + 28) = *(int*)((nint)info + 28);
    }

    /// <summary>
    /// These four methods pass the adapter's value at +4 to the matching query and return its
    /// result.
    /// </summary>
    internal static unsafe uint GetDriverDate(AdapterBase* adapter, CString* DriverDate)
    {
        return QueryDriverDate(*(int*)((nint)adapter + 4), DriverDate);
    }

    internal static unsafe int GetDriverName(AdapterBase* adapter, CString* Driver)
    {
        return QueryDriverName(*(int*)((nint)adapter + 4), Driver);
    }

    internal static unsafe int GetDriverVersion(AdapterBase* adapter, CString* strDriverVersion)
    {
        return (int)QueryDriverVersion(*(int*)((nint)adapter + 4), strDriverVersion);
    }

    internal static unsafe int GetAdapterDescription(AdapterBase* adapter, CString* Desc, ushort subvendor, ushort subdevice)
    {
        return QueryAdapterDescription(*(int*)((nint)adapter + 4), Desc, subvendor, subdevice);
    }

    internal static unsafe void RegisterChanspecCleanup()
    {
        _atexit_m((delegate*<void>)(&absb));
    }

    /// <summary>
    /// The channel byte is taken as is for bandwidth field 4096. For 6144 it is lowered by 2, and
    /// for 8192 by 6; the sideband field times 4 is then added. Example: channel 38, bandwidth
    /// 6144, sideband 0x100 gives 36 + 4 = 40. Channel 42, bandwidth 8192, sideband 0x200 gives 36
    /// + 8 = 44.
    /// </summary>
    internal static byte chspec_ctlchan(ushort chspec)
    {
        var bandwidth = (ushort)(chspec & 0x3800U);
        if (bandwidth == 4096)
        {
            return (byte)chspec;
        }

        byte lowChannel = default;
        if (bandwidth == 6144)
        {
            lowChannel = (byte)((byte)chspec - 2U);
        }
        else if (bandwidth == 8192)
        {
            lowChannel = (byte)((byte)chspec - 6U);
        }

        return (byte)((((chspec & 0x700) >> 8) * 4) + lowChannel);
    }

    /// <summary>
    /// Returns true for a malformed value. Band 0 accepts only bandwidth 4096 with channel 1..14
    /// and no sideband, or 6144 with channel 3..11 and sideband at most 256. Band 49152 accepts
    /// 12288 when both 4-bit fields are below 6 and the second is not above the first. It also
    /// accepts 4096, 6144, 8192 and 10240 with channel at most 224 and a sideband limit per
    /// bandwidth. Any other band is malformed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool wf_chspec_malformed(ushort chanspec)
    {
        uint bandwidth = chanspec & 0x3800U;
        var channel = (uint)(byte)chanspec;
        var sideband = (ushort)(chanspec & 0x700);
        var band = (ushort)(chanspec & 0xC000U);
        if (band == 0)
        {
            if (bandwidth == 4096)
            {
                return (channel < 1U) || (channel > 14U) || (sideband != 0);
            }

            if (bandwidth == 6144)
            {
                // Channels below 3 wrap around in the unsigned subtraction, so channel 2 gives a
                // huge value and is rejected.
                return ((channel - 3U) > 8U) || (sideband > 256);
            }

            return true;
        }

        if (band != 49152)
        {
            return true;
        }

        if (bandwidth == 12288)
        {
            uint primary = chanspec & 0xFU;
            uint secondary = (chanspec & 0xF0U) >> 4;
            if ((primary < 6U) && (secondary < 6U))
            {
                return secondary <= primary;
            }

            return true;
        }

        if ((bandwidth != 4096) && (bandwidth != 6144) && (bandwidth != 8192) && (bandwidth != 10240))
        {
            return true;
        }

        if (channel > 224U)
        {
            return true;
        }

        if (bandwidth == 4096)
        {
            return sideband != 0;
        }

        if (bandwidth == 6144)
        {
            return sideband > 256;
        }

        if (bandwidth == 8192)
        {
            return sideband > 768;
        }

        return false;
    }

    /// <summary>
    /// Keeps the channel byte and maps the legacy fields to band, bandwidth and sideband, returning
    /// 255 when the result is malformed. Example: 0x2B06 has 0x2000 in the top nibble (no band
    /// bits) and 0x800 in bits 10-11 (bandwidth 0x1000), so the result is 0x1006.
    /// </summary>
    internal static ushort chspec_from_legacy(ushort legacy_chspec)
    {
        ushort chanspec = (byte)legacy_chspec;
        if ((ushort)(legacy_chspec & 0xF000U) != 8192)
        {
            chanspec = (ushort)(chanspec | 0xC000U);
        }

        if ((ushort)(legacy_chspec & 0xC00U) == 2048)
        {
            chanspec = (ushort)(chanspec | 0x1000U);
        }
        else
        {
            chanspec = (ushort)(chanspec | 0x1800U);
            if ((ushort)(legacy_chspec & 0x300U) != 256)
            {
                chanspec = (ushort)(chanspec | 0x100U);
            }
        }

        if (wf_chspec_malformed(chanspec))
        {
            return 255;
        }

        return chanspec;
    }

    /// <summary>
    /// Malformed values give 0. Example: 0x1006 has band 0 and bandwidth 4096, so the result is
    /// 0x2000 | 0xB00 | 6 = 0x2B06, which chspec_from_legacy turns back into 0x1006.
    /// </summary>
    internal static ushort chspec_to_legacy(ushort chspec)
    {
        if (wf_chspec_malformed(chspec))
        {
            return 0;
        }

        ushort legacy = (byte)chspec;
        if ((ushort)(chspec & 0xC000U) == 0)
        {
            legacy = (ushort)(legacy | 0x2000U);
        }
        else
        {
            legacy = (ushort)(legacy | 0x1000U);
        }

        if ((ushort)(chspec & 0x3800U) == 4096)
        {
            legacy = (ushort)(legacy | 0xB00U);
        }
        else
        {
            legacy = (ushort)(legacy | 0xC00U);
            if ((ushort)(chspec & 0x700) == 0)
            {
                legacy = (ushort)(legacy | 0x100U);
            }
            else
            {
                legacy = (ushort)(legacy | 0x200U);
            }
        }

        return legacy;
    }

    /// <summary>
    /// Only version 1 is converted; any other version passes through unchanged.
    /// </summary>
    internal static ushort chspec_to_current(ushort channelSpec, int ver)
    {
        if (ver == 1)
        {
            channelSpec = chspec_from_legacy(channelSpec);
        }

        return channelSpec;
    }

    internal static ushort chspec_to_driver(ushort channelSpec, int ver)
    {
        if (ver == 1)
        {
            channelSpec = chspec_to_legacy(channelSpec);
        }

        return channelSpec;
    }

    internal static unsafe void RegisterStringMapCleanup()
    {
        _atexit_m((delegate*<void>)(&abtj));
    }

    /// <summary>
    /// Stores the pointer into the slot that MapStringToPtrAt returns for key.
    /// </summary>
    internal static unsafe void SetMapValue(CMapStringToPtr* map, char* key, void* newValue)
    {
        *(int*)MapStringToPtrAt(map, key) = (int)newValue;
    }

    /// <summary>
    /// Returns the marker value -1 rather than a node when the count at +12 is nonzero, and null
    /// for an empty map.
    /// </summary>
    internal static unsafe __POSITION* GetMapStartPosition(CMapStringToPtr* map)
    {
        var position = 0;
        if (*(int*)((nint)map + 12) != 0)
        {
            position = ~position;
        }

        return (__POSITION*)position;
    }

    internal static unsafe void RegisterParamCleanup()
    {
        _atexit_m((delegate*<void>)(&abux));
    }

    /// <summary>
    /// Constructs the CString at the start of the value in place and returns the same pointer.
    /// </summary>
    internal static unsafe tagADAPTER_PARAM_VAL* InitializeParamValue(tagADAPTER_PARAM_VAL* value)
    {
        StringConstruct((CString*)value);
        return value;
    }

    internal static unsafe void GetNextParam(AdapterParamMap* map, __POSITION** rPosition, CString* rKey, tagADAPTER_PARAM_VAL** rValue)
    {
        MapStringToPtrGetNextAssoc((CMapStringToPtr*)map, rPosition, rKey, (void**)rValue);
    }

    /// <summary>
    /// A null position throws. Otherwise the position advances to the node's first field, and the
    /// string at +8 of the current node is returned.
    /// </summary>
    internal static unsafe CString* GetNextString(CStringList* list, __POSITION** rPosition)
    {
        var node = (CStringList.CNode*)*rPosition;
        if (node == null)
        {
            AfxThrowInvalidArgException();
        }

        *(int*)rPosition = *(int*)node;
        return (CString*)((nint)node + 8);
    }

    internal static unsafe void RegisterActionCleanup()
    {
        _atexit_m((delegate*<void>)(&abxw));
    }

    internal static unsafe void RemoveAllNodes(dau* list)
    {
        PtrListDestroy((CPtrList*)list);
    }

    internal static unsafe void RemoveAllNodes(ParentAttributeList* list)
    {
        PtrListDestroy((CPtrList*)list);
    }

    /// <summary>
    /// Calls aerc six times; in each call the number after data equals how many values follow it
    /// (3: 0, 2, 1; 4: 3, 11, 4, 5; then four calls with one value each).
    /// </summary>
    internal static unsafe void InitializeActionData(ActionData* data)
    {
        aerc(data, 3, 0, 2, 1);
        aerc(data, 4, 3, 11, 4, 5);
        aerc(data, 1, 6);
        aerc(data, 1, 7);
        aerc(data, 1, 8);
        aerc(data, 1, 10);
    }

    /// <summary>
    /// Always destroys the contents, but frees the memory only when flags bit 0 is set. With flags
    /// 0 the object stays allocated, and the pointer is returned either way.
    /// </summary>
    internal static unsafe void* DeleteActionAttribute(tagACTION_ATTRIBUTE_ST* attribute, uint flags)
    {
        ActionAttributeDestroy(attribute);
        if ((flags & 1U) != 0U)
        {
            delete(attribute);
        }

        return attribute;
    }

    internal static unsafe void* DeleteParentAttribute(tagPARENT_ATTRIBUTE_ST* attribute, uint flags)
    {
        ActionAttributeDestroy((tagACTION_ATTRIBUTE_ST*)attribute);
        if ((flags & 1U) != 0U)
        {
            delete(attribute);
        }

        return attribute;
    }

    /// <summary>
    /// Destroys the contents without freeing the memory.
    /// </summary>
    internal static unsafe void DestroyParentAttribute(tagPARENT_ATTRIBUTE_ST* attribute)
    {
        ActionAttributeDestroy((tagACTION_ATTRIBUTE_ST*)attribute);
    }

    /// <summary>
    /// Copies the strings at 4, 8 and 20 and the ints at 16 and 24; the fields at 0 and 12 keep
    /// their values. Self-assignment returns at once.
    /// </summary>
    internal static unsafe ActDBInfo* AssignActDBInfo(ActDBInfo* target, ActDBInfo* Info)
    {
        if ((nint)target == (nint)Info)
        {
            return target;
        }

        StringAssign((CString*)((nint)target + 4), (CString*)((nint)Info + 4));
        StringAssign((CString*)((nint)target + 8), (CString*)((nint)Info + 8));
        *(int*)((nint)target + 16) = *(int*)((nint)Info + 16);
        StringAssign((CString*)((nint)target + 20), (CString*)((nint)Info + 20));
        *(int*)((nint)target + 24) = *(int*)((nint)Info + 24);
        return target;
    }

    internal static unsafe void CopyActDBInfo(ActDBInfo* target, ActDBInfo* Info)
    {
        StringAssign((CString*)((nint)target + 4), (CString*)((nint)Info + 4));
        StringAssign((CString*)((nint)target + 8), (CString*)((nint)Info + 8));
        *(int*)((nint)target + 16) = *(int*)((nint)Info + 16);
        StringAssign((CString*)((nint)target + 20), (CString*)((nint)Info + 20));
        *(int*)((nint)target + 24) = *(int*)((nint)Info + 24);
    }

    /// <summary>
    /// The three strings are compared without regard to case, so "ABC" equals "abc"; the ints at 24
    /// and 16 must match exactly. Evaluation stops at the first mismatch.
    /// </summary>
    internal static unsafe int IsSameActDBInfo(ActDBInfo* target, ActDBInfo* Info)
    {
        if ((StringCompareNoCase((CString*)((nint)target + 4), SimpleStringGetString((ATL.CSimpleString*)((nint)Info + 4))) == 0) && (StringCompareNoCase((CString*)((nint)target + 8), SimpleStringGetString((ATL.CSimpleString*)((nint)Info + 8))) == 0) && (StringCompareNoCase((CString*)((nint)target + 20), SimpleStringGetString((ATL.CSimpleString*)((nint)Info + 20))) == 0) && (*(int*)((nint)target + 24) == *(int*)((nint)Info + 24)) && (*(int*)((nint)target + 16) == *(int*)((nint)Info + 16)))
        {
            return 1;
        }

        return 0;
    }

    internal static unsafe int IsDifferentActDBInfo(ActDBInfo* target, ActDBInfo* Info)
    {
        return IsSameActDBInfo(target, Info) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Self-assignment returns at once; otherwise CopyContDBInfo does the copy.
    /// </summary>
    internal static unsafe ContDBInfo* AssignContDBInfo(ContDBInfo* target, ContDBInfo* Info)
    {
        if ((nint)target == (nint)Info)
        {
            return target;
        }

        CopyContDBInfo(target, Info);
        return target;
    }
}

// IEEnumerator stepping, Registry::SetValue by path, the PSK hex digits.
internal partial class Module1
{
    // Characters a 64-digit PSK (hex form) may hold: ValidatePSKPassword looks each one up with wcschr.
    internal static readonly unsafe char* oeb = (char*)GCHandle.Alloc("0123456789abcdefABCDEF", GCHandleType.Pinned).AddrOfPinnedObject();

    // IEEnumerator is a CByteArray of information elements (+4 data, +8 size) with the current element's
    // offset at +20 (-1: before the first). Each element is id, length, then length bytes.
    // Next: steps to the following element; 0 (position at the end) when no whole element follows.
    internal static unsafe int NextElement(IEEnumerator* enumerator)
    {
        var data = (byte*)*(int*)((nint)enumerator + 4);
        var size = *(int*)((nint)enumerator + 8);
        var position = *(int*)((nint)enumerator + 20);
        int next;
        // Before the first element, the walk starts at offset 0.
        if (position < 0)
        {
            next = 0;
        }
        else if (position + 2 <= size)
        {
            // Steps over the header and value: position 0 with length byte 5 gives next 7.
            next = position + data[position + 1] + 2;
        }
        else
        {
            next = size;
        }

        // The checks run in order, so the length byte at next+1 is read only once the header fits.
        // Example: size 9, next 7, length byte 3 needs 12 bytes and stops the walk. Setting the
        // position to size makes later calls fail until it is reset.
        if (data == null || next + 2 > size || next + 2 + data[next + 1] > size)
        {
            *(int*)((nint)enumerator + 20) = size;
            return 0;
        }

        *(int*)((nint)enumerator + 20) = next;
        return 1;
    }

    // The id of the current element (0 when there is none).
    internal static unsafe byte GetElementId(IEEnumerator* enumerator)
    {
        var position = *(int*)((nint)enumerator + 20);
        // The whole 2-byte header must lie inside the array.
        if (position >= 0 && position + 2 <= *(int*)((nint)enumerator + 8))
        {
            return *(byte*)(*(int*)((nint)enumerator + 4) + position);
        }

        return 0;
    }

    // The SSID element (id 0) as a new zero-terminated string (the caller frees it with OperatorDeleteArray), or null.
    // The current position is kept.
    internal static unsafe sbyte* GetElementSsidCopy(IEEnumerator* enumerator)
    {
        var savedPosition = *(int*)((nint)enumerator + 20);
        // Searching from the start finds the first SSID element even when the walker already stood
        // past it.
        ResetElementPosition(enumerator);
        sbyte* ssid = null;
        if (FindElement(enumerator, 0) != 0)
        {
            var element = (byte*)(*(int*)((nint)enumerator + 4) + *(int*)((nint)enumerator + 20));
            int length = element[1];
            // One extra byte holds the terminator; a null allocation leaves ssid null and returns
            // it.
            ssid = (sbyte*)@new((uint)(length + 1));
            if (ssid != null)
            {
                for (var index = 0; index < length; index++)
                {
                    ssid[index] = (sbyte)element[2 + index];
                }

                ssid[length] = 0;
            }
        }

        *(int*)((nint)enumerator + 20) = savedPosition;
        return ssid;
    }

    // Writes a value given by a path below the registry's key ("Sub\Key\Value"): the keys on the path are
    // opened one by one (SplitRegistryPath), the last part names the value. The data is stored as REG_BINARY
    // (WriteRegistryString hands in the string with its terminator, WriteRegistryBinary the array's bytes).
    // The result goes to +4 like every other Registry call.
    internal static unsafe void WriteRegistryValue(Registry* registry, CString* path, byte* data, uint dataLength)
    {
        // The path length is counted here and sizes the component buffer below.
        var pathText = SimpleStringGetString((ATL.CSimpleString*)path);
        var pathLength = 0;
        if (pathText != null)
        {
            while (pathText[pathLength] != '\0')
            {
                pathLength = pathLength + 1;
            }
        }

        var key = *(HKEY__**)((nint)registry + 8);
        if (key == null || pathLength == 0)
        {
            // ERROR_INVALID_HANDLE / ERROR_INVALID_PARAMETER
            *(int*)((nint)registry + 4) = key == null ? 6 : 87;
            return;
        }

        var access = GetRegistryView(registry) | 983103U;
        // The buffer holds the whole path plus a terminator, so every component fits.
        // componentSize is reset on each pass because SplitRegistryPath overwrites it.
        var component = (char*)@new((uint)((pathLength + 1) * 2));
        HKEY__* opened = null;
        int status;
        var current = pathText;
        while (true)
        {
            char* next;
            var componentSize = (uint)(pathLength + 1);
            status = (int)SplitRegistryPath(current, &next, component, &componentSize);
            if (status != 0)
            {
                break;
            }

            if (*(ushort*)next == 0)
            {
                // SplitRegistryPath hands out the last part: the value name.
                status = RegSetValueExW(key, component, 0U, 3U, data, dataLength);
                break;
            }

            // Each key is opened from the key before it, so the previous intermediate key is
            // closed only after its child is opened. At most one opened handle is held at a time,
            // and the registry's own key at +8 is never closed here. For "A\B\V", A is opened, B
            // is opened from A, A is closed, V is written on B, and B is closed.
            HKEY__* child = null;
            status = RegOpenKeyExW(key, component, 0U, access, &child);
            if (opened != null)
            {
                RegCloseKey(opened);
                opened = null;
            }

            // A failed open stops the walk; its status is the one stored at +4.
            if (status != 0)
            {
                break;
            }

            opened = child;
            key = child;
            current = next;
        }

        // A path ending in a backslash such as "A\" writes a value named "A" on the starting key,
        // because the split already leaves next at the terminator.
        if (opened != null)
        {
            RegCloseKey(opened);
        }

        delete(component);
        *(int*)((nint)registry + 4) = status;
    }
}
