/*
 * Provides the behaviour of a network list view, its extended header control and a push button
 * with a drop-down menu, plus bounds-checked accessors and archive serialization for several
 * MFC-style arrays, all by reading and writing raw offsets in native objects. The extended header
 * keeps per-column item data whose first int is a visible flag and whose second is a saved width;
 * hiding a column saves its width and sets it to 0, showing restores it. The network list embeds
 * that header at +316 and holds its own 76-byte net records at +224/+228, which SelectNets matches
 * against another array with IsSameNetwork. The array helpers share one layout, with the data
 * pointer at +4 and the count at +8; serializing writes or reads the count by the archive's load
 * bit, then moves the element bytes in chunks. A set of comparers returning -1, 0 or 1 orders
 * records by single fields.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns 1 when both records hold the same int at +8 and case-sensitively equal strings at
    /// +4, else 0.
    /// </summary>
    internal static unsafe int IsSameNetwork(CNetDisplayList.CNetData* a, CNetDisplayList.CNetData* net)
    {
        int result;
        if (*(int*)((byte*)a + 8) == *(int*)((byte*)net + 8)
            && CStringCompare((CString*)((byte*)a + 4), SimpleStringGetString((ATL.CSimpleString*)((byte*)net + 4))) == 0)
        {
            result = 1;
        }
        else
        {
            return 0;
        }
        // If both records also have a nonzero six-byte field at +24..+29, those bytes must match
        // as well, tested as three ushort XORs OR-ed together; if either field is all zero, the
        // first test decides alone. Example: same +8 and string, a's six bytes all zero → 1
        // whatever net's bytes are.
        if ((byte)(*((byte*)a + 24) | *((byte*)a + 25) | *((byte*)a + 26) | *((byte*)a + 27) | *((byte*)a + 28) | *((byte*)a + 29)) != 0
            && (byte)(*((byte*)net + 24) | *((byte*)net + 25) | *((byte*)net + 26) | *((byte*)net + 27) | *((byte*)net + 28) | *((byte*)net + 29)) != 0)
        {
            result = (ushort)((*(ushort*)((byte*)a + 28) ^ *(ushort*)((byte*)net + 28))
                | (*(ushort*)((byte*)a + 24) ^ *(ushort*)((byte*)net + 24))
                | (*(ushort*)((byte*)a + 26) ^ *(ushort*)((byte*)net + 26))) == 0 ? 1 : 0;
        }
        return result;
    }

    /// <summary>
    /// Returns 1 only when the int at +8, the field IsSameNetwork matches first, is zero.
    /// </summary>
    internal static unsafe int IsNetIdEmpty(CNetDisplayList.CNetData* a)
    {
        int result;
        if (*(int*)((byte*)a + 8) == 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe AFX_MSGMAP* SortableHeaderCtrl_GetMessageMap(SortableHeaderCtrl* header)
    {
        return SortableHeaderCtrlGetThisMessageMap();
    }

    internal static unsafe void SortableHeaderCtrl_UpdateAllItems(SortableHeaderCtrl* header)
    {
        // HDM_GETITEMCOUNT (0x1200) on the header HWND at +32, read once; a count of 0 or the -1
        // error return runs no iteration.
        int itemCount = SendMessageW((HWND__*)(*(int*)((byte*)header + 32)), 0x1200U, 0U, 0);
        int index = 0;
        if (0 < itemCount)
        {
            do
            {
                SortableHeaderCtrlUpdateItem(header, index);
                index++;
            }
            while (index < itemCount);
        }
    }

    internal static unsafe AFX_MSGMAP* HeaderCtrlEx_GetMessageMap(HeaderCtrlEx* header)
    {
        return HeaderCtrlExGetThisMessageMap();
    }

    /// <summary>
    /// Deletes each column's item data and writes 0 back into the item, so later
    /// HeaderCtrlExGetItemData calls see null rather than freed memory. The HWND and item count are
    /// re-read on every pass. The header window must still exist, since the count comes from it;
    /// both OnDestroy handlers call this before their base handler.
    /// </summary>
    internal static unsafe void HeaderCtrlEx_FreeItemData(HeaderCtrlEx* header)
    {
        int index = 0;
        HWND__* hWnd = (HWND__*)(*(int*)((byte*)header + 32));
        if (0 < SendMessageW(hWnd, 0x1200U, 0U, 0))
        {
            do
            {
                HeaderCtrlEx.ItemData* itemData = HeaderCtrlExGetItemData(header, index);
                if (itemData != null)
                {
                    delete(itemData);
                    HeaderCtrlExSetItemData(header, index, 0U);
                }
                index++;
                hWnd = (HWND__*)(*(int*)((byte*)header + 32));
            }
            while (index < SendMessageW(hWnd, 0x1200U, 0U, 0));
        }
    }

    /// <summary>
    /// For each column with item data, copies its current width into the saved-width slot (+4),
    /// then sets the width to that value if the visible flag (+0) is set, or to 0 if not. Columns
    /// without data are left alone, and a zero HWND at +32 skips everything.
    /// </summary>
    internal static unsafe void HeaderCtrlEx_ApplyColumnWidths(HeaderCtrlEx* header)
    {
        uint handle = (uint)(*(int*)((byte*)header + 32));
        if (handle != 0)
        {
            int index = 0;
            HWND__* hWnd = (HWND__*)handle;
            if (0 < SendMessageW(hWnd, 0x1200U, 0U, 0))
            {
                HeaderCtrlEx.ItemData* pItemData;
                int cx;
                do
                {
                    pItemData = HeaderCtrlExGetItemData(header, index);
                    if (pItemData != null)
                    {
                        cx = HeaderCtrlExGetItemWidth(header, index);
                        *(int*)((byte*)pItemData + 4) = cx;
                        if (*(int*)pItemData != 0)
                        {
                            HeaderCtrlExSetItemWidth(header, index, cx);
                        }
                        else
                        {
                            HeaderCtrlExSetItemWidth(header, index, 0);
                        }
                    }
                    index++;
                    hWnd = (HWND__*)(*(int*)((byte*)header + 32));
                }
                while (index < SendMessageW(hWnd, 0x1200U, 0U, 0));
            }
        }
    }

    /// <summary>
    /// Nothing changes unless idxColumn is below the item count, the column has item data and the
    /// flag actually changes, so repeating a call never overwrites the saved width. Hiding saves
    /// the current width and then collapses the column to 0; showing restores the saved width.
    /// </summary>
    internal static unsafe void HeaderCtrlEx_SetColumnVisible(HeaderCtrlEx* header, int idxColumn, int bVisib)
    {
        HWND__* hWnd = (HWND__*)(*(int*)((byte*)header + 32));
        if (idxColumn < SendMessageW(hWnd, 0x1200U, 0U, 0))
        {
            HeaderCtrlEx.ItemData* pItemData = HeaderCtrlExGetItemData(header, idxColumn);
            if (pItemData != null)
            {
                if (*(int*)pItemData != bVisib)
                {
                    *(int*)pItemData = bVisib;
                    if (bVisib != 0)
                    {
                        HeaderCtrlExSetItemWidth(header, idxColumn, *(int*)((byte*)pItemData + 4));
                    }
                    else
                    {
                        *(int*)((byte*)pItemData + 4) = HeaderCtrlExGetItemWidth(header, idxColumn);
                        HeaderCtrlExSetItemWidth(header, idxColumn, 0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// An out-of-range index counts as hidden (0), and a column with no item data counts as visible
    /// (1). Otherwise the stored flag is returned as is, which may be any nonzero value.
    /// </summary>
    internal static unsafe int HeaderCtrlEx_IsColumnVisible(HeaderCtrlEx* header, int idxColumn)
    {
        int result;
        HWND__* hWnd = (HWND__*)(*(int*)((byte*)header + 32));
        if (idxColumn >= SendMessageW(hWnd, 0x1200U, 0U, 0) || idxColumn < 0)
        {
            result = 0;
        }
        else
        {
            HeaderCtrlEx.ItemData* pItemData = HeaderCtrlExGetItemData(header, idxColumn);
            if (pItemData == null)
            {
                result = 1;
            }
            else
            {
                result = *(int*)pItemData;
            }
        }
        return result;
    }

    /// <summary>
    /// The sign of idxColumn picks the direction: a negative value searches downward from
    /// -idxColumn, clamped to the last column, and zero or positive searches upward. Returns the
    /// first visible index found, or -1. Example: 3 columns and idxColumn -5 → start at 2 and try
    /// 2, 1, 0. A backward search from column 0 can't be requested, since -0 is 0 and searches
    /// forward.
    /// </summary>
    internal static unsafe int HeaderCtrlEx_FindVisibleColumn(HeaderCtrlEx* header, int idxColumn)
    {
        int searchBackward;
        if (idxColumn < 0)
        {
            searchBackward = 1;
        }
        else
        {
            searchBackward = 0;
        }
        if (idxColumn < 0)
        {
            idxColumn = -idxColumn;
        }
        if (searchBackward != 0)
        {
            HWND__* hWnd = (HWND__*)(*(int*)((byte*)header + 32));
            if (idxColumn >= SendMessageW(hWnd, 0x1200U, 0U, 0))
            {
                idxColumn = SendMessageW((HWND__*)(*(int*)((byte*)header + 32)), 0x1200U, 0U, 0) - 1;
            }
            for (int index = idxColumn; index >= 0; index--)
            {
                if (HeaderCtrlEx_IsColumnVisible(header, index) != 0)
                {
                    return index;
                }
            }
        }
        else
        {
            for (int index = idxColumn; index < SendMessageW((HWND__*)(*(int*)((byte*)header + 32)), 0x1200U, 0U, 0); index++)
            {
                if (HeaderCtrlEx_IsColumnVisible(header, index) != 0)
                {
                    return index;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Item data is freed before WndOnDestroy, while the header HWND still answers the count query.
    /// </summary>
    internal static unsafe void HeaderCtrlEx_OnDestroy(HeaderCtrlEx* header)
    {
        HeaderCtrlEx_FreeItemData(header);
        WndOnDestroy((CWnd*)header);
    }

    /// <summary>
    /// +148 holds the column being resized, or -1 when there is none. Losing capture to another
    /// window mid-resize cancels the resize (bSubmit 0) before default processing.
    /// </summary>
    internal static unsafe void HeaderCtrlEx_OnCaptureChanged(HeaderCtrlEx* header, CWnd* pWnd)
    {
        if (((byte*)pWnd != (byte*)header) && (*(int*)((byte*)header + 148) >= 0))
        {
            HeaderCtrlEx_EndTracking(header, 0);
        }
        WndDefault((CWnd*)header);
    }

    /// <summary>
    /// Ends a column resize. When +156 is zero, upq runs first; on submit, the column at +148 then
    /// gets the width +176 - +160 + +152, clamped at 0. For example, +152 = 100, +160 = 50 and +176
    /// = 30 give 80, while +176 = -80 gives -30, stored as 0. When +156 is nonzero and the resize
    /// is not submitted, the width at +152 is put back.
    /// </summary>
    internal static unsafe void HeaderCtrlEx_EndTracking(HeaderCtrlEx* header, int bSubmit)
    {
        if (*(int*)((byte*)header + 156) == 0)
        {
            upq(header);
        }
        if (bSubmit != 0)
        {
            if (*(int*)((byte*)header + 156) == 0)
            {
                int width = *(int*)((byte*)header + 176) - *(int*)((byte*)header + 160) + *(int*)((byte*)header + 152);
                int clamped;
                if (0 <= width)
                {
                    clamped = width;
                }
                else
                {
                    clamped = 0;
                }
                int newWidth = clamped;
                HeaderCtrlExSetItemWidth(header, *(int*)((byte*)header + 148), newWidth);
            }
        }
        else if (*(int*)((byte*)header + 156) != 0)
        {
            HeaderCtrlExSetItemWidth(header, *(int*)((byte*)header + 148), *(int*)((byte*)header + 152));
        }
        *(int*)((byte*)header + 148) = -1;
        // +148 is set to -1 before ReleaseCapture because releasing capture sends
        // WM_CAPTURECHANGED; OnCaptureChanged then sees no active resize and doesn't call back
        // into EndTracking.
        ReleaseCapture();
    }

    internal static unsafe AFX_MSGMAP* CNetDisplayList_GetMessageMap(CNetDisplayList* list)
    {
        return CNetDisplayListGetThisMessageMap();
    }

    /// <summary>
    /// Forwards the key-up to the parent as WM_KEYUP (0x101), with nChar as wParam and nFlags as
    /// lParam; nRepCnt is not passed on. Nothing is sent if the parent has no CWnd.
    /// </summary>
    internal static unsafe void CNetDisplayList_OnKeyUp(CNetDisplayList* list, uint nChar, uint nRepCnt, uint nFlags)
    {
        if (WndFromHandle(GetParent((HWND__*)(*(int*)((byte*)list + 32)))) != null)
        {
            SendMessageW((HWND__*)(*(int*)((byte*)WndFromHandle(GetParent((HWND__*)(*(int*)((byte*)list + 32)))) + 32)), 0x101U, nChar, unchecked((int)nFlags));
        }
    }

    internal static unsafe void CNetDisplayList_SetSortable(CNetDisplayList* list, int bSortable)
    {
        *(int*)((byte*)list + 300) = bSortable;
    }

    /// <summary>
    /// +276 holds the sort direction and +272 the column. Only column -1, with +312 nonzero,
    /// refreshes every item of the header embedded at +316.
    /// </summary>
    internal static unsafe void CNetDisplayList_SetSortColumn(CNetDisplayList* list, int nColumnIndex, int bSortAscending)
    {
        *(int*)((byte*)list + 276) = bSortAscending;
        *(int*)((byte*)list + 272) = nColumnIndex;
        if ((*(int*)((byte*)list + 312) != 0) && (nColumnIndex == -1))
        {
            SortableHeaderCtrl_UpdateAllItems((SortableHeaderCtrl*)((byte*)list + 316));
        }
    }

    /// <summary>
    /// Copies a 36-byte record: the string at +4 goes through StringAssign and the other eight ints
    /// are copied by value. Returns target.
    /// </summary>
    internal static unsafe ColSpecAdv* ColSpecAdv_Assign(ColSpecAdv* target, ColSpecAdv* source)
    {
        byte* ptr = (byte*)target;
        *(int*)ptr = *(int*)source;
        StringAssign((CString*)(ptr + 4), (CString*)((byte*)source + 4));
        *(int*)(ptr + 8) = *(int*)((byte*)source + 8);
        *(int*)(ptr + 12) = *(int*)((byte*)source + 12);
        *(int*)(ptr + 16) = *(int*)((byte*)source + 16);
        *(int*)(ptr + 20) = *(int*)((byte*)source + 20);
        *(int*)(ptr + 24) = *(int*)((byte*)source + 24);
        *(int*)(ptr + 28) = *(int*)((byte*)source + 28);
        *(int*)(ptr + 32) = *(int*)((byte*)source + 32);
        return target;
    }

    /// <summary>
    /// The comparers below take two element pointers and return -1, 0 or 1. Here any two nonzero
    /// flags at +8 count as equal, as do two zeros, and a nonzero flag sorts before a zero one.
    /// E.g. (7, 1) → 0, (7, 0) → -1, (0, 7) → 1.
    /// </summary>
    internal static unsafe int CompareFlagAt8(void* elem1, void* elem2)
    {
        int flag = *(int*)((byte*)elem1 + 8);
        if ((flag == 0 && *(int*)((byte*)elem2 + 8) == 0)
            || (flag != 0 && *(int*)((byte*)elem2 + 8) != 0))
        {
            return 0;
        }
        if (flag != 0 && *(int*)((byte*)elem2 + 8) == 0)
        {
            return -1;
        }
        return 1;
    }

    /// <summary>
    /// Unlike CompareFlagAt8, this tests for exact equality. Unequal values give -1 when elem1's is
    /// nonzero and 1 when it is zero, so (2, 1) → -1 and (0, 5) → 1.
    /// </summary>
    internal static unsafe int CompareFlagAt20(void* elem1, void* elem2)
    {
        int flag = *(int*)((byte*)elem1 + 20);
        if (flag == *(int*)((byte*)elem2 + 20))
        {
            return 0;
        }
        int result = -1;
        if (flag == 0)
        {
            result = -result;
        }
        return result;
    }

    /// <summary>
    /// Ascending signed order of the int at +12, found by comparison instead of subtraction, so
    /// values far apart can't overflow; (3, 7) → -1, (7, 3) → 1.
    /// </summary>
    internal static unsafe int CompareValueAt12(void* elem1, void* elem2)
    {
        int second;
        int first = *(int*)((byte*)elem1 + 12);
        second = *(int*)((byte*)elem2 + 12);
        if (first == second)
        {
            return 0;
        }
        int result = -1;
        if (first >= second)
        {
            result = -result;
        }
        return result;
    }

    /// <summary>
    /// Same ascending order as CompareValueAt12, on the int at +52.
    /// </summary>
    internal static unsafe int CompareValueAt52(void* elem1, void* elem2)
    {
        int second;
        int first = *(int*)((byte*)elem1 + 52);
        second = *(int*)((byte*)elem2 + 52);
        if (first == second)
        {
            return 0;
        }
        int result = -1;
        if (first >= second)
        {
            result = -result;
        }
        return result;
    }

    /// <summary>
    /// Same rule as CompareFlagAt20, on the int at +16.
    /// </summary>
    internal static unsafe int CompareFlagAt16(void* elem1, void* elem2)
    {
        int flag = *(int*)((byte*)elem1 + 16);
        if (flag == *(int*)((byte*)elem2 + 16))
        {
            return 0;
        }
        int result = -1;
        if (flag == 0)
        {
            result = -result;
        }
        return result;
    }

    /// <summary>
    /// Same ascending order as CompareValueAt12, on the int at +32.
    /// </summary>
    internal static unsafe int CompareValueAt32(void* elem1, void* elem2)
    {
        int second;
        int first = *(int*)((byte*)elem1 + 32);
        second = *(int*)((byte*)elem2 + 32);
        if (first == second)
        {
            return 0;
        }
        int result = -1;
        if (first >= second)
        {
            result = -result;
        }
        return result;
    }

    /// <summary>
    /// Case-insensitive order of the strings at +44. StringCompareNoCase's result is returned
    /// unchanged, so only its sign carries meaning.
    /// </summary>
    internal static unsafe int CompareNameNoCase(void* elem1, void* elem2)
    {
        return StringCompareNoCase((CString*)((byte*)elem1 + 44), SimpleStringGetString((ATL.CSimpleString*)((byte*)elem2 + 44)));
    }

    /// <summary>
    /// Same ascending order as CompareValueAt12, on the int at +40.
    /// </summary>
    internal static unsafe int CompareValueAt40(void* elem1, void* elem2)
    {
        int second;
        int first = *(int*)((byte*)elem1 + 40);
        second = *(int*)((byte*)elem2 + 40);
        if (first == second)
        {
            return 0;
        }
        int result = -1;
        if (first >= second)
        {
            result = -result;
        }
        return result;
    }

    /// <summary>
    /// Same ascending order as CompareValueAt12, on the int at +36.
    /// </summary>
    internal static unsafe int CompareValueAt36(void* elem1, void* elem2)
    {
        int second;
        int first = *(int*)((byte*)elem1 + 36);
        second = *(int*)((byte*)elem2 + 36);
        if (first == second)
        {
            return 0;
        }
        int result = -1;
        if (first >= second)
        {
            result = -result;
        }
        return result;
    }

    /// <summary>
    /// Records with zero at +36 sort after all others, and two such records tie. Otherwise records
    /// are ordered ascending by +40 minus +36. Example: elem1 (+36 = 10, +40 = 25) has margin 15
    /// and elem2 (20, 30) has margin 10 → 1.
    /// </summary>
    internal static unsafe int CompareSignalMargin(void* elem1, void* elem2)
    {
        int second;
        int marginSecond;
        int marginFirst;
        int first = *(int*)((byte*)elem1 + 36);
        second = *(int*)((byte*)elem2 + 36);
        int emptyResult;
        if (first == 0)
        {
            if (0 != second)
            {
                emptyResult = 1;
            }
            else
            {
                emptyResult = 0;
            }
            return emptyResult;
        }
        if (second == 0)
        {
            return -1;
        }
        marginFirst = *(int*)((byte*)elem1 + 40) - first;
        marginSecond = *(int*)((byte*)elem2 + 40) - second;
        if (marginFirst == marginSecond)
        {
            return 0;
        }
        int result = -1;
        if (marginFirst >= marginSecond)
        {
            result = -result;
        }
        return result;
    }

    /// <summary>
    /// Passes both parameters to uqz and reports 1 whatever uqz did.
    /// </summary>
    internal static unsafe int CNetDisplayList_HandleMessage(CNetDisplayList* list, uint wParam, int lParam)
    {
        uqz(list, wParam, lParam);
        return 1;
    }

    internal static unsafe int CNetDisplayList_GetSelectionMarkItem(CNetDisplayList* list)
    {
        // LVM_GETSELECTIONMARK (0x1042) gives the list row, and CNetDisplayListGetNetIndex maps
        // that row to the value returned.
        int selectionMark = SendMessageW((HWND__*)(*(int*)((byte*)list + 32)), 0x1042U, 0U, 0);
        return CNetDisplayListGetNetIndex(list, selectionMark);
    }

    /// <summary>
    /// Selects and focuses the list row of each net in selNetList. Each entry is looked up in the
    /// list's own records (data +224, count +228, 76 bytes apart) with IsSameNetwork, and the
    /// matching record's index is used as the row. The search runs from the last record down and
    /// stops at the first match, so of two matching records the later one is selected. Rows already
    /// selected stay selected, and entries with no match are skipped.
    /// </summary>
    internal static unsafe void CNetDisplayList_SelectNets(CNetDisplayList* list, NetDataArray* selNetList)
    {
        int index;
        int selIndex = 0;
        int selCount = *(int*)((byte*)selNetList + 8);
        if (0 < selCount)
        {
            int selOffset = 0;
            do
            {
                // Same bounds check as NetArray_GetAt; selCount is re-read at the end of each
                // pass.
                if ((selIndex < 0) || (selIndex >= selCount))
                {
                    AfxThrowInvalidArgException();
                }
                CNetDisplayList.CNetData* pData = (CNetDisplayList.CNetData*)(*(int*)((byte*)selNetList + 4) + selOffset);
                index = *(int*)((byte*)list + 228) - 1;
                if (index >= 0)
                {
                    int offset = index * 76;
                    do
                    {
                        if ((index < 0) || (index >= *(int*)((byte*)list + 228)))
                        {
                            AfxThrowInvalidArgException();
                        }
                        CNetDisplayList.CNetData* pDataTest = (CNetDisplayList.CNetData*)(*(int*)((byte*)list + 224) + offset);
                        if (IsSameNetwork(pData, pDataTest) != 0)
                        {
                            // State and mask 3 set both LVIS_FOCUSED (1) and LVIS_SELECTED (2).
                            ListCtrlSetItemState((CListCtrl*)list, index, 3U, 3U);
                            break;
                        }
                        index--;
                        offset -= 76;
                    }
                    while (index >= 0);
                }
                selIndex++;
                selOffset += 76;
                selCount = *(int*)((byte*)selNetList + 8);
            }
            while (selIndex < selCount);
        }
    }

    /// <summary>
    /// The header at +316 is the same embedded object that SetSortColumn treats as a
    /// SortableHeaderCtrl.
    /// </summary>
    internal static unsafe void CNetDisplayList_ApplyColumnWidths(CNetDisplayList* list)
    {
        HeaderCtrlEx_ApplyColumnWidths((HeaderCtrlEx*)((byte*)list + 316));
    }

    internal static unsafe void CNetDisplayList_SetColumnVisible(CNetDisplayList* list, int idxColumn, int bVisib)
    {
        HeaderCtrlEx_SetColumnVisible((HeaderCtrlEx*)((byte*)list + 316), idxColumn, bVisib);
    }

    internal static unsafe int CNetDisplayList_IsColumnVisible(CNetDisplayList* list, int idxColumn)
    {
        return HeaderCtrlEx_IsColumnVisible((HeaderCtrlEx*)((byte*)list + 316), idxColumn);
    }

    /// <summary>
    /// urr runs first. Then the header's item data is freed and the header is unsubclassed when its
    /// HWND at +32 is nonzero, both before the list's base OnDestroy.
    /// </summary>
    internal static unsafe void CNetDisplayList_OnDestroy(CNetDisplayList* list)
    {
        urr(list);
        HeaderCtrlEx* header = (HeaderCtrlEx*)((byte*)list + 316);
        HeaderCtrlEx_FreeItemData(header);
        if ((header != null) && (*(int*)((byte*)header + 32) != 0))
        {
            WndUnsubclassWindow((CWnd*)header);
        }
        WndOnDestroy((CWnd*)list);
    }

    /// <summary>
    /// Marshalled as a one-byte bool; true when CStringCompare returns 0, a case-sensitive match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringEquals(CString* str1, char* psz2)
    {
        return (CStringCompare(str1, psz2) == 0);
    }

    /// <summary>
    /// The array helpers share one layout: element pointer at +4, element count at +8. GetSize and
    /// GetCount read the same field.
    /// </summary>
    internal unsafe static int NetArray_GetSize(NetDataArray* array)
    {
        return *(int*)((byte*)array + 8);
    }

    internal unsafe static int NetArray_GetCount(NetDataArray* array)
    {
        return *(int*)((byte*)array + 8);
    }

    /// <summary>
    /// GetAt, ElementAt and Item all check 0 &lt;= nIndex &lt; count and return data + nIndex * 76.
    /// An out-of-range index goes to AfxThrowInvalidArgException, which throws, so the null return
    /// isn't reached.
    /// </summary>
    internal unsafe static CNetDisplayList.CNetData* NetArray_GetAt(NetDataArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((byte*)array + 8)))
        {
            return (CNetDisplayList.CNetData*)(*(int*)((byte*)array + 4) + nIndex * 76);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe CNetDisplayList.CNetData* NetArray_ElementAt(NetDataArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((byte*)array + 8)))
        {
            return (CNetDisplayList.CNetData*)(*(int*)((byte*)array + 4) + nIndex * 76);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Returns the raw element pointer at +4, with no bounds or count.
    /// </summary>
    internal unsafe static CNetDisplayList.CNetData* NetArray_GetData(NetDataArray* array)
    {
        return (CNetDisplayList.CNetData*)(*(int*)((byte*)array + 4));
    }

    /// <summary>
    /// Self-assignment is skipped. The destination is resized to the source count (-1 keeps its
    /// grow step) before CopyNetDataElements copies that many records.
    /// </summary>
    internal unsafe static void NetArray_Copy(NetDataArray* array, NetDataArray* src)
    {
        if (array != src)
        {
            NetDataArraySetSize(array, *(int*)((byte*)src + 8), -1);
            CopyNetDataElements((CNetDisplayList.CNetData*)(*(int*)((byte*)array + 4)), (CNetDisplayList.CNetData*)(*(int*)((byte*)src + 4)), *(int*)((byte*)src + 8));
        }
    }

    internal unsafe static CNetDisplayList.CNetData* NetArray_Item(NetDataArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((byte*)array + 8)))
        {
            return (CNetDisplayList.CNetData*)(*(int*)((byte*)array + 4) + nIndex * 76);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Bit 1 of the archive mode at +24 is set when loading: the count is then read and the array
    /// resized to it; otherwise the count is written. Either way the elements then go through
    /// SerializeNetDataElements with the updated pointer and count, so the resize must come first.
    /// </summary>
    internal unsafe static void NetArray_Serialize(NetDataArray* array, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)(*(int*)((byte*)array + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            NetDataArraySetSize(array, (int)count, -1);
        }
        SerializeNetDataElements(ar, (CNetDisplayList.CNetData*)(*(int*)((byte*)array + 4)), *(int*)((byte*)array + 8));
    }

    internal unsafe static int ColSpecArray_GetSize(ColSpecAdvArray* array)
    {
        return *(int*)((byte*)array + 8);
    }

    /// <summary>
    /// Removes every element by setting the size to 0.
    /// </summary>
    internal unsafe static void ColSpecArray_RemoveAll(ColSpecAdvArray* array)
    {
        ColSpecAdvArraySetSize(array, 0, -1);
    }

    internal unsafe static ColSpecAdv* ColSpecArray_GetAt(ColSpecAdvArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((byte*)array + 8)))
        {
            return (ColSpecAdv*)(*(int*)((byte*)array + 4) + nIndex * 36);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Destroys nCount records starting at nIndex, shifts the tail down over them and shrinks the
    /// count. The tests upperBound &gt;= nIndex and upperBound &gt;= nCount catch an int wrap of
    /// nIndex + nCount. Example: size 5 and RemoveAt(1, 2) give upperBound 3; records 1 and 2 are
    /// destroyed, 2 records (72 bytes) move from index 3 to index 1, and the size becomes 3.
    /// Invalid arguments throw.
    /// </summary>
    internal unsafe static void ColSpecArray_RemoveAt(ColSpecAdvArray* array, int nIndex, int nCount)
    {
        int upperBound = nIndex + nCount;
        if ((nIndex >= 0) && (nCount >= 0))
        {
            int size = *(int*)((byte*)array + 8);
            if ((upperBound <= size) && (upperBound >= nIndex) && (upperBound >= nCount))
            {
                int moveCount = size - upperBound;
                if (0 < nCount)
                {
                    int offset = nIndex * 36;
                    int remaining = nCount;
                    do
                    {
                        ColSpecAdvDestroy((ColSpecAdv*)(*(int*)((byte*)array + 4) + offset));
                        offset += 36;
                        remaining--;
                    }
                    while ((uint)remaining > 0U);
                }
                if (moveCount != 0)
                {
                    uint moveBytes = (uint)(moveCount * 36);
                    int data = *(int*)((byte*)array + 4);
                    // Source and destination can overlap, so the tail is moved rather than copied.
                    CheckedMemmove((void*)(nIndex * 36 + data), moveBytes, (void*)(upperBound * 36 + data), moveBytes);
                }
                *(int*)((byte*)array + 8) -= nCount;
                return;
            }
        }
        AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Same load/store steps as NetArray_Serialize, for 36-byte records.
    /// </summary>
    internal unsafe static void ColSpecArray_Serialize(ColSpecAdvArray* array, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)(*(int*)((byte*)array + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            ColSpecAdvArraySetSize(array, (int)count, -1);
        }
        SerializeColSpecElements(ar, (ColSpecAdv*)(*(int*)((byte*)array + 4)), *(int*)((byte*)array + 8));
    }

    internal unsafe static int AvailNetArray_GetSize(AvailNetArray* array)
    {
        return *(int*)((byte*)array + 8);
    }

    /// <summary>
    /// Records in this array are 100 bytes apart.
    /// </summary>
    internal unsafe static CAvailNet* AvailNetArray_GetAt(AvailNetArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((byte*)array + 8)))
        {
            return (CAvailNet*)(*(int*)((byte*)array + 4) + nIndex * 100);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    internal unsafe static int IntArray_GetSize(IntArray* array)
    {
        return *(int*)((byte*)array + 8);
    }

    internal unsafe static int IntArray_GetCount(IntArray* array)
    {
        return *(int*)((byte*)array + 8);
    }

    internal unsafe static void IntArray_RemoveAll(IntArray* array)
    {
        IntArraySetSize(array, 0, -1);
    }

    /// <summary>
    /// Appends at index count via SetAtGrow and returns that index, the old count; an empty array
    /// gets the element at 0 and returns 0.
    /// </summary>
    internal unsafe static int IntArray_Add(IntArray* array, int* newElement)
    {
        int nCount = *(int*)((byte*)array + 8);
        IntArraySetAtGrow(array, nCount, newElement);
        return nCount;
    }

    internal unsafe static int* IntArray_GetAt(IntArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((byte*)array + 8)))
        {
            return (int*)(*(int*)((byte*)array + 4) + nIndex * 4);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same load/store steps as NetArray_Serialize, for ints.
    /// </summary>
    internal unsafe static void IntArray_Serialize(IntArray* array, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)(*(int*)((byte*)array + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            IntArraySetSize(array, (int)count, -1);
        }
        SerializeIntElements(ar, (int*)(*(int*)((byte*)array + 4)), *(int*)((byte*)array + 8));
    }

    /// <summary>
    /// Runs the record's destructor and frees its memory only when bit 1 of flags is set. The
    /// pointer is returned either way.
    /// </summary>
    internal unsafe static void* ColSpecAdv_Destroy(ColSpecAdv* item, uint flags)
    {
        ColSpecAdvDestroy(item);
        if ((flags & 1U) != 0U)
        {
            delete(item);
        }
        return item;
    }

    /// <summary>
    /// A null buffer is allowed only with a count of 0. Records move as raw bytes in chunks of at
    /// most 28256363, since 28256363 × 76 = 2147483588 fits a signed 32-bit byte count; e.g. 100
    /// records go in one 7600-byte call.
    /// </summary>
    internal static unsafe void SerializeNetDataElements(CArchive* ar, CNetDisplayList.CNetData* pElements, int nCount)
    {
        if ((nCount != 0) && (pElements == null))
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        CNetDisplayList.CNetData* current = pElements;
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0U)
            {
                uint chunk;
                if (remaining < 28256363U)
                {
                    chunk = remaining;
                }
                else
                {
                    chunk = 28256363U;
                }
                uint chunkBytes = chunk * 76U;
                ArchiveWrite(ar, current, chunkBytes);
                remaining -= chunk;
                current = (CNetDisplayList.CNetData*)((byte*)current + chunkBytes);
            }
        }
        else
        {
            while (remaining > 0U)
            {
                uint chunk;
                if (remaining < 28256363U)
                {
                    chunk = remaining;
                }
                else
                {
                    chunk = 28256363U;
                }
                uint chunkBytes = chunk * 76U;
                // A short read throws CArchiveException with cause 3, end of file; the return
                // after it isn't reached.
                if (ArchiveRead(ar, current, chunkBytes) != chunkBytes)
                {
                    AfxThrowArchiveException(3, null);
                    return;
                }
                remaining -= chunk;
                current = (CNetDisplayList.CNetData*)((byte*)current + chunkBytes);
            }
        }
    }

    internal unsafe static ColSpecAdv* ColSpecArray_ElementAt(ColSpecAdvArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((byte*)array + 8)))
        {
            return (ColSpecAdv*)(*(int*)((byte*)array + 4) + nIndex * 36);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same scheme for 36-byte records; the cap of 59652323 gives 59652323 × 36 = 2147483628 bytes
    /// per call.
    /// </summary>
    internal unsafe static void SerializeColSpecElements(CArchive* ar, ColSpecAdv* pElements, int nCount)
    {
        if ((nCount != 0) && (pElements == null))
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        ColSpecAdv* current = pElements;
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0U)
            {
                uint chunk;
                if (remaining < 59652323U)
                {
                    chunk = remaining;
                }
                else
                {
                    chunk = 59652323U;
                }
                uint chunkBytes = chunk * 36U;
                ArchiveWrite(ar, current, chunkBytes);
                remaining -= chunk;
                current = (ColSpecAdv*)((byte*)current + chunkBytes);
            }
        }
        else
        {
            while (remaining > 0U)
            {
                uint chunk;
                if (remaining < 59652323U)
                {
                    chunk = remaining;
                }
                else
                {
                    chunk = 59652323U;
                }
                uint chunkBytes = chunk * 36U;
                if (ArchiveRead(ar, current, chunkBytes) != chunkBytes)
                {
                    AfxThrowArchiveException(3, null);
                    return;
                }
                remaining -= chunk;
                current = (ColSpecAdv*)((byte*)current + chunkBytes);
            }
        }
    }

    internal unsafe static CAvailNet* AvailNetArray_ElementAt(AvailNetArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((byte*)array + 8)))
        {
            return (CAvailNet*)(*(int*)((byte*)array + 4) + nIndex * 100);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    internal unsafe static int* IntArray_ElementAt(IntArray* array, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *(int*)((byte*)array + 8)))
        {
            return (int*)(*(int*)((byte*)array + 4) + nIndex * 4);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same scheme for ints; the cap of 536870911 gives 2147483644 bytes per call.
    /// </summary>
    internal unsafe static void SerializeIntElements(CArchive* ar, int* pElements, int nCount)
    {
        if ((nCount != 0) && (pElements == null))
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        int* current = pElements;
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0U)
            {
                uint chunk;
                if (remaining < 536870911U)
                {
                    chunk = remaining;
                }
                else
                {
                    chunk = 536870911U;
                }
                ArchiveWrite(ar, current, chunk * 4U);
                remaining -= chunk;
                current = (int*)((byte*)current + chunk * 4U);
            }
        }
        else
        {
            while (remaining > 0U)
            {
                uint chunk;
                if (remaining < 536870911U)
                {
                    chunk = remaining;
                }
                else
                {
                    chunk = 536870911U;
                }
                uint chunkBytes = chunk * 4U;
                if (ArchiveRead(ar, current, chunkBytes) != chunkBytes)
                {
                    AfxThrowArchiveException(3, null);
                    return;
                }
                remaining -= chunk;
                current = (int*)((byte*)current + chunkBytes);
            }
        }
    }

    internal unsafe static CSize* CSize_Init(CSize* size, int initCX, int initCY)
    {
        byte* ptr = (byte*)size;
        *(int*)ptr = initCX;
        *(int*)(ptr + 4) = initCY;
        return size;
    }

    /// <summary>
    /// Midpoint of left/right (+0, +8) and top/bottom (+4, +12), with integer division truncating
    /// toward zero. Rect (1, 2, 4, 7) gives (2, 4), and left -3 with right 0 gives x -1.
    /// </summary>
    internal unsafe static CPoint* CRect_CenterPoint(CRect* rect, CPoint* center)
    {
        byte* ptr = (byte*)center;
        *(int*)ptr = (*(int*)((byte*)rect + 8) + *(int*)rect) / 2;
        *(int*)(ptr + 4) = (*(int*)((byte*)rect + 12) + *(int*)((byte*)rect + 4)) / 2;
        return center;
    }

    /// <summary>
    /// Win32 PtInRect counts the left and top edges as inside and the right and bottom edges as
    /// outside.
    /// </summary>
    internal unsafe static int CRect_PtInRect(CRect* rect, tagPOINT point)
    {
        return PtInRect((tagRECT*)rect, point);
    }

    internal static unsafe void CRect_InflateRect(CRect* rect, int x, int y)
    {
        InflateRect((tagRECT*)rect, x, y);
    }

    internal static unsafe void CRect_OffsetRect(CRect* rect, int x, int y)
    {
        OffsetRect((tagRECT*)rect, x, y);
    }

    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&uuz));
    }

    /// <summary>
    /// The GDI handle sits at +4 of the wrapper; GetObject and GetObjectInfo make the same call.
    /// </summary>
    internal static unsafe int CGdiObject_GetObject(CGdiObject* gdiObject, int nCount, void* lpObject)
    {
        return GetObjectW((void*)(*(int*)((byte*)gdiObject + 4)), nCount, lpObject);
    }

    internal static unsafe int CGdiObject_GetObjectInfo(CGdiObject* gdiObject, int nCount, void* lpObject)
    {
        return GetObjectW((void*)(*(int*)((byte*)gdiObject + 4)), nCount, lpObject);
    }

    internal static unsafe CBrush* CBrush_FromHandle(HBRUSH__* hBrush)
    {
        return (CBrush*)GdiObjectFromHandle(hBrush);
    }

    /// <summary>
    /// A null brush is passed on as a null HBRUSH rather than dereferenced.
    /// </summary>
    internal static unsafe void CDC_FrameRect(CDC* dc, tagRECT* lpRect, CBrush* pBrush)
    {
        HBRUSH__* hBrush;
        if (pBrush == null)
        {
            hBrush = null;
        }
        else
        {
            hBrush = (HBRUSH__*)(*(int*)((byte*)pBrush + 4));
        }
        FrameRect((void*)(*(int*)((byte*)dc + 4)), lpRect, hBrush);
    }

    internal static unsafe int CDC_DrawEdge(CDC* dc, tagRECT* lpRect, uint nEdge, uint nFlags)
    {
        return DrawEdge((void*)(*(int*)((byte*)dc + 4)), lpRect, nEdge, nFlags);
    }

    internal static unsafe int CDC_DrawFrameControl(CDC* dc, tagRECT* lpRect, uint nType, uint nState)
    {
        return DrawFrameControl((void*)(*(int*)((byte*)dc + 4)), lpRect, nType, nState);
    }

    internal static unsafe void CDC_DrawFocusRect(CDC* dc, tagRECT* lpRect)
    {
        DrawFocusRect((void*)(*(int*)((byte*)dc + 4)), lpRect);
    }

    internal static unsafe int CMenu_ModifyMenu(CMenu* menu, uint nPosition, uint nFlags, uint nIDNewItem, char* lpszNewItem)
    {
        return ModifyMenuW((void*)(*(int*)((byte*)menu + 4)), nPosition, nFlags, nIDNewItem, lpszNewItem);
    }

    internal static unsafe void CWnd_ClientToScreen(CWnd* window, tagPOINT* lpPoint)
    {
        ClientToScreen((HWND__*)(*(int*)((byte*)window + 32)), lpPoint);
    }

    internal unsafe static CWnd* CWnd_WindowFromPoint(tagPOINT point)
    {
        return WndFromHandle(WindowFromPoint(point));
    }

    internal unsafe static void CWnd_OnKillFocus(CWnd* window, CWnd* pNewWnd)
    {
        WndDefault(window);
    }

    internal unsafe static uint CWnd_OnGetDlgCode(CWnd* window)
    {
        return (uint)WndDefault(window);
    }

    internal unsafe static AFX_MSGMAP* PushMenuBtn_GetMessageMap(PushMenuBtn* button)
    {
        return PushMenuBtnGetThisMessageMap();
    }

    internal static unsafe void PushMenuBtn_PreSubclassWindow(PushMenuBtn* button)
    {
        WndModifyStyle((CWnd*)button, 0U, 0x0BU, 0U);
        WndPreSubclassWindow((CWnd*)button);
    }

    /// <summary>
    /// Adds DLGC_UNDEFPUSHBUTTON (0x20) when +188 is zero and DLGC_DEFPUSHBUTTON (0x10) otherwise
    /// to the default code. The dialog manager then treats the control as a push button and knows
    /// whether it is the default one.
    /// </summary>
    internal static unsafe uint PushMenuBtn_OnGetDlgCode(PushMenuBtn* button)
    {
        uint code = (uint)WndDefault((CWnd*)button);
        int buttonCode;
        if (*(int*)((byte*)button + 188) == 0)
        {
            buttonCode = 0x20;
        }
        else
        {
            buttonCode = 0x10;
        }
        uint result = (uint)buttonCode | code;
        return result;
    }

    /// <summary>
    /// A click right after a menu was closed by clicking (+180 set by PushMenuBtnShowMenu) only
    /// clears that mark and repaints. Otherwise, a click on the arrow of a button with a menu
    /// (+116) opens the menu. Any other click marks the button pressed at +176 before default
    /// processing; OnLButtonUp clears that mark and releases capture.
    /// </summary>
    internal static unsafe void PushMenuBtn_OnLButtonDown(PushMenuBtn* button, uint nFlags, CPoint point)
    {
        WndSetFocus((CWnd*)button);
        if (*(int*)((byte*)button + 180) != 0)
        {
            *(int*)((byte*)button + 180) = 0;
            InvalidateRect((HWND__*)(*(int*)((byte*)button + 32)), null, 1);
        }
        else
        {
            int hit = PushMenuBtnHitTestArrow(button, point);
            if ((hit != 0) && (*(int*)((byte*)button + 116) != 0))
            {
                PushMenuBtnShowMenu(button);
            }
            else
            {
                *(int*)((byte*)button + 176) = 1;
                InvalidateRect((HWND__*)(*(int*)((byte*)button + 32)), null, 1);
                WndDefault((CWnd*)button);
            }
        }
    }

    /// <summary>
    /// Only a release that ends a press marked at +176 fires. The mark is cleared, capture released
    /// and the button repainted, and WM_COMMAND (0x111) is posted to the parent with the control ID
    /// in the low word, 0 in the high word and the button's HWND as lParam. Posting lets the
    /// parent's handler run after this message returns.
    /// </summary>
    internal static unsafe void PushMenuBtn_OnLButtonUp(PushMenuBtn* button, uint nFlags, CPoint point)
    {
        if (*(int*)((byte*)button + 176) != 0)
        {
            *(int*)((byte*)button + 176) = 0;
            ReleaseCapture();
            InvalidateRect((HWND__*)(*(int*)((byte*)button + 32)), null, 1);
            HWND__* hWnd = (HWND__*)(*(int*)((byte*)button + 32));
            CWnd* parent = WndFromHandle(GetParent(hWnd));
            uint ctrlId = (ushort)WndGetDlgCtrlID((CWnd*)button);
            PostMessageW((HWND__*)(*(int*)((byte*)parent + 32)), 0x111U, ctrlId, (int)hWnd);
        }
        WndDefault((CWnd*)button);
    }

    /// <summary>
    /// Sets +200 and repaints with erase; returns 1.
    /// </summary>
    internal static unsafe int PushMenuBtn_OnPendingStart(PushMenuBtn* button, uint wparam, int lparam)
    {
        *(int*)((byte*)button + 200) = 1;
        InvalidateRect((HWND__*)(*(int*)((byte*)button + 32)), null, 1);
        return 1;
    }

    /// <summary>
    /// Clears +204 and +200 and repaints without erasing the background; returns 0.
    /// </summary>
    internal static unsafe int PushMenuBtn_OnPendingEnd(PushMenuBtn* button, uint wparam, int lparam)
    {
        *(int*)((byte*)button + 204) = 0;
        *(int*)((byte*)button + 200) = 0;
        InvalidateRect((HWND__*)(*(int*)((byte*)button + 32)), null, 0);
        return 0;
    }

    internal static unsafe void PushMenuBtn_OnSetFocus(PushMenuBtn* button, CWnd* pOldWnd)
    {
        WndOnSetFocus((CWnd*)button, pOldWnd);
        InvalidateRect((HWND__*)(*(int*)((byte*)button + 32)), null, 1);
    }

    internal static unsafe void PushMenuBtn_OnKillFocus(PushMenuBtn* button, CWnd* pNewWnd)
    {
        WndDefault((CWnd*)button);
    }

    internal static unsafe void PushMenuBtn_OnRefresh(PushMenuBtn* button)
    {
        WndOnSysColorChange((CWnd*)button);
        InvalidateRect((HWND__*)(*(int*)((byte*)button + 32)), null, 1);
    }

    internal static unsafe void PushMenuBtn_SetDefault(PushMenuBtn* button, int bDefault)
    {
        *(int*)((byte*)button + 184) = bDefault;
    }

    /// <summary>
    /// Enter (WM_KEYDOWN 0x100 with wParam 13, VK_RETURN; tagMSG holds the message at +4 and wParam
    /// at +8) opens the menu when there is one. It is consumed even when there is no menu, so it
    /// never reaches the base handler; all other messages go to WndPreTranslateMessage.
    /// </summary>
    internal static unsafe int PushMenuBtn_PreTranslateMessage(PushMenuBtn* button, tagMSG* pMsg)
    {
        if ((*(int*)((byte*)pMsg + 4) == 0x100) && (*(int*)((byte*)pMsg + 8) == 13))
        {
            if (*(int*)((byte*)button + 116) != 0)
            {
                PushMenuBtnShowMenu(button);
            }
            return 1;
        }
        return WndPreTranslateMessage((CWnd*)button, pMsg);
    }

    // Hit test of the button's drop-down part: the square at its right end (as wide as the button is high),
    // where the arrow of its menu is.
    internal static unsafe int PushMenuBtnHitTestArrow(PushMenuBtn* button, CPoint point)
    {
        tagRECT rect;
        GetClientRect((HWND__*)(*(int*)((byte*)button + 32)), &rect);
        // Example: a client rect of 0, 0, 120, 24 gives arrowLeft 96, so x from 96 to 119 hits.
        int arrowLeft = rect.right - (rect.bottom - rect.top);
        if ((point.x >= arrowLeft) && (point.x < rect.right) && (point.y >= rect.top) && (point.y < rect.bottom))
        {
            return 1;
        }
        return 0;
    }

    // Shows the button's menu (+116, an HMENU) under the button; the chosen command goes to the parent as
    // WM_COMMAND. A menu closed by a click (left button still down) lets that click on to the button: +180
    // marks it, so that OnLButtonDown takes it as the end of the menu rather than as a new press.
    internal static unsafe void PushMenuBtnShowMenu(PushMenuBtn* button)
    {
        HWND__* hWnd = (HWND__*)(*(int*)((byte*)button + 32));
        tagRECT rect;
        GetWindowRect(hWnd, &rect);
        // 0x100 is TPM_RETURNCMD: TrackPopupMenu returns the chosen ID (0 when cancelled) instead
        // of sending WM_COMMAND itself, which is why the command is posted to the parent here.
        uint command = (uint)TrackPopupMenu(*(int*)((byte*)button + 116), 0x100U, rect.left, rect.bottom, 0, hWnd, null);
        if (command != 0)
        {
            PostMessageW(GetParent(hWnd), 0x111U, command, 0);
        }
        *(int*)((byte*)button + 180) = ((command == 0) && (GetAsyncKeyState(1) < 0)) ? 1 : 0;
        InvalidateRect(hWnd, null, 1);
    }

    /// <summary>
    /// Converts a null-terminated wide string (length -1) with code page 3, CP_THREAD_ACP. A zero
    /// count with a buffer returns 0 at once. A zero count with a null mbstr reaches
    /// WideCharToMultiByte, which then returns the bytes needed, terminator included.
    /// </summary>
    internal unsafe static int WideToMultiByte(sbyte* mbstr, char* wcstr, uint count)
    {
        if ((count == 0) && (mbstr != null))
        {
            return 0;
        }
        return WideCharToMultiByte(3U, 0U, wcstr, -1, mbstr, (int)count, null, null);
    }

    /// <summary>
    /// Splits a packed DWORD: the low 16 bits become x and the high 16 bits y, each sign-extended
    /// through short so coordinates left of or above the origin stay negative. Example: 0xFFFE0005
    /// gives x 5, y -2.
    /// </summary>
    internal static unsafe CPoint* CPoint_FromDword(CPoint* point, int dwPoint)
    {
        *(int*)((byte*)point) = (short)dwPoint;
        *(int*)((byte*)point + 4) = (short)(dwPoint >> 16);
        return point;
    }

    /// <summary>
    /// Width is right - left and height is bottom - top; both are negative for a rect whose edges
    /// are swapped.
    /// </summary>
    internal static unsafe CSize* CRect_Size(CRect* rect, CSize* size)
    {
        byte* ptr = (byte*)size;
        *(int*)ptr = *(int*)((byte*)rect + 8) - *(int*)rect;
        *(int*)(ptr + 4) = *(int*)((byte*)rect + 12) - *(int*)((byte*)rect + 4);
        return size;
    }
}
