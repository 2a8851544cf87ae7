/*
 * Implements the window-side logic for a property page that lists connection rules, and for
 * several helper dialogs: a generic string-list editor, simple, IP-address and SSID edit dialogs,
 * a script list, a new-rule dialog and a profiles dialog with tree controls. It also holds thin
 * wrappers over list-view, tree-view and tab common-control messages. Rules live in a pointer list
 * owned by a data object whose pointer sits at page+444. The list view is rebuilt in that list's
 * order, so a row index is also a list position, and the row-to-rule lookups depend on this.
 * Fields are reached by fixed byte offsets, and each window object's handle is read at +32, so the
 * object layouts must match exactly.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Returns the record to an empty state: nine integer fields become zero and the four strings
    /// at offsets 8, 12, 24 and 28 are emptied in place rather than reassigned.
    /// </summary>
    internal static unsafe void ConnMgmtDataBaseReset(ConnMgmtDataBase* data)
    {
        *(int*)((nint)data + 48) = 0;
        *(int*)((nint)data + 4) = 0;
        *(int*)((nint)data + 44) = 0;
        *(int*)((nint)data + 40) = 0;
        *(int*)((nint)data + 16) = 0;
        StringEmpty((ATL.CSimpleString*)((nint)data + 12));
        StringEmpty((ATL.CSimpleString*)((nint)data + 8));
        *(int*)((nint)data + 20) = 0;
        *(int*)((nint)data + 32) = 0;
        StringEmpty((ATL.CSimpleString*)((nint)data + 28));
        StringEmpty((ATL.CSimpleString*)((nint)data + 24));
        *(int*)((nint)data + 36) = 0;
    }

    /// <summary>
    /// Binds three dialog controls to the control objects embedded at +208, +324 and +484. The
    /// object at +208 is the rule list view, and its window handle is the value other methods read
    /// at +240 (208 + 32).
    /// </summary>
    internal static unsafe void ConnMgmtPageDoDataExchange(ConnMgmtPage* page, CDataExchange* pDX)
    {
        DDX_Control(pDX, 4194, (CWnd*)((nint)page + 208));
        DDX_Control(pDX, 4192, (CWnd*)((nint)page + 324));
        DDX_Control(pDX, 4472, (CWnd*)((nint)page + 484));
    }

    internal static unsafe AFX_MSGMAP* ConnMgmtPageGetMessageMap(ConnMgmtPage* page)
    {
        return ConnMgmtPageGetThisMessageMap();
    }

    internal static unsafe void ConnMgmtPageOnHelp(ConnMgmtPage* page)
    {
        // Takes the page's parent window, treats it as the property sheet, and asks that sheet to
        // show help topic 1016.
        WlPropSheetShowHelp((WlPropSheet*)WndFromHandle(GetParent(*(int*)((nint)page + 32))), 1016u);
    }

    internal static unsafe int ConnMgmtPageOnKillActive(ConnMgmtPage* page)
    {
        return PropertyPageOnKillActive((CPropertyPage*)page);
    }

    /// <summary>
    /// Enabling also saves the current selection after the controls are turned on, so the saved
    /// state matches what the user now sees. Disabling only greys the controls and leaves the saved
    /// selection alone.
    /// </summary>
    internal static unsafe void ConnMgmtPageEnable(ConnMgmtPage* page, int bEnable)
    {
        if (bEnable != 0)
        {
            ConnMgmtPageEnableControls(page, 1);
            ConnMgmtPageSaveSelection(page);
            return;
        }
        ConnMgmtPageEnableControls(page, 0);
    }

    /// <summary>
    /// Walks every direct child window: GetWindow with 5 (GW_CHILD) yields the first child, then 2
    /// (GW_HWNDNEXT) steps through its siblings until none is left. A page with no children is left
    /// untouched.
    /// </summary>
    internal static unsafe void ConnMgmtPageEnableControls(ConnMgmtPage* page, int bEnable)
    {
        CWnd* child = WndFromHandle(GetWindow(*(int*)((nint)page + 32), 5u));
        if (child != null)
        {
            do
            {
                WndEnableWindow(child, bEnable);
                child = WndFromHandle(GetWindow(*(int*)((nint)child + 32), 2u));
            } while (child != null);
        }
    }

    /// <summary>
    /// Uses LVM_GETNEXTITEM (4108) with start -1 and LVNI_SELECTED (2) to find the first selected
    /// row. Adding 1 turns the "none" answer of -1 into 0, so the branch runs only when a row is
    /// selected. Example: row 3 selected gives 4, which is non-zero, so 3 is returned. Returns -1
    /// when nothing is selected.
    /// </summary>
    internal static unsafe int ConnMgmtPageGetSelectedIndex(ConnMgmtPage* page)
    {
        int iChoice = -1;
        uint iItem;
        int wparam = SendMessageW(*(int*)((nint)page + 240), 4108u, uint.MaxValue, 2) + 1;
        if (wparam != 0)
        {
            iItem = (uint)(wparam - 1);
            SendMessageW(*(int*)((nint)page + 240), 4108u, iItem, 2);
            iChoice = (int)iItem;
        }
        return iChoice;
    }

    internal static unsafe ConnRuleInfo* ConnMgmtPageGetSelectedRule(ConnMgmtPage* page)
    {
        int iChoice = ConnMgmtPageGetSelectedIndex(page);
        return ConnMgmtPageGetRuleAt(page, iChoice);
    }

    /// <summary>
    /// Maps a list-view row to its rule by walking to the same position in the data object's
    /// pointer list. The rule pointer is the node's data slot at +8, after the next and previous
    /// links. A negative index or a position past the end yields null.
    /// </summary>
    internal static unsafe ConnRuleInfo* ConnMgmtPageGetRuleAt(ConnMgmtPage* page, int iIndex)
    {
        __POSITION* position;
        ConnRuleInfo* info = null;
        if (iIndex >= 0)
        {
            position = PtrListFindIndex(ConnMgmtDataGetRuleList(*(int*)((nint)page + 444)), iIndex);
            if (position != null)
            {
                ConnMgmtDataGetRuleList(*(int*)((nint)page + 444));
                info = (ConnRuleInfo*)*(int*)((nint)position + 8);
            }
        }
        return info;
    }

    /// <summary>
    /// Turns redraw off (WM_SETREDRAW 0), deletes every row (LVM_DELETEALLITEMS), refreshes the
    /// rule list from its source, and then adds one row per node starting at the list head (+4).
    /// Rows are inserted at consecutive indices 0, 1, 2 and so on in list order, which keeps row n
    /// matched to the nth rule. Redraw is turned back on only after all rows and xht are done, so
    /// the user never sees a half-built list.
    /// </summary>
    internal static unsafe void ConnMgmtPageFillRuleList(ConnMgmtPage* page)
    {
        SendMessageW(*(int*)((nint)page + 240), 11u, 0u, 0);
        SendMessageW(*(int*)((nint)page + 240), 4105u, 0u, 0);
        ConnMgmtDataRefreshRuleList(*(int*)((nint)page + 444));
        int nItem = 0;
        __POSITION* position = (__POSITION*)*(int*)((nint)ConnMgmtDataGetRuleList(*(int*)((nint)page + 444)) + 4);

        if (position != null)
        {
            do
            {
                ConnMgmtDataGetRuleList(*(int*)((nint)page + 444));
                if (position == null)
                {
                    AfxThrowInvalidArgException();
                    break;
                }
                // Advances to the next node before the row is built; the node's first field is its
                // next link.
                position = (__POSITION*)*(int*)position;
                CListCtrl* list = (CListCtrl*)((nint)page + 208);
                ListCtrlInsertItem(list, 11u, nItem, 0, 0u, 2u, 0, 0);
                // Stores the row's own index as its item data, then fills in the row's text from
                // the matching rule.
                ListCtrlSetItem(list, nItem, 0, 4u, 0, 0, 0u, 0u, nItem);
                ConnMgmtPageUpdateRuleRow(page, nItem);
                nItem++;
            } while (position != null);
        }
        xht(page);
        SendMessageW(*(int*)((nint)page + 240), 11u, 1u, 0);
    }

    internal static unsafe void xgx(ConnMgmtPage* page)
    {
        xgy(page);
    }

    internal static unsafe void xgy(ConnMgmtPage* page)
    {
        xhd(page);
    }

    internal static unsafe void xgz(ConnMgmtPage* page)
    {
        xhe(page);
    }

    internal static unsafe void xha(ConnMgmtPage* page)
    {
        ConnMgmtPageEditRule(page, 0);
    }

    internal static unsafe void xhb(ConnMgmtPage* page)
    {
        xhg(page);
    }

    internal static unsafe void xhc(ConnMgmtPage* page)
    {
        xhh(page);
    }

    /// <summary>
    /// Gives where a row index moves after row iSelIndex is removed. The removed row itself gives
    /// -1, later rows shift down by one, and earlier rows keep their index. Example with iSelIndex
    /// 3: index 5 gives 4, index 3 gives -1, index 1 gives 1.
    /// </summary>
    internal static unsafe int ConnMgmtPageIndexAfterRemoval(ConnMgmtPage* page, int iIndex, int iSelIndex)
    {
        int result = iIndex;
        if (iIndex == iSelIndex)
        {
            result = -1;
        }
        else if (iIndex > iSelIndex)
        {
            result = iIndex - 1;
        }
        return result;
    }

    /// <summary>
    /// Timer 1 is the one-shot debounce started by the item-changed handler: it is killed and its
    /// stored id cleared before the selection is saved, so it fires only once per burst of changes.
    /// Timer 2 switches the rule at the index stored at +452 to the on state. Every timer message
    /// then goes on to default handling.
    /// </summary>
    internal static unsafe void ConnMgmtPageOnTimer(ConnMgmtPage* page, uint nIDEvent)
    {
        if (nIDEvent != 1)
        {
            if (nIDEvent == 2)
            {
                ConnMgmtPageSetRuleState(page, *(int*)((nint)page + 452), tagUSER_STATE.USER_STATE_ON);
            }
        }
        else
        {
            uint timer = (uint)*(int*)((nint)page + 456);
            if (timer != 0)
            {
                KillTimer(*(int*)((nint)page + 32), timer);
                *(int*)((nint)page + 456) = 0;
            }
            ConnMgmtPageSaveSelection(page);
        }
        WndDefault((CWnd*)page);
    }

    /// <summary>
    /// Each selection change restarts a 125 ms timer with id 1, killing any pending one first. A
    /// quick run of changes, such as keyboard scrolling, therefore leads to a single save in the
    /// timer handler, 125 ms after the last change.
    /// </summary>
    internal static unsafe void ConnMgmtPageOnItemChangedRuleList(ConnMgmtPage* page, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
        uint timer = (uint)*(int*)((nint)page + 456);
        if (timer != 0)
        {
            KillTimer(*(int*)((nint)page + 32), timer);
            *(int*)((nint)page + 456) = 0;
        }
        *(int*)((nint)page + 456) = (int)SetTimer(*(int*)((nint)page + 32), 1u, 125u, 0);
    }

    /// <summary>
    /// A double-click on a row opens the same editor that the edit command uses, with argument 0.
    /// </summary>
    internal static unsafe void ConnMgmtPageOnDblClkRuleList(ConnMgmtPage* page, tagNMHDR* pNMHDR, int* pResult)
    {
        ConnMgmtPageEditRule(page, 0);
        *pResult = 0;
    }

    /// <summary>
    /// List-view custom draw. At pre-paint (1) and item pre-paint (0x10001) it returns 32
    /// (CDRF_NOTIFYITEMDRAW) so that per-subitem notices follow. At subitem pre-paint (0x30001) it
    /// recolours rules whose flag bit 2 is set. At subitem post-paint (0x30002) it puts back the
    /// text colour saved at +468.
    /// </summary>
    internal static unsafe void ConnMgmtPageOnCustomDrawRuleList(ConnMgmtPage* page, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
        uint code = (uint)*(int*)((nint)pNMHDR + 12);

        switch (code)
        {
            case 196609:
            {
                // The item index and text colour are read from the 32-bit NMLVCUSTOMDRAW fields
                // dwItemSpec (+36) and clrText (+48).
                int iItem = *(int*)((nint)pNMHDR + 36);
                uint color = (uint)*(int*)((nint)pNMHDR + 48);
                ConnRuleInfo* rule;
                __POSITION* position;
                position = PtrListFindIndex(ConnMgmtDataGetRuleList(*(int*)((nint)page + 444)), iItem);
                if (position != null)
                {
                    ConnMgmtDataGetRuleList(*(int*)((nint)page + 444));
                    rule = (ConnRuleInfo*)*(int*)((nint)position + 8);
                    // Only rules with bit 2 of their flags at +60 are recoloured; the same bit
                    // makes a rule non-editable in ConnMgmtPageIsSelectedRuleEditable.
                    if (rule != null && (*(int*)((nint)rule + 60) & 2) != 0)
                    {
                        *(int*)((nint)page + 468) = (int)color;
                        // Each COLORREF channel is inverted and scaled to 75 percent, with the
                        // fraction cut off. Example: black 0x000000 gives 255 × 0.75 = 191.25, so
                        // 191 per channel, a grey of 0xBFBFBF; white gives 0. The original colour
                        // is saved first, and 0x10 (CDRF_NOTIFYPOSTPAINT) asks for the post-paint
                        // call that restores it.
                        int blue = (int)(uint)((byte)(255 - (byte)(color >> 16)) * 0.75) & 255;
                        int green = (int)(uint)((byte)(255 - (byte)(color >> 8)) * 0.75) & 255;
                        int red = (int)(uint)((byte)(255 - (byte)color) * 0.75) & 255;
                        *(int*)((nint)pNMHDR + 48) = blue << 16 | green << 8 | red;
                        *pResult |= 0x10;
                    }
                }
                break;
            }
            case 1:
            case 0x10001:
                *pResult = 32;
                break;
            case 0x30002:
                *(int*)((nint)pNMHDR + 48) = *(int*)((nint)page + 468);
                break;
        }
    }

    /// <summary>
    /// Returns 0 only when a rule exists at iIndex, the cache's number at +8 is not -1, the cache
    /// string equals the rule's string at +20, and that number equals the page's value at +448. Any
    /// other outcome with a rule present returns 1 and also turns that rule off. A missing rule
    /// returns 1 and changes nothing.
    /// </summary>
    internal static unsafe int ConnMgmtPageCheckRuleMatch(ConnMgmtPage* page, int iIndex, tagCommonRuleMatchInfoCache* rmic)
    {
        ConnRuleInfo* rule = ConnMgmtPageGetRuleAt(page, iIndex);
        if (rule == null)
        {
            return 1;
        }
        int result;
        if (*(int*)((nint)rmic + 8) == -1)
        {
            result = 1;
        }
        else
        {
            if (CStringCompare((CString*)((nint)rule + 20), SimpleStringGetString((ATL.CSimpleString*)rmic)) != 0)
            {
                result = 1;
            }
            else if (CStringCompare((CString*)((nint)rule + 20), SimpleStringGetString((ATL.CSimpleString*)rmic)) == 0 && *(int*)((nint)page + 448) != *(int*)((nint)rmic + 8))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            if (result == 0)
            {
                return result;
            }
        }
        ConnMgmtPageSetRuleState(page, iIndex, tagUSER_STATE.USER_STATE_OFF);
        return result;
    }

    /// <summary>
    /// Base-class teardown runs first, then the page's timers are killed.
    /// </summary>
    internal static unsafe void ConnMgmtPageOnDestroy(ConnMgmtPage* page)
    {
        WlPropPageOnDestroy((WlPropPage*)page);
        ConnMgmtPageKillTimers(page);
    }

    internal static unsafe void xhr(ConnMgmtPage* page)
    {
        ConnMgmtPageFillRuleList(page);
    }

    internal static unsafe void xhs(ConnMgmtPage* page)
    {
        ConnMgmtPageFillRuleList(page);
    }

    internal static unsafe void xhu(ConnMgmtPage* page)
    {
    }

    /// <summary>
    /// Returns 1 when no rule is selected or the selected rule lacks flag bit 2; only a selected
    /// rule with that bit returns 0.
    /// </summary>
    internal static unsafe int ConnMgmtPageIsSelectedRuleEditable(ConnMgmtPage* page)
    {
        ConnRuleInfo* rule;
        int editable = 1;
        rule = ConnMgmtPageGetSelectedRule(page);
        if (rule != null && (*(int*)((nint)rule + 60) & 2) != 0)
        {
            editable = 0;
        }
        return editable;
    }

    internal static unsafe void xic(ConnMgmtPage* page)
    {
        xhe(page);
    }

    internal static unsafe void xid(ConnMgmtPage* page)
    {
        xhh(page);
    }

    internal static unsafe void xie(ConnMgmtPage* page)
    {
        ConnMgmtPageEditRule(page, 0);
    }

    internal static unsafe void xif(ConnMgmtPage* page)
    {
        xhg(page);
    }

    internal static unsafe void xig(ConnMgmtPage* page)
    {
        xhi(page);
    }

    internal static unsafe void xii(ConnMgmtPage* page)
    {
        xik(page);
    }

    /// <summary>
    /// Follows MFC CPtrList node layout: the first field is the next link, and the data slot is at
    /// +8. The caller's position moves to the next node, which is null after the last one, and the
    /// current node's slot is returned. A null position raises the invalid-argument exception.
    /// </summary>
    internal static unsafe ConnRuleInfo** ConnRuleListGetNext(ConnRuleList* list, __POSITION** rPosition)
    {
        CPtrList.CNode* node = (CPtrList.CNode*)*(int*)rPosition;
        if (node == null)
        {
            AfxThrowInvalidArgException();
        }
        *(int*)rPosition = *(int*)node;
        return (ConnRuleInfo**)((nint)node + 8);
    }

    /// <summary>
    /// Returns the address of the node's data slot, so callers can read or replace the stored rule
    /// pointer. A null position throws.
    /// </summary>
    internal static unsafe ConnRuleInfo** ConnRuleListGetAt(ConnRuleList* list, __POSITION* position)
    {
        if (position == null)
        {
            AfxThrowInvalidArgException();
        }
        return (ConnRuleInfo**)((nint)position + 8);
    }

    /// <summary>
    /// Reads the head node (list+4) and returns its string slot at +8. This needs a non-empty list,
    /// because the head is not checked.
    /// </summary>
    internal static unsafe CString* StringListGetHeadString(CStringList* list)
    {
        return (CString*)(*(int*)((nint)list + 4) + 8);
    }

    /// <summary>
    /// Replaces the string stored in the given node through a string assignment; a null position
    /// throws first.
    /// </summary>
    internal static unsafe void StringListSetAt(CStringList* list, __POSITION* pos, CString* newElement)
    {
        if (pos == null)
        {
            AfxThrowInvalidArgException();
        }
        StringAssign((CString*)((nint)pos + 8), newElement);
    }

    /// <summary>
    /// Registers xjz to run when the module shuts down.
    /// </summary>
    internal static unsafe void xjy()
    {
        _atexit_m((delegate*<void>)(&xjz));
    }

    /// <summary>
    /// Stores the localize flag at +148 of the dialog object.
    /// </summary>
    internal static unsafe void BaseDlgSetLocalize(CBaseDlg* dlg, int bLocalize)
    {
        *(int*)((nint)dlg + 148) = bLocalize;
    }

    internal static unsafe CRuntimeClass* xks()
    {
        return DialogGetThisClass();
    }

    /// <summary>
    /// Binds the list view embedded at +188 to control 4232; its window handle is then read at +220
    /// (188 + 32).
    /// </summary>
    internal static unsafe void GenericListDlgDoDataExchange(CGenericListDlg* dlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 4232, (CWnd*)((nint)dlg + 188));
    }

    internal static unsafe AFX_MSGMAP* GenericListDlgGetMessageMap(CGenericListDlg* dlg)
    {
        return GenericListDlgGetThisMessageMap();
    }

    /// <summary>
    /// Removes the selected entry from both the backing string list at +156 and the list view,
    /// keeping the two in step by index. If a row now sits at the same index, it is selected.
    /// Example: with 5 rows, removing index 2 selects the old row 3, now row 2; removing index 4
    /// leaves 4 rows, and since 4 &gt; 3 nothing is selected. With no selection nothing happens.
    /// </summary>
    internal static unsafe void GenericListDlgRemoveSelected(CGenericListDlg* dlg)
    {
        int index = SendMessageW(*(int*)((nint)dlg + 220), 4108u, uint.MaxValue, 2);
        SendMessageW(*(int*)((nint)dlg + 220), 4108u, (uint)index, 2);
        if (index >= 0)
        {
            StringListRemoveAt((CStringList*)((nint)dlg + 156), StringListFindIndex((CStringList*)((nint)dlg + 156), index));
            SendMessageW(*(int*)((nint)dlg + 220), 4104u, (uint)index, 0);
            if (index <= SendMessageW(*(int*)((nint)dlg + 220), 4100u, 0u, 0) - 1)
            {
                ListCtrlSetItemState((CListCtrl*)((nint)dlg + 188), index, 2u, 2u);
            }
            WndSetFocus((CWnd*)((nint)dlg + 188));
        }
    }

    /// <summary>
    /// Same 125 ms debounce as the rule page. The pending timer id is kept at +304 and replaced on
    /// every change.
    /// </summary>
    internal static unsafe void GenericListDlgOnItemChangedList(CGenericListDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
    {
        uint timer = (uint)*(int*)((nint)dlg + 304);
        if (timer != 0)
        {
            KillTimer(*(int*)((nint)dlg + 32), timer);
            *(int*)((nint)dlg + 304) = 0;
        }
        *(int*)((nint)dlg + 304) = (int)SetTimer(*(int*)((nint)dlg + 32), 1u, 125u, 0);
        *pResult = 0;
    }

    /// <summary>
    /// Control 4227 is always enabled. 4228 and 4229 need a selected row. 4230 needs the selection
    /// to be past the first row, and 4231 needs a selection that is not on the last row. Example: 3
    /// rows with index 2 selected turns on 4228, 4229 and 4230 and turns off 4231.
    /// </summary>
    internal static unsafe void GenericListDlgUpdateButtons(CGenericListDlg* dlg)
    {
        int count = SendMessageW(*(int*)((nint)dlg + 220), 4100u, 0u, 0);
        int index = SendMessageW(*(int*)((nint)dlg + 220), 4108u, uint.MaxValue, 2);
        SendMessageW(*(int*)((nint)dlg + 220), 4108u, (uint)index, 2);
        WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4227), 1);
        WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4228), index == -1 ? 0 : 1);
        WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4229), index == -1 ? 0 : 1);
        WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4230), index > 0 ? 1 : 0);
        WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4231), index != -1 && index + 1 != count ? 1 : 0);
    }

    internal static unsafe CRuntimeClass* xlj()
    {
        return DialogGetThisClass();
    }

    internal static unsafe void SimpleEditDlgDoDataExchange(CSimpleEditDlg* dlg, CDataExchange* pDX)
    {
        DDX_Text(pDX, 4233, (CString*)((nint)dlg + 152));
    }

    internal static unsafe AFX_MSGMAP* SimpleEditDlgGetMessageMap(CSimpleEditDlg* dlg)
    {
        return SimpleEditDlgGetThisMessageMap();
    }

    /// <summary>
    /// After base setup, sets the window caption from the string at +156, and UpdateData(FALSE)
    /// pushes the string at +152 into edit 4233. Returning 1 lets the system set the default focus.
    /// </summary>
    internal static unsafe int SimpleEditDlgOnInitDialog(CSimpleEditDlg* dlg)
    {
        BaseDlgOnInitDialog((CBaseDlg*)dlg);
        WndSetWindowText((CWnd*)dlg, SimpleStringGetString((ATL.CSimpleString*)((nint)dlg + 156)));
        WndUpdateData((CWnd*)dlg, 0);
        return 1;
    }

    /// <summary>
    /// The base exchange runs first, so the string at +152 already holds the edit text when the
    /// address check sees it.
    /// </summary>
    internal static unsafe void IpAddrEditDlgDoDataExchange(CIpAddrEditDlg* dlg, CDataExchange* pDX)
    {
        SimpleEditDlgDoDataExchange((CSimpleEditDlg*)dlg, pDX);
        IpAddrEditDlgValidateAddress(dlg, pDX, (CString*)((nint)dlg + 152));
    }

    /// <summary>
    /// The base OK runs the data exchange and its check before closing. Only then is a non-empty
    /// address passed to aenv; an empty entry skips that call.
    /// </summary>
    internal static unsafe void IpAddrEditDlgOnOK(CIpAddrEditDlg* dlg)
    {
        DialogOnOK((CDialog*)dlg);
        CIpAddrEditDlg* text = (CIpAddrEditDlg*)((nint)dlg + 152);
        if (!StringIsEmpty((ATL.CSimpleString*)text))
        {
            aenv((CString*)text);
        }
    }

    internal static unsafe int SSIDEditDlgOnInitDialog(CSSIDEditDlg* dlg)
    {
        SimpleEditDlgOnInitDialog((CSimpleEditDlg*)dlg);
        return 1;
    }

    internal static unsafe void SSIDEditDlgOnOK(CSSIDEditDlg* dlg)
    {
        DialogOnOK((CDialog*)dlg);
    }

    internal static unsafe AFX_MSGMAP* ScriptListDlgGetMessageMap(CScriptListDlg* dlg)
    {
        return ScriptListDlgGetThisMessageMap();
    }

    internal static unsafe void ScriptListDlgDoDataExchange(CScriptListDlg* dlg, CDataExchange* pDX)
    {
        GenericListDlgDoDataExchange((CGenericListDlg*)dlg, pDX);
        // Besides the list, exchanges control 4304 with the string at +308.
        DDX_Text(pDX, 4304, (CString*)((nint)dlg + 308));
    }

    /// <summary>
    /// Applies the generic button rules, then enables 4304 only while a row is selected (the
    /// LVM_GETNEXTITEM result is not -1) before calling xmd.
    /// </summary>
    internal static unsafe void ScriptListDlgUpdateButtons(CScriptListDlg* dlg)
    {
        GenericListDlgUpdateButtons((CGenericListDlg*)dlg);
        uint sel = (uint)SendMessageW(*(int*)((nint)dlg + 220), 4108u, uint.MaxValue, 2);
        SendMessageW(*(int*)((nint)dlg + 220), 4108u, sel, 2);
        int enabled = sel == uint.MaxValue ? 0 : 1;
        WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4304), enabled);
        xmd(dlg);
    }

    internal static unsafe void xme(CScriptListDlg* dlg)
    {
    }

    internal static unsafe void ScriptListDlgOnOK(CScriptListDlg* dlg)
    {
        DialogOnOK((CDialog*)dlg);
    }

    internal static unsafe void xmi(CScriptListDlg* dlg)
    {
        // xmh runs only when the flag at +312 is non-zero.
        if (*(int*)((nint)dlg + 312) != 0)
        {
            xmh(dlg);
        }
    }

    internal static unsafe void xnp()
    {
        // Registers xnq to run when the module shuts down.
        _atexit_m((delegate*<void>)(&xnq));
    }

    internal static unsafe CRuntimeClass* xoc()
    {
        return DialogGetThisClass();
    }

    /// <summary>
    /// Copies the dialog's fields into the rule. The name (+152) goes to rule+24. Each of the four
    /// check flags goes to rule+4, +8, +12 and +16, and its matching string is copied only when the
    /// flag is set; otherwise the rule's string is emptied, so no stale value survives an unchecked
    /// option. The string at +312 always goes to rule+52.
    /// </summary>
    internal static unsafe void NewRuleDlgSaveToRule(NewRuleDlg* dlg, ConnRuleInfo* pRule)
    {
        StringAssign((CString*)((nint)pRule + 24), (CString*)((nint)dlg + 152));
        *(int*)((nint)pRule + 4) = *(int*)((nint)dlg + 160);
        if (*(int*)((nint)dlg + 160) != 0)
            StringAssign((CString*)((nint)pRule + 28), (CString*)((nint)dlg + 176));
        else
            StringEmpty((ATL.CSimpleString*)((nint)pRule + 28));
        *(int*)((nint)pRule + 8) = *(int*)((nint)dlg + 156);
        if (*(int*)((nint)dlg + 156) != 0)
            StringAssign((CString*)((nint)pRule + 32), (CString*)((nint)dlg + 172));
        else
            StringEmpty((ATL.CSimpleString*)((nint)pRule + 32));
        *(int*)((nint)pRule + 12) = *(int*)((nint)dlg + 164);
        if (*(int*)((nint)dlg + 164) != 0)
            StringAssign((CString*)((nint)pRule + 36), (CString*)((nint)dlg + 180));
        else
            StringEmpty((ATL.CSimpleString*)((nint)pRule + 36));
        *(int*)((nint)pRule + 16) = *(int*)((nint)dlg + 168);
        if (*(int*)((nint)dlg + 168) != 0)
            StringAssign((CString*)((nint)pRule + 40), (CString*)((nint)dlg + 184));
        else
            StringEmpty((ATL.CSimpleString*)((nint)pRule + 40));
        StringAssign((CString*)((nint)pRule + 52), (CString*)((nint)dlg + 312));
    }

    /// <summary>
    /// Four check boxes map to the flags at +156, +160, +164 and +168. Of the option strings, only
    /// the one at +180 is exchanged here, through edit 4217. The combo box at +188 is bound to
    /// 4208, and its handle is read at +220.
    /// </summary>
    internal static unsafe void NewRuleDlgDoDataExchange(NewRuleDlg* dlg, CDataExchange* pDX)
    {
        DDX_Text(pDX, 4212, (CString*)((nint)dlg + 152));
        DDX_Check(pDX, 4215, (int*)((nint)dlg + 156));
        DDX_Check(pDX, 4214, (int*)((nint)dlg + 160));
        DDX_Check(pDX, 4216, (int*)((nint)dlg + 164));
        DDX_Check(pDX, 4218, (int*)((nint)dlg + 168));
        DDX_Text(pDX, 4217, (CString*)((nint)dlg + 180));
        DDX_Control(pDX, 4208, (CWnd*)((nint)dlg + 188));
    }

    internal static unsafe AFX_MSGMAP* NewRuleDlgGetMessageMap(NewRuleDlg* dlg)
    {
        return NewRuleDlgGetThisMessageMap();
    }

    /// <summary>
    /// Returns 1 only when oqy is zero and the int at index 14 (byte offset 56) of the item data is
    /// non-zero; otherwise returns 0.
    /// </summary>
    internal static unsafe int xoo(void* pItemDataPtr)
    {
        int result = 0;
        if (oqy == 0)
        {
            if (*((int*)pItemDataPtr + 14) != 0)
            {
                result = 1;
            }
        }
        return result;
    }

    /// <summary>
    /// Adds the profile's name (pInfo+8) to the combo box with CB_ADDSTRING and keeps the returned
    /// position. An 80-byte copy of the profile is then attached to that entry with CB_SETITEMDATA.
    /// If the copy's constructor throws, the finally block frees the raw memory so it does not
    /// leak. If the allocation returns null, the entry's data is set to null.
    /// </summary>
    internal static unsafe void NewRuleDlgAddProfile(NewRuleDlg* dlg, ContDBInfo* pInfo)
    {
        ContDBInfo* database;
        char* v3;
        int offset;

        v3 = SimpleStringGetString((ATL.CSimpleString*)((nint)pInfo + 8));
        offset = SendMessageW(*(int*)((nint)dlg + 220), 323u, 0u, v3);
        database = (ContDBInfo*)@new(80u);
        ContDBInfo* database2;
        bool constructed = false;
        try
        {
            if (database != null)
            {
                database2 = ContDBInfoConstruct(database, pInfo);
            }
            else
            {
                database2 = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(database);
            }
        }
        SendMessageW(*(int*)((nint)dlg + 220), 337u, (uint)offset, database2);
    }

    /// <summary>
    /// UpdateData(TRUE) first loads the check state into +168. When it is checked, 4220 and 4211
    /// are enabled and focus goes to 4220; otherwise both are disabled. The three sibling handlers
    /// follow the same pattern with their own flag and controls.
    /// </summary>
    internal static unsafe void NewRuleDlgOnCheck4218(NewRuleDlg* dlg)
    {
        WndUpdateData((CWnd*)dlg, 1);
        if (*(int*)((nint)dlg + 168) != 0)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4220), 1);
            WndSetFocus(WndGetDlgItem((CWnd*)dlg, 4220));
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4211), 1);
        }
        else
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4211), 0);
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4220), 0);
        }
    }

    internal static unsafe void NewRuleDlgOnCheck4215(NewRuleDlg* dlg)
    {
        WndUpdateData((CWnd*)dlg, 1);
        if (*(int*)((nint)dlg + 156) != 0)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4221), 1);
            WndSetFocus(WndGetDlgItem((CWnd*)dlg, 4221));
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4213), 1);
        }
        else
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4221), 0);
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4213), 0);
        }
    }

    internal static unsafe void NewRuleDlgOnCheck4216(NewRuleDlg* dlg)
    {
        WndUpdateData((CWnd*)dlg, 1);
        if (*(int*)((nint)dlg + 164) != 0)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4217), 1);
            WndSetFocus(WndGetDlgItem((CWnd*)dlg, 4217));
        }
        else
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4217), 0);
        }
    }

    internal static unsafe void NewRuleDlgOnCheck4214(NewRuleDlg* dlg)
    {
        WndUpdateData((CWnd*)dlg, 1);
        if (*(int*)((nint)dlg + 160) != 0)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4219), 1);
            WndSetFocus(WndGetDlgItem((CWnd*)dlg, 4219));
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4210), 1);
        }
        else
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4210), 0);
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4219), 0);
        }
    }

    internal static unsafe void xpc(NewRuleDlg* dlg)
    {
        xpg(dlg, 1);
    }

    internal static unsafe void xpd(NewRuleDlg* dlg)
    {
        xpg(dlg, 0);
    }

    /// <summary>
    /// Enables 4222 only while the combo box has a current selection, because CB_GETCURSEL (327)
    /// returns -1 when there is none.
    /// </summary>
    internal static unsafe void NewRuleDlgUpdateProfileButton(NewRuleDlg* dlg)
    {
        int index = SendMessageW(*(int*)((nint)dlg + 220), 327u, 0u, 0);
        if (index != -1)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4222), 1);
        }
        else
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4222), 0);
        }
    }

    /// <summary>
    /// When the value at +328 is 2 or 5, disables check box 4218 and the two controls its handler
    /// would otherwise enable. Nothing is changed for other values.
    /// </summary>
    internal static unsafe void xpi(NewRuleDlg* dlg)
    {
        int iv = *(int*)((nint)dlg + 328);
        if (iv == 2 || iv == 5)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4218), 0);
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4211), 0);
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4220), 0);
        }
    }

    internal static unsafe void RectSetRect(CRect* rect, int x1, int y1, int x2, int y2)
    {
        SetRect((tagRECT*)rect, x1, y1, x2, y2);
    }

    internal static unsafe int StringListIsEmpty(CStringList* list)
    {
        return *(int*)((nint)list + 12) == 0 ? 1 : 0;
    }

    internal static unsafe void xqr()
    {
        _atexit_m((delegate*<void>)(&xqs));
    }

    internal static unsafe _TREEITEM* TreeCtrlInsertItem(CTreeCtrl* tree, tagTVINSERTSTRUCTW* lpInsertStruct)
    {
        // Sends TVM_INSERTITEMW and returns the new item handle, which is null when the insert
        // fails.
        return (_TREEITEM*)SendMessageW(*(int*)((nint)tree + 32), 4402u, 0u, lpInsertStruct);
    }

    internal static unsafe int TreeCtrlDeleteItem(CTreeCtrl* tree, _TREEITEM* hItem)
    {
        return SendMessageW(*(int*)((nint)tree + 32), 4353u, 0u, hItem);
    }

    internal static unsafe int TreeCtrlDeleteAllItems(CTreeCtrl* tree)
    {
        // Deleting TVI_ROOT (-65536, that is 0xFFFF0000) removes every item in the tree.
        return SendMessageW(*(int*)((nint)tree + 32), 4353u, 0u, -65536);
    }

    /// <summary>
    /// A null image list sends a null handle, which clears that slot; otherwise the handle stored
    /// at +4 of the image-list object is sent. The previous list is returned, wrapped through
    /// ImageListFromHandle.
    /// </summary>
    internal static unsafe CImageList* TreeCtrlSetImageList(CTreeCtrl* tree, CImageList* pImageList, int nImageList)
    {
        _IMAGELIST* hImageList;
        if (pImageList == null)
        {
            hImageList = null;
        }
        else
        {
            hImageList = (_IMAGELIST*)*(int*)((nint)pImageList + 4);
        }
        return ImageListFromHandle(SendMessageW(*(int*)((nint)tree + 32), 4361u, (uint)nImageList, hImageList));
    }

    internal static unsafe _TREEITEM* TreeCtrlGetChildItem(CTreeCtrl* tree, _TREEITEM* hItem)
    {
        // TVM_GETNEXTITEM with TVGN_CHILD (4) returns the first child. The three wrappers below
        // use TVGN_NEXT (1), TVGN_PARENT (3) and TVGN_CARET (9) to get the next sibling, the
        // parent and the selected item.
        return (_TREEITEM*)SendMessageW(*(int*)((nint)tree + 32), 4362u, 4u, hItem);
    }

    internal static unsafe _TREEITEM* TreeCtrlGetNextSiblingItem(CTreeCtrl* tree, _TREEITEM* hItem)
    {
        return (_TREEITEM*)SendMessageW(*(int*)((nint)tree + 32), 4362u, 1u, hItem);
    }

    internal static unsafe _TREEITEM* TreeCtrlGetParentItem(CTreeCtrl* tree, _TREEITEM* hItem)
    {
        return (_TREEITEM*)SendMessageW(*(int*)((nint)tree + 32), 4362u, 3u, hItem);
    }

    internal static unsafe _TREEITEM* TreeCtrlGetSelectedItem(CTreeCtrl* tree)
    {
        return (_TREEITEM*)SendMessageW(*(int*)((nint)tree + 32), 4362u, 9u, 0);
    }

    internal static unsafe int TreeCtrlSelectItem(CTreeCtrl* tree, _TREEITEM* hItem)
    {
        return SendMessageW(*(int*)((nint)tree + 32), 4363u, 9u, hItem);
    }

    internal static unsafe int TreeCtrlSetItemData(CTreeCtrl* tree, _TREEITEM* hItem, uint dwData)
    {
        // Sets only the item's lParam through mask 4 (TVIF_PARAM).
        return TreeCtrlSetItem(tree, hItem, 4u, 0, 0, 0, 0u, 0u, (int)dwData);
    }

    /// <summary>
    /// Uses the same null-or-handle choice as the tree wrapper, with TCM_SETIMAGELIST.
    /// </summary>
    internal static unsafe CImageList* TabSetImageList(CTabCtrl* tab, CImageList* pImageList)
    {
        _IMAGELIST* hImageList;
        if (pImageList == null)
        {
            hImageList = null;
        }
        else
        {
            hImageList = (_IMAGELIST*)*(int*)((nint)pImageList + 4);
        }
        return ImageListFromHandle(SendMessageW(*(int*)((nint)tab + 32), 4867u, 0u, hImageList));
    }

    internal static unsafe int TabInsertItem(CTabCtrl* tab, int nItem, tagTCITEMW* pTabCtrlItem)
    {
        return SendMessageW(*(int*)((nint)tab + 32), 4926u, (uint)nItem, pTabCtrlItem);
    }

    internal static unsafe int TabSetMinTabWidth(CTabCtrl* tab, int cx)
    {
        return SendMessageW(*(int*)((nint)tab + 32), 4913u, 0u, cx);
    }

    internal static unsafe dau* xrk(ActionData* action)
    {
        // Returns the address of the member at +52 of the action data, not a copy.
        return (dau*)((nint)action + 52);
    }

    internal static unsafe void xrl(ProfTreeCtrl* tree)
    {
    }

    internal static unsafe void xrm(ProfTreeCtrl* tree)
    {
    }

    internal static unsafe void xrn(ProfTreeCtrl* tree)
    {
    }

    internal static unsafe void xro(ProfTreeCtrl* tree)
    {
    }

    internal static unsafe void xrp(ProfTreeCtrl* tree)
    {
    }

    internal static unsafe void ProfTreeSetBitmapId(ProfTreeCtrl* tree, uint nBMP)
    {
        *((int*)tree + 31) = (int)nBMP;
    }

    /// <summary>
    /// The tree's parent window is taken to be the profiles dialog; nothing checks the type of the
    /// object returned.
    /// </summary>
    internal static unsafe ProfilesDlg* ProfTreeGetProfilesDlg(ProfTreeCtrl* tree)
    {
        return (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
    }

    internal static unsafe CRuntimeClass* xrs()
    {
        return DialogGetThisClass();
    }

    internal static unsafe void ProfilesDlgDoDataExchange(ProfilesDlg* dlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 4294, (CWnd*)((nint)dlg + 464));
    }

    internal static unsafe AFX_MSGMAP* ProfilesDlgGetMessageMap(ProfilesDlg* dlg)
    {
        return ProfilesDlgGetThisMessageMap();
    }

    /// <summary>
    /// Two tree controls are embedded in the dialog, at +152 and +332; the flag at +588 picks the
    /// second when it is non-zero.
    /// </summary>
    internal static unsafe ProfTreeCtrl* ProfilesDlgGetCurrentTree(ProfilesDlg* dlg)
    {
        ProfTreeCtrl* result;
        if (*(int*)((nint)dlg + 588) == 0)
        {
            result = (ProfTreeCtrl*)((nint)dlg + 152);
        }
        else
        {
            result = (ProfTreeCtrl*)((nint)dlg + 332);
        }
        return result;
    }

    internal static unsafe void xsp(ProfilesDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
    {
        xsj(dlg, 0);
        *pResult = 0;
    }

    internal static unsafe void xsq(ProfilesDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = (xsw(dlg) == 0) ? 0 : 1;
    }

    /// <summary>
    /// A one-shot hand-off: when the flag at +600 is set it is cleared and the list at +604 is
    /// returned, so the next call yields null until the flag is set again.
    /// </summary>
    internal static unsafe CStringList* xst(ProfilesDlg* dlg)
    {
        CStringList* result;
        if (*(int*)((nint)dlg + 600) != 0)
        {
            *(int*)((nint)dlg + 600) = 0;
            result = (CStringList*)((nint)dlg + 604);
        }
        else
        {
            result = null;
        }
        return result;
    }

    internal static unsafe void ProfilesDlgSetModified(ProfilesDlg* dlg, int bEnable)
    {
        // Flag 4096 maps to control 4293 in ProfilesDlgEnableButtons.
        ProfilesDlgEnableButtons(dlg, bEnable, 4096);
    }

    internal static unsafe void xsx(ProfilesDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = xsw(dlg);
    }

    internal static unsafe void xsy(ProfilesDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = xsw(dlg);
    }

    internal static unsafe void xsz(ProfilesDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
        xtc(dlg);
    }

    internal static unsafe void xta(ProfilesDlg* dlg, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
        xtc(dlg);
    }

    /// <summary>
    /// Each flag bit enables or disables its own control, and bits can be combined. Example: nFlags
    /// 0x11 sets 4195 and 4197 to bEnable and leaves the other controls alone.
    /// </summary>
    internal static unsafe void ProfilesDlgEnableButtons(ProfilesDlg* dlg, int bEnable, uint nFlags)
    {
        if ((nFlags & 1) != 0)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4195), bEnable);
        }
        if ((nFlags & 16) != 0)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4197), bEnable);
        }
        if ((nFlags & 0x100) != 0)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4295), bEnable);
        }
        if ((nFlags & 0x10000) != 0)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4292), bEnable);
        }
        if ((nFlags & 4096) != 0)
        {
            WndEnableWindow(WndGetDlgItem((CWnd*)dlg, 4293), bEnable);
        }
    }

    /// <summary>
    /// Unlike the enable method, this one reads only one control. Bits are tested in the order 1,
    /// 16, 0x100, 0x10000, 4096, and the first bit set wins. Example: 0x1001 reads only 4195. With
    /// no known bit set it returns 0.
    /// </summary>
    internal static unsafe int ProfilesDlgIsButtonChecked(ProfilesDlg* dlg, uint nFlag)
    {
        int result = 0;
        if ((nFlag & 1) != 0)
        {
            result = ButtonGetCheck(WndGetDlgItem((CWnd*)dlg, 4195));
        }
        else if ((nFlag & 16) != 0)
        {
            result = ButtonGetCheck(WndGetDlgItem((CWnd*)dlg, 4197));
        }
        else if ((nFlag & 0x100) != 0)
        {
            result = ButtonGetCheck(WndGetDlgItem((CWnd*)dlg, 4295));
        }
        else if ((nFlag & 0x10000) != 0)
        {
            result = ButtonGetCheck(WndGetDlgItem((CWnd*)dlg, 4292));
        }
        else if ((nFlag & 4096) != 0)
        {
            result = ButtonGetCheck(WndGetDlgItem((CWnd*)dlg, 4293));
        }
        return result;
    }

    internal static unsafe void xtf(ProfilesDlg* dlg)
    {
        xsk(dlg);
    }

    internal static unsafe void xtg(ProfilesDlg* dlg)
    {
        xsm(dlg);
    }

    internal static unsafe void xth(ProfilesDlg* dlg)
    {
        xsl(dlg);
    }

    internal static unsafe void xti(ProfilesDlg* dlg)
    {
        xso(dlg);
    }

    internal static unsafe void xtj(ProfilesDlg* dlg)
    {
        xsv(dlg);
    }

    internal static unsafe void xtk(ProfilesDlg* dlg)
    {
        xsn(dlg);
    }

    internal static unsafe AFX_MSGMAP* ProfTreeGetMessageMap(ProfTreeCtrl* tree)
    {
        return ProfTreeGetThisMessageMap();
    }

    /// <summary>
    /// Node data is freed by walking the whole tree from TVI_ROOT before the items themselves are
    /// deleted. Deleting first would drop the only handles through which the data can be reached.
    /// </summary>
    internal static unsafe void ProfTreeDeleteAllItems(ProfTreeCtrl* tree)
    {
        ProfTreeDeleteChildNodeData(tree, (_TREEITEM*)(nint)(-65536));
        SendMessageW(*(int*)((nint)tree + 32), 4353u, 0u, -65536);
    }

    /// <summary>
    /// Depth-first, pre-order walk: each child's node data is deleted, then the same is done for
    /// all of that child's descendants, and then the walk moves to the next sibling. hItem's own
    /// data is left alone, so passing TVI_ROOT covers every item. A null hItem does nothing.
    /// </summary>
    internal static unsafe void ProfTreeDeleteChildNodeData(ProfTreeCtrl* tree, _TREEITEM* hItem)
    {
        if (hItem != null)
        {
            _TREEITEM* child = (_TREEITEM*)SendMessageW(*(int*)((nint)tree + 32), 4362u, 4u, hItem);
            if (child != null)
            {
                do
                {
                    tagNODE_DATA* data = TreeCtrlGetItemData((CTreeCtrl*)tree, child);
                    DeleteNodeData(tree, data);
                    ProfTreeDeleteChildNodeData(tree, child);
                    child = (_TREEITEM*)SendMessageW(*(int*)((nint)tree + 32), 4362u, 1u, child);
                } while (child != null);
            }
        }
    }
}
