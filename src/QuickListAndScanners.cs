/*
 * Wraps Win32 window, GDI and list-view calls, plus several native controls, over raw object
 * layouts. Each wrapper reads a handle from a fixed offset in the object and forwards it to the
 * platform call. New GDI handles are bound to their wrapper objects through GdiObjectAttach. For
 * the quick list, QuickListQueryItemData fills one shared per-cell buffer and passes it to the
 * parent window to be customised; the colour and progress-bar helpers then read that buffer back
 * while a cell is drawn from a custom-draw notification. Signal controls scale percentages into
 * target levels that an animation step approaches, and the scanner bases cycle an index modulo
 * their list length.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1 {
    /// <summary>
    /// Treats the CRect as a plain tagRECT and returns UnionRect's result unchanged.
    /// </summary>
    internal static int RectUnionRect(CRect* self, tagRECT* lpRect1, tagRECT* lpRect2) {
        return UnionRect((tagRECT*)self, lpRect1, lpRect2);
    }
    /// <summary>
    /// Registers uyi with _atexit_m so it runs when the module shuts down.
    /// </summary>
    internal static void uyh() {
        _atexit_m((delegate*<void>)(&uyi));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsImageListSetBkColorMissing(CComCtlWrapper.ImageList_SetBkColor_Type* self) {
        return (*(int*)self == 0);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsImageListGetBkColorMissing(CComCtlWrapper.ImageList_GetBkColor_Type* self) {
        return (*(int*)self == 0);
    }
    /// <summary>
    /// The new font handle is bound to this wrapper through GdiObjectAttach, and the method returns
    /// whatever that call reports.
    /// </summary>
    internal static int FontCreateFontIndirect(CFont* self, tagLOGFONTW* lpLogFont) {
        return GdiObjectAttach((CGdiObject*)self, CreateFontIndirectW(lpLogFont));
    }
    internal static int FontGetLogFont(CFont* self, tagLOGFONTW* pLogFont) {
        // The font handle is at offset 4. GetObjectW may write up to 92 bytes into pLogFont, so
        // the caller's buffer must hold at least that much.
        return GetObjectW(*(int*)((nint)self + 0x4), 92, pLogFont);
    }
    /// <summary>
    /// The CDC keeps its output DC handle at offset 8; DcGetCurrentFont reads the same field.
    /// </summary>
    internal static uint DcGetBkColor(CDC* self) {
        return GetBkColor(*(int*)((nint)self + 0x8));
    }
    internal static CFont* DcGetCurrentFont(CDC* self) {
        // Asks the DC for its current object of type 6 and returns the wrapper that
        // GdiObjectFromHandle maps to that handle.
        return (CFont*)GdiObjectFromHandle(GetCurrentObject(*(int*)((nint)self + 0x8), 6u));
    }
    /// <summary>
    /// Every CWnd-derived object in this file, including the list, signal and site-monitor classes,
    /// keeps its HWND at offset 0x20.
    /// </summary>
    internal static void WndUpdateWindow(CWnd* self) {
        UpdateWindow(*(int*)((nint)self + 0x20));
    }
    internal static void WndInvalidateRect(CWnd* self, tagRECT* lpRect, int bErase) {
        InvalidateRect(*(int*)((nint)self + 0x20), lpRect, bErase);
    }
    internal static int WndIsWindowVisible(CWnd* self) {
        return IsWindowVisible(*(int*)((nint)self + 0x20));
    }
    internal static CWnd* WndGetFocus() {
        return WndFromHandle(GetFocus());
    }
    /// <summary>
    /// Ignores the key arguments and only runs the window's default processing.
    /// </summary>
    internal static void uzd(CWnd* self, uint nChar, uint nRepCnt, uint nFlags) {
        WndDefault(self);
    }
    internal static int WndOnMouseWheel(CWnd* self, uint nFlags, short zDelta, CPoint pt) {
        return WndDefault(self);
    }
    /// <summary>
    /// nImageList is passed as wParam to select which list is returned. The raw handle is then
    /// mapped to a CImageList wrapper.
    /// </summary>
    internal static CImageList* ListCtrlGetImageList(CListCtrl* self, int nImageList) {
        return ImageListFromHandle(SendMessageW(*(int*)((nint)self + 0x20), 4098u, (uint)nImageList, 0));
    }
    internal static uint ListCtrlGetTextColor(CListCtrl* self) {
        return (uint)SendMessageW(*(int*)((nint)self + 0x20), 4131u, 0u, 0);
    }
    internal static int ListCtrlGetTopIndex(CListCtrl* self) {
        return SendMessageW(*(int*)((nint)self + 0x20), 4135u, 0u, 0);
    }
    /// <summary>
    /// nMask goes in lParam and limits which state bits come back. QuickListIsSelected sends the
    /// same message with mask 2.
    /// </summary>
    internal static uint ListCtrlGetItemState(CListCtrl* self, int nItem, uint nMask) {
        return (uint)SendMessageW(*(int*)((nint)self + 0x20), 4140u, (uint)nItem, (int)nMask);
    }
    /// <summary>
    /// QuickListQueryItemData and QuickListGetTextColor send this same hot-item message directly
    /// and compare the result with an item index.
    /// </summary>
    internal static int ListCtrlGetHotItem(CListCtrl* self) {
        return SendMessageW(*(int*)((nint)self + 0x20), 4157u, 0u, 0);
    }
    internal static AFX_MSGMAP* FFListCtrlGetMessageMap(FFListCtrl* self) {
        return FFListCtrlGetThisMessageMap();
    }
    /// <summary>
    /// Returning 1 without painting reports the background as already erased, so the default erase
    /// never happens.
    /// </summary>
    internal static int FFListCtrlOnEraseBkgnd(FFListCtrl* self, CDC* pDC) {
        return 1;
    }
    /// <summary>
    /// The item index is at 0x88 and the subitem at 0x8C. QuickListQueryItemData writes both right
    /// after a reset.
    /// </summary>
    internal static int QuickListItemDataGetItem(CQuickList.CListItemData* self) {
        return *(int*)((nint)self + 0x88);
    }
    internal static int QuickListItemDataGetSubItem(CQuickList.CListItemData* self) {
        return *(int*)((nint)self + 0x8C);
    }
    /// <summary>
    /// The selected flag is the byte at 0x90 and the hot flag is the byte at 0x91; both are filled
    /// by QuickListQueryItemData.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QuickListItemDataIsSelected(CQuickList.CListItemData* self) {
        return *(byte*)((nint)self + 0x90) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QuickListItemDataIsHot(CQuickList.CListItemData* self) {
        return *(byte*)((nint)self + 0x91) != 0;
    }
    /// <summary>
    /// Empties the text string at offset 0 and clears the item, subitem and flags. It then writes
    /// the defaults. Every colour slot from 0x5C to 0x84 gets -16777216, which read as uint is
    /// 4278190080, the value the colour getters treat as unset before falling back to GetSysColor.
    /// The progress maximum at 0x54 becomes -1, so no bar is drawn unless the parent sets a
    /// positive value. The border value at 0x64 is set to 10.
    /// </summary>
    internal static void QuickListItemDataReset(CQuickList.CListItemData* self) {
        StringEmpty((ATL.CSimpleString*)self);
        *(int*)((nint)self + 0x8C) = 0;
        *(int*)((nint)self + 0x88) = 0;
        *(sbyte*)((nint)self + 0x90) = 0;
        *(sbyte*)((nint)self + 0x91) = 0;
        *(sbyte*)((nint)self + 0x8) = 0;
        *(int*)((nint)self + 0x10) = 32804;
        *(sbyte*)((nint)self + 0xC) = 0;
        *(sbyte*)((nint)self + 0xD) = 0;
        *(int*)((nint)self + 0x14) = -1;
        *(int*)((nint)self + 0x18) = -1;
        *(int*)((nint)self + 0x1C) = -1;
        *(int*)((nint)self + 0x20) = -1;
        *(int*)((nint)self + 0x24) = -1;
        *(int*)((nint)self + 0x28) = -1;
        *(int*)((nint)self + 0x2C) = -1;
        *(int*)((nint)self + 0x30) = -1;
        *(int*)((nint)self + 0x34) = -1;
        *(int*)((nint)self + 0x38) = -1;
        *(int*)((nint)self + 0x3C) = -1;
        *(int*)((nint)self + 0x40) = 0;
        *(sbyte*)((nint)self + 0x44) = 1;
        *(sbyte*)((nint)self + 0x45) = 0;
        *(int*)((nint)self + 0x48) = 4;
        *(sbyte*)((nint)self + 0x50) = 0;
        *(int*)((nint)self + 0x4C) = 0;
        *(sbyte*)((nint)self + 0x52) = 1;
        *(sbyte*)((nint)self + 0x51) = 0;
        *(int*)((nint)self + 0x68) = -16777216;
        *(int*)((nint)self + 0x70) = -16777216;
        *(int*)((nint)self + 0x7C) = -16777216;
        *(int*)((nint)self + 0x74) = -16777216;
        *(int*)((nint)self + 0x78) = -16777216;
        *(int*)((nint)self + 0x6C) = -16777216;
        *(int*)((nint)self + 0x84) = -16777216;
        *(int*)((nint)self + 0x80) = -16777216;
        *(int*)((nint)self + 0x54) = -1;
        *(int*)((nint)self + 0x58) = 0;
        *(int*)((nint)self + 0x5C) = -16777216;
        *(int*)((nint)self + 0x60) = -16777216;
        *(int*)((nint)self + 0x64) = 10;
    }
    internal static AFX_MSGMAP* QuickListGetMessageMap(CQuickList* self) {
        return QuickListGetThisMessageMap();
    }
    /// <summary>
    /// vak, vam, van and vao ignore their arguments and do nothing. vap, vaq and vas return false,
    /// zero and null.
    /// </summary>
    internal static void vak(CQuickList* self, [MarshalAs(UnmanagedType.U1)] bool edit) {
    }
    internal static void vam(CQuickList* self, [MarshalAs(UnmanagedType.U1)] bool edit) {
    }
    internal static void van(CQuickList* self, [MarshalAs(UnmanagedType.U1)] bool edit) {
    }
    internal static void vao(CQuickList* self, [MarshalAs(UnmanagedType.U1)] bool autoend) {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool vap(CQuickList* self) {
        return false;
    }
    internal static uint vaq(CQuickList* self) {
        return 0u;
    }
    internal static CEdit* vas(CQuickList* self) {
        return null;
    }
    /// <summary>
    /// Reads the draw-stage value at offset 12 of the notification. Stages 1 and 65537 only set
    /// *pResult to 32. Stage 196609 draws the cell itself and sets 4. Any other stage leaves
    /// *pResult untouched.
    /// </summary>
    internal static void QuickListOnCustomDraw(CQuickList* self, tagNMHDR* pNMHDR, int* pResult) {
        uint nMsg = (uint)(*(int*)((nint)pNMHDR + 12));
        if (1u == nMsg) {
            *pResult = 32;
        } else if (65537u == nMsg) {
            *pResult = 32;
        } else if (196609u == nMsg) {
            // For the per-cell stage, the notification carries the DC handle at offset 16, the
            // item at 36 and the subitem at 56.
            CDC* pDC = DcFromHandle(*(int*)((nint)pNMHDR + 16));
            QuickListDrawItem(self, *(int*)((nint)pNMHDR + 36), *(int*)((nint)pNMHDR + 56), pDC);
            *pResult = 4;
        }
    }
    /// <summary>
    /// A cell counts as the focus cell when its subitem equals the navigation column at list offset
    /// 0x7C and column navigation at 0x78 is on. Each branch uses the item's own colour unless it
    /// holds the unset value 4278190080, and then falls back to a system colour.
    /// </summary>
    internal static uint QuickListGetTextColor(CQuickList* self, CQuickList.CListItemData* id, [MarshalAs(UnmanagedType.U1)] bool forceNoSelection, [MarshalAs(UnmanagedType.U1)] bool forceSelection) {
        bool bFocus = false;
        if ((*(int*)((nint)id + 0x8C) == *(int*)((nint)self + 0x7C)) && (*(byte*)((nint)self + 0x78) != 0)) {
            bFocus = true;
        }

        // By operator precedence this reads (!forceNoSelection && selected) || forceSelection. So
        // forceSelection wins even when forceNoSelection is also true.
        if (!forceNoSelection && QuickListItemDataIsSelected(id) || forceSelection) {
            // The focus cell uses the colour at 0x80, but only while the list window itself holds
            // keyboard focus.
            if (bFocus && WndFromHandle(GetFocus()) == self) {
                uint focusColor = (uint)(*(int*)((nint)id + 0x80));
                if (focusColor != 4278190080u) {
                    return focusColor;
                }
                return GetSysColor(14);
            }
            // Other selected cells use 0x74. When that is unset, the system colour depends on
            // whether the list has focus: 14 if it does, 8 if not.
            uint result = (uint)(*(int*)((nint)id + 0x74));
            if (result != 4278190080u) {
                return result;
            }
            if (WndFromHandle(GetFocus()) == self) {
                return GetSysColor(14);
            }
            return GetSysColor(8);
        } else {
            // An unselected cell in the hot row uses the hot colour at 0x70, falling back to
            // system colour 26. All other cells use 0x68, falling back to 8.
            int nRowIndex = SendMessageW(*(int*)((nint)self + 0x20), 4157u, 0u, 0);

            if (nRowIndex == *(int*)((nint)id + 0x88)) {
                uint hotColor = (uint)(*(int*)((nint)id + 0x70));
                if (hotColor != 4278190080u) {
                    return hotColor;
                }
                return GetSysColor(26);
            }
            uint result = (uint)(*(int*)((nint)id + 0x68));
            if (result != 4278190080u) {
                return result;
            }
            return GetSysColor(8);
        }
    }
    /// <summary>
    /// Unlike the text colour, there is no forceSelection override. Note that offset 0x78 here is a
    /// colour slot in the item data, not the navigation flag at 0x78 in the list.
    /// </summary>
    internal static uint QuickListGetBackColor(CQuickList* self, CQuickList.CListItemData* id, [MarshalAs(UnmanagedType.U1)] bool forceNoSelection) {
        bool bFocus = false;
        if (*(int*)((nint)id + 0x8C) == *(int*)((nint)self + 0x7C) && *(byte*)((nint)self + 0x78) != 0) {
            bFocus = true;
        }
        // Focus is sampled once for the non-focus-cell path. The focus-cell test on the next
        // branch asks GetFocus again.
        bool drawnFocus = WndFromHandle(GetFocus()) == self;
        if (!forceNoSelection && QuickListItemDataIsSelected(id)) {
            if (bFocus && WndFromHandle(GetFocus()) == self) {
                uint result = (uint)(*(int*)((nint)id + 0x84));
                if (result != 4278190080u) {
                    return result;
                }
                return GetSysColor(26);
            }
            // Selected cells use 0x78 while the list has focus and 0x7C when it does not. The
            // fallbacks below are only reached when the chosen slot is unset.
            if (drawnFocus) {
                uint result = (uint)(*(int*)((nint)id + 0x78));
                if (result != 4278190080u) {
                    return result;
                }
            } else {
                uint result = (uint)(*(int*)((nint)id + 0x7C));
                if (result != 4278190080u) {
                    return result;
                }
            }
            // A hot selected row gets system colour 26 only while column navigation is off;
            // otherwise the focus-dependent colour 13 or 15 applies.
            if (!QuickListIsColumnNavigationOn(self) && QuickListItemDataIsHot(id)) {
                return GetSysColor(26);
            }
            if (drawnFocus) {
                return GetSysColor(13);
            }
            return GetSysColor(15);
        } else {
            // Unselected cells take their colour from 0x6C, falling back to system colour 5.
            uint result = (uint)(*(int*)((nint)id + 0x6C));
            if (result != 4278190080u) {
                return result;
            }
            return GetSysColor(5);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QuickListIsSelected(CQuickList* self, int item, int subitem) {
        // The state query uses mask 2, and only a subitem of 0 counts as selected unless full-row
        // select is on. Example: item 4 is selected, subitem 2, no full-row select, so the result
        // is false.
        if (SendMessageW(*(int*)((nint)self + 0x20), 4140u, (uint)item, 2) != 0) {
            if (subitem == 0 || QuickListIsFullRowSelect(self)) {
                // When another window has focus, the selection still counts only if bit 8 of the
                // list's window style is set.
                if (!(*(int*)((nint)self + 0x20) == (nint)GetFocus())) {
                    return (WndGetStyle((CWnd*)self) & 8U) != 0;
                }
                return true;
            }
        }
        return false;
    }
    internal static void QuickListSetMessage(CQuickList* self, CString* message) {
        // Copies the message into the CString held at list offset 0x80.
        StringAssign((CString*)((nint)self + 0x80), message);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QuickListGetProgressBarRect(CQuickList* self, CQuickList.CListItemData* id, CRect* rect, [MarshalAs(UnmanagedType.U1)] bool interior) {
        // The maximum at 0x54 must be positive. A reset leaves it at -1, so the bar only appears
        // when the parent sets a maximum.
        if (*(int*)((nint)id + 0x54) <= 0) {
            return false;
        }
        QuickListGetCellRect(self, id, rect);
        int Width;
        int right = *(int*)((nint)rect + 0xC);
        int left = *(int*)((nint)rect + 0x4);
        // With tagRECT fields at 0 left, 4 top, 8 right and 12 bottom, the value tested here is
        // the cell's height, not its width.
        Width = right - left;
        // A height of 24 or more moves top and bottom in by 6; a smaller height moves them in by
        // 1. Left always moves right by 1 and right moves left by 2. Example: a cell of
        // (0,0,100,20) becomes (1,1,98,19).
        if (Width >= 32) {
            *(int*)((nint)rect + 0x4) = left + 6;
            *(int*)((nint)rect + 0xC) = right - 6;
            *(int*)((nint)rect + 0x0) = *(int*)((nint)rect + 0x0) + 1;
            *(int*)((nint)rect + 0x8) = *(int*)((nint)rect + 0x8) - 2;
        } else if (Width >= 24) {
            *(int*)((nint)rect + 0x4) = left + 6;
            *(int*)((nint)rect + 0xC) = right - 6;
            *(int*)((nint)rect + 0x0) = *(int*)((nint)rect + 0x0) + 1;
            *(int*)((nint)rect + 0x8) = *(int*)((nint)rect + 0x8) - 2;
        } else {
            *(int*)((nint)rect + 0x4) = left + 1;
            *(int*)((nint)rect + 0xC) = right - 1;
            *(int*)((nint)rect + 0x0) = *(int*)((nint)rect + 0x0) + 1;
            *(int*)((nint)rect + 0x8) = *(int*)((nint)rect + 0x8) - 2;
        }
        // The interior rectangle shrinks by 2 more on each side when the border value is nonzero.
        // Continuing the example, (1,1,98,19) becomes (3,3,96,17).
        if (interior && *(int*)((nint)id + 0x64) != 0) {
            InflateRect((tagRECT*)rect, -2, -2);
        }
        return true;
    }
    /// <summary>
    /// Divides by the maximum at 0x54, so it relies on GetProgressBarRect having already checked
    /// that the maximum is positive.
    /// </summary>
    internal static int QuickListGetProgressBarFillWidth(CQuickList* self, CQuickList.CListItemData* id, CRect* rect) {
        int width = *(int*)((nint)rect + 0x8) - *(int*)((nint)rect + 0x0);
        int value = *(int*)((nint)id + 0x58);
        int maxValue = *(int*)((nint)id + 0x54);
        // Example: value 30, maximum 120 and width 96 give 30*96/120 = 24. A value at or above the
        // maximum fills the full width.
        int result = value * width / maxValue;
        if (value >= maxValue) {
            result = width;
        }
        return result;
    }
    internal static void QuickListTryFillRect(CQuickList* self, CDC* pDC, tagRECT* rect, uint color) {
        // A colour of uint.MaxValue means nothing is painted.
        if (color != uint.MaxValue) {
            DcFillSolidRect(pDC, rect, color);
        }
    }
    internal static CQuickList.CListItemData* QuickListQueryItemData(CQuickList* self, int item, int subitem) {
        // Every call returns the same buffer, whose pointer is stored at list offset 0x84. Each
        // query overwrites the previous one, so use the result before querying another cell.
        CQuickList.CListItemData* id = ((CQuickList.CListItemData*)*(int*)((nint)self + 0x84));
        QuickListItemDataReset(id);
        *(int*)((nint)id + 0x88) = item;
        *(int*)((nint)id + 0x8C) = subitem;
        *(bool*)((nint)id + 0x90) = QuickListIsSelected(self, item, subitem);
        // The hot flag is set when the list's hot item equals this row, whatever the subitem.
        int nRowIndex = SendMessageW(*(int*)((nint)self + 0x20), 4157u, 0u, 0);
        *(sbyte*)((nint)id + 0x91) = (sbyte)(nRowIndex == *(int*)((nint)id + 0x88) ? 1 : 0);
        int image = SendMessageW(*(int*)((nint)self + 0x20), 4098u, 1u, 0);
        *(int*)((nint)id + 0x40) = (int)(ImageListFromHandle(image));
        if (!QuickListIsFullRowSelect(self)) {
            *(sbyte*)((nint)id + 0x44) = 1;
        }
        *(int*)((nint)id + 0x10) = (int)QuickListGetTextJustify(self, subitem) | 32804;
        // If the list has no parent wrapper, the notification goes to handle 0.
        CWnd* parent = WndFromHandle(GetParent(*(int*)((nint)self + 0x20)));
        int hWnd = (parent != null ? *(int*)((nint)parent + 0x20) : 0);
        HWND__* Owner = (HWND__*)(*(int*)((nint)self + 0x20));
        // SendMessageW is synchronous, so any changes the parent makes to the buffer are in place
        // by the time it is returned.
        SendMessageW(hWnd, 3003u, (uint)Owner, (int)id);
        return id;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QuickListIsFullRowSelect(CQuickList* self) {
        return (SendMessageW(*(int*)((nint)self + 0x20), 4151u, 0u, 0) & 0x20) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QuickListHitTest(CQuickList* self, tagPOINT* point, CQuickList.CListHitInfo* info) {
        return QuickListHitTest(self, point, (int*)info, (int*)((nint)info + 4), (bool*)((nint)info + 9), (bool*)((nint)info + 8));
    }
    /// <summary>
    /// vbt, vbu, vbw and this overload all forward to the six-argument QuickListRedrawSubitems and
    /// differ only in the fifth argument: 2, 1, 3 and 0.
    /// </summary>
    internal static void vbt(CQuickList* self, int topitem, int bottomitem, int column, int erase) {
        QuickListRedrawSubitems(self, topitem, bottomitem, column, 2, erase);
    }
    internal static void vbu(CQuickList* self, int topitem, int bottomitem, int column, int erase) {
        QuickListRedrawSubitems(self, topitem, bottomitem, column, 1, erase);
    }
    internal static void QuickListRedrawSubitems(CQuickList* self, int topitem, int bottomitem, int column, int erase) {
        QuickListRedrawSubitems(self, topitem, bottomitem, column, 0, erase);
    }
    internal static void vbw(CQuickList* self, int topitem, int bottomitem, int column, int erase) {
        QuickListRedrawSubitems(self, topitem, bottomitem, column, 3, erase);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QuickListClipToVisibleRows(CQuickList* self, int* top, int* bottom) {
        int nTopIndex = SendMessageW(*(int*)((nint)self + 0x20), 4135u, 0u, 0);
        int nPerPageCnt = SendMessageW(*(int*)((nint)self + 0x20), 4136u, 0u, 0);
        // The range includes one row past the full page so a partly shown last row is covered. It
        // is capped at the final item index, which is -1 for an empty list.
        int lastIndex = nTopIndex + nPerPageCnt;
        if (lastIndex >= SendMessageW(*(int*)((nint)self + 0x20), 4100u, 0u, 0)) {
            lastIndex = SendMessageW(*(int*)((nint)self + 0x20), 4100u, 0u, 0) - 1;
        }
        int topValue = *top;
        // Returns false only when both ends lie on the same side outside the visible range.
        // Otherwise it clamps them. Example: top index 10, 5 rows per page, 100 items; the range
        // 3..12 becomes 10..12 and returns true, while 16..20 returns false.
        if (topValue < nTopIndex && *bottom < nTopIndex) {
            return false;
        }
        if (topValue > lastIndex && *bottom > lastIndex) {
            return false;
        }
        if (topValue < nTopIndex) {
            *top = nTopIndex;
        }
        if (*bottom > lastIndex) {
            *bottom = lastIndex;
        }
        return true;
    }
    /// <summary>
    /// Writes the navigation column directly, with no range check and no redraw.
    /// </summary>
    internal static void vby(CQuickList* self, int col) {
        *(int*)((nint)self + 0x74) = col;
    }
    internal static int QuickListOnMouseWheel(CQuickList* self, uint nFlags, short zDelta, CPoint pt) {
        return WndDefault((CWnd*)self);
    }
    /// <summary>
    /// vcb and vcc pass horizontal and vertical scrolling straight to the base handlers.
    /// </summary>
    internal static void vcb(CQuickList* self, uint nSBCode, uint nPos, CScrollBar* pScrollBar) {
        WndOnHScroll((CWnd*)self, nSBCode, nPos, pScrollBar);
    }
    internal static void vcc(CQuickList* self, uint nSBCode, uint nPos, CScrollBar* pScrollBar) {
        WndOnVScroll((CWnd*)self, nSBCode, nPos, pScrollBar);
    }
    internal static void vcd(CQuickList* self, [MarshalAs(UnmanagedType.U1)] bool cancel) {
    }
    /// <summary>
    /// Keys 37 and 39 are only handled while column navigation is on. They move the column by -1 or
    /// +1 and are never passed on to the default handler, even when the column does not change.
    /// </summary>
    internal static void QuickListOnKeyDown(CQuickList* self, uint nChar, uint nRepCnt, uint nFlags) {
        if (*(byte*)((nint)self + 0x78) != 0) {
            int _currentSelectedCol = *(int*)((nint)self + 0x7C);
            int previousSelectedCol = _currentSelectedCol;
            bool handled = false;
            switch (nChar) {
            case 37u:
                QuickListSetNavigationColumn(self, _currentSelectedCol - 1);
                handled = true;
                break;
            case 39u:
                QuickListSetNavigationColumn(self, _currentSelectedCol + 1);
                handled = true;
                break;
            }
            // Checks the stored column after the call instead of assuming it moved. When it did
            // change, both the old and the new cell of the focused row are redrawn so the
            // highlight follows.
            if (previousSelectedCol != *(int*)((nint)self + 0x7C)) {
                int currentRow = QuickListGetFocusedItem(self);
                QuickListRedrawSubitems(self, currentRow, currentRow, previousSelectedCol, 0);
                QuickListRedrawSubitems(self, currentRow, currentRow, *(int*)((nint)self + 0x7C), 0);
            }
            if (handled) {
                return;
            }
        }
        WndDefault((CWnd*)self);
    }
    /// <summary>
    /// This flag is read by key handling, by both colour getters and by
    /// QuickListIsColumnNavigationOn.
    /// </summary>
    internal static void QuickListEnableColumnNavigation(CQuickList* self, [MarshalAs(UnmanagedType.U1)] bool enable) {
        *(bool*)((nint)self + 0x78) = enable;
    }
    internal static int QuickListGetNavigationColumn(CQuickList* self) {
        return *(int*)((nint)self + 0x7C);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QuickListIsColumnNavigationOn(CQuickList* self) {
        return *(byte*)((nint)self + 0x78) != 0;
    }
    internal static int QuickListPreTranslateMessage(CQuickList* self, tagMSG* pMsg) {
        // Message 256 with wParam 13 is translated and dispatched immediately. Returning 1 keeps
        // the base pre-translation from seeing it.
        if (*(int*)((nint)pMsg + 4) == 256 && *(int*)((nint)pMsg + 8) == 13) {
            TranslateMessage(pMsg);
            DispatchMessageW(pMsg);
            return 1;
        }
        return WndPreTranslateMessage((CWnd*)self, pMsg);
    }
    internal static int vcp(CQuickList* self, tagNMHDR* pNMHDR, int* pResult) {
        return 0;
    }
    internal static int QuickListGetFocusedItem(CQuickList* self) {
        // The search starts from wParam all ones, which is -1, so it begins before the first item,
        // and uses flag 1.
        int nRowIndex = SendMessageW(*(int*)((nint)self + 0x20), 4108u, uint.MaxValue, 1);
        return nRowIndex;
    }
    internal static void vcr(CQuickList* self, uint nFlags, CPoint point) {
    }
    /// <summary>
    /// vcs always sets the notification result to -1.
    /// </summary>
    internal static void vcs(CQuickList* self, tagNMHDR* pNMHDR, int* pResult) {
        *pResult = -1;
    }
    internal static void QuickListPreSubclassWindow(CQuickList* self) {
        WndPreSubclassWindow((CWnd*)self);
    }
    /// <summary>
    /// Zeroes the two ints at offsets 4 and 8 and leaves offset 0 unchanged.
    /// </summary>
    internal static CQuickList.CHeaderRightClick* QuickListHeaderRightClickConstruct(CQuickList.CHeaderRightClick* self) {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 4 + 4) = 0;
        return self;
    }
    internal static int RectIntersectRect(CRect* self, tagRECT* lpRect1, tagRECT* lpRect2) {
        return IntersectRect((tagRECT*)self, lpRect1, lpRect2);
    }
    /// <summary>
    /// lpRect holds four margins, not a rectangle. Example: self (0,0,100,50) with margins
    /// (2,3,4,5) becomes (2,3,96,45).
    /// </summary>
    internal static void RectDeflateRect(CRect* self, tagRECT* lpRect) {
        *(int*)((nint)self + 0x0) = *(int*)((nint)self + 0x0) + *(int*)((nint)lpRect + 0x0);
        *(int*)((nint)self + 0x4) = *(int*)((nint)self + 0x4) + *(int*)((nint)lpRect + 0x4);
        *(int*)((nint)self + 0x8) = *(int*)((nint)self + 0x8) - *(int*)((nint)lpRect + 0x8);
        *(int*)((nint)self + 0xC) = *(int*)((nint)self + 0xC) - *(int*)((nint)lpRect + 0xC);
    }
    internal static int RectSubtractRect(CRect* self, tagRECT* lpRectSrc1, tagRECT* lpRectSrc2) {
        return SubtractRect((tagRECT*)self, lpRectSrc1, lpRectSrc2);
    }
    /// <summary>
    /// Registers veh with _atexit_m to run at module shutdown.
    /// </summary>
    internal static void veg() {
        _atexit_m((delegate*<void>)(&veh));
    }
    internal static int BrushCreatePatternBrush(CBrush* self, CBitmap* pBitmap) {
        // A null bitmap gives a null handle. Otherwise the handle is read from offset 4 of the
        // CBitmap.
        HBITMAP__* hBitmap = ((pBitmap == null) ? null : *(HBITMAP__**)((nint)pBitmap + 4));
        return GdiObjectAttach((CGdiObject*)self, CreatePatternBrush(hBitmap));
    }
    internal static int BitmapCreateBitmap(CBitmap* self, int nWidth, int nHeight, uint nPlanes, uint nBitcount, void* lpBits) {
        return GdiObjectAttach((CGdiObject*)self, CreateBitmap(nWidth, nHeight, nPlanes, nBitcount, lpBits));
    }
    internal static int WndGetUpdateRect(CWnd* self, tagRECT* lpRect, int bErase) {
        return GetUpdateRect(*(int*)((nint)self + 0x20), lpRect, bErase);
    }
    internal static CRuntimeClass* SignalCtrlGetBaseClass() {
        return WndGetThisClass();
    }
    internal static AFX_MSGMAP* SignalCtrlGetMessageMap(SignalCtrl* self) {
        return SignalCtrlGetThisMessageMap();
    }
    /// <summary>
    /// Zeroes both target levels (0xAC and 0xA8) and both raw readings (0x9C and 0x98), then
    /// repaints the whole window with erase. The shown levels at 0xA4 and 0xA0 are left alone, so
    /// the animation steps them down to zero.
    /// </summary>
    internal static void SignalCtrlReset(SignalCtrl* self) {
        *(int*)((nint)self + 0xAC) = 0;
        *(int*)((nint)self + 0x9C) = 0;
        *(int*)((nint)self + 0xA8) = 0;
        *(int*)((nint)self + 0x98) = 0;
        InvalidateRect(*(int*)((nint)self + 0x20), null, 1);
    }
    /// <summary>
    /// Converts the percentage to a level out of the count at 0xB0, rounding half up. Example: 10
    /// levels and 47 percent gives 47/10 + 0.5 = 5.2, so level 5. Only the rectangle stored at
    /// offset 120 is invalidated.
    /// </summary>
    internal static void SignalCtrlSetSignal(SignalCtrl* self, int signal, int signalPercent) {
        *(int*)((nint)self + 0xAC) = (int)(signalPercent / (100.0 / *(int*)((nint)self + 0xB0)) + 0.5);
        *(int*)((nint)self + 0x9C) = signal;
        InvalidateRect(*(int*)((nint)self + 0x20), (tagRECT*)((nint)self + 120), 0);
    }
    /// <summary>
    /// Uses the same scaling as SetSignal, storing the noise target at 0xA8 and the raw noise at
    /// 0x98.
    /// </summary>
    internal static void SignalCtrlSetNoise(SignalCtrl* self, int noise, int noisePercent) {
        *(int*)((nint)self + 0xA8) = (int)(noisePercent / (100.0 / *(int*)((nint)self + 0xB0)) + 0.5);
        *(int*)((nint)self + 0x98) = noise;
        InvalidateRect(*(int*)((nint)self + 0x20), (tagRECT*)((nint)self + 120), 0);
    }
    /// <summary>
    /// vfd does nothing and vfe always returns 1.
    /// </summary>
    internal static void vfd(SignalCtrl* self) {
    }
    internal static int vfe(SignalCtrl* self) {
        return 1;
    }
    /// <summary>
    /// Returns -1, 0 or 1. For zero the first factor is 0, so the product is 0.
    /// </summary>
    internal static int SGN(int value) {
        return (((value == 0)) ? 0 : 1) * ((value <= 0) ? -1 : 1);
    }
    /// <summary>
    /// Each step moves a shown level half the remaining distance, and at least 1. Example: shown 0,
    /// target 5 goes 0, 2, 3, 4, 5. Because integer division truncates toward zero, shown 5 with
    /// target 0 goes 5, 3, 2, 1, 0.
    /// </summary>
    internal static void SignalCtrlAnimateStep(SignalCtrl* self) {
        int changed = 0;
        int shownSignal = *(int*)((nint)self + 0xA4);
        int nSignalPercent = *(int*)((nint)self + 0xAC);
        if (shownSignal != nSignalPercent) {
            int signalDelta = nSignalPercent - shownSignal;
            int signalStep = signalDelta / 2;
            if (signalStep == 0) {
                signalStep = SGN(signalDelta);
            }
            *(int*)((nint)self + 0xA4) = shownSignal + signalStep;
            changed = 1;
        }
        int shownNoise = *(int*)((nint)self + 0xA0);
        int nNoisePercent = *(int*)((nint)self + 0xA8);
        if (shownNoise != nNoisePercent) {
            int noiseDelta = nNoisePercent - shownNoise;
            int noiseStep = noiseDelta / 2;
            if (noiseStep == 0) {
                noiseStep = SGN(noiseDelta);
            }
            *(int*)((nint)self + 0xA0) = shownNoise + noiseStep;
        } else if (changed == 0) {
            return;
        }
        InvalidateRect(*(int*)((nint)self + 0x20), (tagRECT*)((nint)self + 136), 0);
    }
    /// <summary>
    /// Always returns 1 after running one animation step.
    /// </summary>
    internal static int SignalCtrlOnAnimateStep(SignalCtrl* self, uint wParam, int lParam) {
        SignalCtrlAnimateStep(self);
        return 1;
    }
    internal static CRuntimeClass* AutoSignalCtrlGetBaseClass() {
        return SignalCtrlGetThisClass();
    }
    internal static AFX_MSGMAP* AutoSignalCtrlGetMessageMap(AutoSignalCtrl* self) {
        return AutoSignalCtrlGetThisMessageMap();
    }
    /// <summary>
    /// The delay is stored at 0xC8; SetDelay writes the same field with no range check.
    /// </summary>
    internal static int AutoSignalCtrlGetDelay(AutoSignalCtrl* self) {
        return *(int*)((nint)self + 0xC8);
    }
    internal static void AutoSignalCtrlSetDelay(AutoSignalCtrl* self, int nDelay) {
        *(int*)((nint)self + 0xC8) = nDelay;
    }
    /// <summary>
    /// vfw and vfy forward to vex and vfi on the SignalCtrl base.
    /// </summary>
    internal static void vfw(AutoSignalCtrl* self) {
        vex((SignalCtrl*)self);
    }
    internal static int AutoSignalCtrlOnCreate(AutoSignalCtrl* self, tagCREATESTRUCTW* lpCreateStruct) {
        return SignalCtrlOnCreate((SignalCtrl*)self, lpCreateStruct);
    }
    internal static void vfy(AutoSignalCtrl* self) {
        vfi((SignalCtrl*)self);
    }
    internal static int WordArrayGetSize(CWordArray* self) {
        return *(int*)((nint)self + 0x8);
    }
    internal static ushort* WordArrayElementAt(CWordArray* self, int nIndex) {
        // Valid indices run from 0 to size minus 1, with the size at offset 8. The element address
        // is the data pointer at offset 4 plus 2 bytes per index. Any other index raises
        // AfxThrowInvalidArgException.
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 0x8)) {
            return (ushort*)(*(int*)((nint)self + 4) + 2 * nIndex);
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Performs the same bounds check and address calculation as WordArrayElementAt.
    /// </summary>
    internal static ushort* vhi(CWordArray* self, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 0x8)) {
            return (ushort*)(*(int*)((nint)self + 4) + 2 * nIndex);
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Registers vhk with _atexit_m to run at module shutdown.
    /// </summary>
    internal static void vhj() {
        _atexit_m((delegate*<void>)(&vhk));
    }
    internal static char* WlNetGetName(CWlNet* self) {
        // The name is the string held at offset 8 of the object.
        return (SimpleStringGetString((ATL.CSimpleString*)((nint)self + 8)));
    }
    internal static SiteNetArray* SiteNetListPrunerGetArray(SiteNetListPruner* self) {
        // Returns the address of the array embedded at offset 4, so callers work on the pruner's
        // own storage.
        return (SiteNetArray*)((nint)self + 4);
    }
    internal static int ChannelScannerBaseIsAtFirstChannel(ChannelScannerBase* self) {
        // Returns 1 only when the index at offset 4 is 0; ActiveScannerBaseIsAtFirstSsid uses the
        // same rule.
        return (*(int*)((nint)self + 4) != 0) ? 0 : 1;
    }
    internal static void ChannelScannerBaseSetDuration(ChannelScannerBase* self, int duration) {
        *(int*)((nint)self + 0x1C) = duration;
    }
    internal static int ActiveScannerBaseIsAtFirstSsid(ActiveScannerBase* self) {
        return (*(int*)((nint)self + 4) != 0) ? 0 : 1;
    }
    internal static int ActiveScannerBaseGetIndex(ActiveScannerBase* self) {
        return *(int*)((nint)self + 4);
    }
    internal static void SiteNetDestroy(SiteNet* self) {
        AvailNetDestroy((CAvailNet*)self);
    }
    internal static SiteNet* SiteNetAssign(SiteNet* self, SiteNet* other) {
        if (self != other) {
            // Self-assignment is skipped. Otherwise the base fields are copied along with the
            // extra int at 0x64.
            AvailNetAssign((CAvailNet*)self, (CAvailNet*)other);
            *(int*)((nint)self + 0x64) = *(int*)((nint)other + 0x64);
        }
        return self;
    }
    internal static SiteNet* SiteNetAssign(SiteNet* self, CAvailNet* source) {
        if (self != source) {
            // A plain CAvailNet has no value for 0x64, so that field is reset to 0.
            AvailNetAssign((CAvailNet*)self, source);
            *(int*)((nint)self + 0x64) = 0;
        }
        return self;
    }
    internal static void SiteNetListPrunerRemoveAll(SiteNetListPruner* self) {
        // Setting the size to 0 with a grow-by of -1 empties the array.
        SiteNetArraySetSize((SiteNetArray*)((nint)self + 4), 0, -1);
    }
    internal static void ChannelScannerBaseNextChannel(ChannelScannerBase* self) {
        int channelCount = *(int*)((nint)self + 0x10);
        // The count at 0x10 wraps the index. Example: count 3 and index 2 give 0. A count of zero
        // or less forces index 0.
        int scanChannel = ((channelCount > 0) ? (*(int*)((nint)self + 4) + 1) % channelCount : 0);
        *(int*)((nint)self + 4) = scanChannel;
    }
    /// <summary>
    /// vil returns 200, vim returns 0 and viy returns 3000.
    /// </summary>
    internal static int vil(ChannelScannerBase* self) {
        return 200;
    }
    internal static int vim(ChannelScannerBase* self) {
        return 0;
    }
    internal static void ActiveScannerBaseNextSsid(ActiveScannerBase* self) {
        // The count is the byte distance between the vector's begin at +8 and end at +12, shifted
        // right by 3 for 8-byte elements. Example: 24 bytes gives 3 entries, and index 2 wraps to
        // 0. An empty vector gives index 0.
        int result = (*(int*)((nint)self + 8 + 4) - *(int*)((nint)self + 8)) >> 3;
        int nextIndex = ((result != 0) ? (*(int*)((nint)self + 4) + 1) % result : 0);
        *(int*)((nint)self + 4) = nextIndex;
    }
    internal static DScanSsid* DScanSsidConstruct(DScanSsid* self) {
        StringConstruct((CString*)self);
        return self;
    }
    internal static void DScanSsidDestroy(DScanSsid* self) {
        StringDestroy((CString*)self);
    }
    internal static int viy(ActiveScannerBase* self) {
        return 3000;
    }
    internal static void ActiveScannerBaseGetSsids(ActiveScannerBase* self, std.DScanSsidVector* ssidList) {
        // Copies the stored list into the caller's vector; the scanner's own list is unchanged.
        DScanSsidVectorAssign(ssidList, (std.DScanSsidVector*)((nint)self + 8));
    }
    internal static void ActiveScannerBaseSetSsids(ActiveScannerBase* self, std.DScanSsidVector* ssidList) {
        // Resetting the index to 0 keeps it in range for the new list, unless that list is empty.
        DScanSsidVectorAssign((std.DScanSsidVector*)((nint)self + 8), ssidList);
        *(int*)((nint)self + 4) = 0;
    }
    internal static AFX_MSGMAP* SiteMonCtlrBaseGetMessageMap(SiteMonCtlrBase* self) {
        return SiteMonCtlrBaseGetThisMessageMap();
    }
    internal static void SiteMonCtlrBaseStart(SiteMonCtlrBase* self) {
        // Posting instead of sending makes start and stop asynchronous. Messages 37778 and 37779
        // are handled later from the window's queue, with the object pointer as wParam.
        PostMessageW(*(int*)((nint)self + 0x20), 37778u, (uint)self, 0);
    }
    internal static void SiteMonCtlrBaseStop(SiteMonCtlrBase* self) {
        PostMessageW(*(int*)((nint)self + 0x20), 37779u, (uint)self, 0);
    }
    internal static int SiteMonCtlrBaseOnCreate(SiteMonCtlrBase* self, tagCREATESTRUCTW* lpCreateStruct) {
        int value = -1;
        // Starts at -1 and becomes ~(-1) = 0 unless the default handler returns -1. So creation
        // reports 0 on success and -1 on failure.
        if (WndDefault((CWnd*)self) != -1) {
            value = ~value;
        }
        return value;
    }
    internal static void SiteMonCtlrBaseOnDestroy(SiteMonCtlrBase* self) {
        WndOnDestroy((CWnd*)self);
    }
}
