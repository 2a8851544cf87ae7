/*
 * Small native helpers for a Windows dialog program: wizard page navigation and button state,
 * dialog and menu fix-ups, string and code-page conversion, a log guarded by an event, HTTP and
 * wireless-network value objects, a list of tooltip windows, and UInt array copying and
 * serialization. Most helpers reach into objects at fixed byte offsets and read pointers as 32-bit
 * ints, so the offsets must match the native layouts exactly. Walks over pointer lists read a
 * node's next link before they touch or free that node's data. Buffers returned by the conversion
 * and formatting helpers are heap-allocated and belong to the caller.
 */
using System;

internal partial class Module1 {
    /// <summary>
    /// Marks the page's PROPSHEETPAGE to show a header title and subtitle, but only for nonzero
    /// ids. Each id is stored as a 16-bit resource id in the pszHeaderTitle or pszHeaderSubTitle
    /// slot (offsets 40 and 44). Both raw ids are also kept at page offsets 180 and 184, even when
    /// they are zero.
    /// </summary>
    internal static unsafe void WizardPageSetHeader(WizardPage* page, uint idTitle, uint idSubtitle) {
        PropertyPageGetPSP((CPropertyPage*)page);
        if (idTitle != 0u) {
            // PSP_USEHEADERTITLE
            int* titleFlags = (int*)((nint)PropertyPageGetPSP((CPropertyPage*)page) + 4);
            *titleFlags = *titleFlags | 4096;
            *(int*)((nint)PropertyPageGetPSP((CPropertyPage*)page) + 40) = (ushort)idTitle;
        }
        if (idSubtitle != 0u) {
            // PSP_USEHEADERSUBTITLE
            int* subtitleFlags = (int*)((nint)PropertyPageGetPSP((CPropertyPage*)page) + 4);
            *subtitleFlags = *subtitleFlags | 8192;
            *(int*)((nint)PropertyPageGetPSP((CPropertyPage*)page) + 44) = (ushort)idSubtitle;
        }
        *(int*)((nint)page + 180) = (int)idTitle;
        *(int*)((nint)page + 184) = (int)idSubtitle;
    }

    /// <summary>
    /// Moves to the page that comes before or after this one and skips any page whose flag at
    /// offset 200 is zero. The target id is read from offset 208 when going forward and from offset
    /// 204 when going back. An id of -1 means there is no target, and 0 means the neighbouring
    /// index: forward from index 3 gives 4. Any other value is looked up with
    /// WizardSheetGetPageIndexById. Each candidate is made active before its flag is checked.
    /// Returns the index of the first accepted page, or -1 when no page is found.
    /// </summary>
    internal static unsafe int WizardPageFindPage(WizardPage* page, int bForward) {
        WizardSheet* sheet = ((WizardSheet*)*(int*)((nint)page + 188));
        while (sheet != null) {
            int pageId;
            if (bForward != 0) {
                pageId = *(int*)((nint)page + 208);
            } else {
                pageId = *(int*)((nint)page + 204);
            }
            if (pageId == -1) {
                return -1;
            }
            int index;
            if (pageId == 0) {
                int current = WizardSheetGetPageIndex(sheet, page);
                index = bForward != 0 ? current + 1 : current - 1;
            } else {
                index = WizardSheetGetPageIndexById(sheet, pageId);
            }
            if (index < 0) {
                return -1;
            }
            // The candidate is activated before it is tested, so a page that gets skipped is still
            // briefly made active.
            PropertySheetSetActivePage((CPropertySheet*)sheet, index);
            WizardPage* target = (WizardPage*)PropertySheetGetPage((CPropertySheet*)sheet, index);
            if (target == null) {
                return -1;
            }
            if (*(int*)((nint)target + 200) != 0) {
                return index;
            }
            // The search continues from the skipped page, so that page's own previous or next id
            // decides the next step.
            page = target;
            sheet = ((WizardSheet*)*(int*)((nint)target + 188));
        }
        return -1;
    }

    internal static unsafe int WizardPageFindPreviousPage(WizardPage* page) {
        return WizardPageFindPage(page, 0);
    }

    internal static unsafe int WizardPageFindNextPage(WizardPage* page) {
        return WizardPageFindPage(page, 1);
    }

    internal static unsafe int WizardPageOnWizardBack(WizardPage* page) {
        WizardSheet* sheet = ((WizardSheet*)*(int*)((nint)page + 188));
        if (sheet != null) {
            int index = WizardPageFindPreviousPage(page);
            if (index >= 0) {
                PropertySheetSetActivePage((CPropertySheet*)sheet, index + 1);
            }
        }
        return PropertyPageOnWizardNext((CPropertyPage*)page);
    }

    internal static unsafe int WizardPageOnWizardNext(WizardPage* page) {
        WizardSheet* sheet = ((WizardSheet*)*(int*)((nint)page + 188));
        if (sheet != null) {
            int index = WizardPageFindNextPage(page);
            if (index > 0) {
                PropertySheetSetActivePage((CPropertySheet*)sheet, index - 1);
            }
        }
        return PropertyPageOnWizardBack((CPropertyPage*)page);
    }

    internal static unsafe int WizardPageOnCreate(WizardPage* page, tagCREATESTRUCTW* lpCreateStruct) {
        int result = -1;
        if (WndDefault((CWnd*)page) != -1) {
            result = 0;
        }
        return result;
    }

    internal static unsafe int WizardPagePreCreateWindow(WizardPage* page, tagCREATESTRUCTW* cs) {
        return WndPreCreateWindow((CWnd*)page, cs);
    }

    /// <summary>
    /// Works as a handler that always answers yes.
    /// </summary>
    internal static unsafe int WizardPageDefaultTrue(WizardPage* page) {
        return 1;
    }

    /// <summary>
    /// Turns the page's mode at offset 196 and its proceed flag at offset 216 into PSWIZB_* bits:
    /// BACK=1, NEXT=2, FINISH=4, DISABLEDFINISH=8. When the sheet's index at offset 228 is this
    /// page, mode 1 is forced. Any mode outside 0 to 3 leaves the buttons as they are.
    /// </summary>
    internal static unsafe void WizardPageUpdateButtons(WizardPage* page) {
        WizardSheet* sheet = ((WizardSheet*)*(int*)((nint)page + 188));
        if (sheet == null) {
            return;
        }
        int canProceed = *(int*)((nint)page + 216);
        int buttonMode = *(int*)((nint)page + 196);
        if (*(int*)((nint)sheet + 228) == WizardSheetGetPageIndex(sheet, page)) {
            buttonMode = 1;
        }
        int buttons;
        switch (buttonMode) {
        case 0:
            buttons = canProceed == 0 ? 0 : 4;
            break;
        case 1:
            buttons = canProceed == 0 ? 0 : 2;
            break;
        case 2:
            buttons = canProceed == 0 ? 1 : 3;
            break;
        case 3:
            // Example: mode 3 with canProceed set gives 5, which is Back plus Finish; without it
            // the result is 9, Back plus a greyed Finish.
            buttons = canProceed == 0 ? 9 : 5;
            break;
        default:
            return;
        }
        // PSM_SETWIZBUTTONS
        PostMessageW(*(HWND__**)((nint)sheet + 32), 1136u, 0u, buttons);
    }

    /// <summary>
    /// Registers zwq with _atexit_m so it runs when the module shuts down. Each numbered
    /// RegisterStaticCleanup method does the same for its own function.
    /// </summary>
    internal static unsafe void RegisterStaticCleanup01() {
        _atexit_m(&zwq);
    }

    /// <summary>
    /// BCM_FIRST+5 asks the button to fill pmargin. The pointer goes through an int parameter, so
    /// this only fits a 32-bit process.
    /// </summary>
    internal static unsafe int ButtonGetTextMargin(CButton* button, tagRECT* pmargin) {
        // BCM_GETTEXTMARGIN
        return SendMessageW(*(HWND__**)((nint)button + 32), 5637u, 0u, (int)pmargin);
    }

    /// <summary>
    /// Looks up the wrapper object for the handle and goes on only if it exists and still holds a
    /// window, passing it to the CWnd overload.
    /// </summary>
    internal static unsafe void LocalizeDialog(HWND__* hDlg, int bAssertOnTranslationFailure) {
        CWnd* dialog = WndFromHandle(hDlg);
        if (dialog != null && *(HWND__**)((nint)dialog + 32) != null) {
            LocalizeDialog(dialog, bAssertOnTranslationFailure);
        }
    }

    /// <summary>
    /// Walks the direct children of pWnd. For each check box or three-state button, plain or auto
    /// (BS_ values 2, 3, 5 and 6), it calls FixOneCheckBoxFocusRect with the image width. Other
    /// button styles and other child controls are skipped.
    /// </summary>
    internal static unsafe void FixAllCheckBoxFocusRect(CWnd* pWnd, uint boxImageWidth) {
        // GW_CHILD
        CWnd* child = WndFromHandle(GetWindow(*(HWND__**)((nint)pWnd + 32), 5u));
        while (child != null) {
            // GWL_STYLE masked with BS_TYPEMASK
            uint buttonType = (uint)(GetWindowLongW(*(HWND__**)((nint)child + 32), -16) & 15);
            if (buttonType == 2u || buttonType == 3u || buttonType == 5u || buttonType == 6u) {
                int controlId = WndGetDlgCtrlID(child);
                // The control is fetched again through its dialog id so that it is typed as a
                // CButton. Two children sharing one id would both resolve to the same control.
                FixOneCheckBoxFocusRect((CButton*)WndGetDlgItem(pWnd, controlId), boxImageWidth);
            }
            // GW_HWNDNEXT
            child = WndFromHandle(GetWindow(*(HWND__**)((nint)child + 32), 2u));
        }
    }

    internal static unsafe long Time64(long* _Time) {
        return _time64(_Time);
    }

    internal static unsafe void RegisterStaticCleanup02() {
        _atexit_m(&zyg);
    }

    /// <summary>
    /// Converts nChars ANSI bytes (CP_ACP) into the CString. A count of zero or less leaves the
    /// string empty.
    /// </summary>
    internal static unsafe void ConvertByteToTString(byte* pBuffer, int nChars, CString* strOutput) {
        StringEmpty((ATL.CSimpleString*)strOutput);
        if (nChars > 0) {
            char* buffer = StringGetBuffer((ATL.CSimpleString*)strOutput, nChars + 1);
            MultiByteToWideChar(0u, 0u, (sbyte*)pBuffer, nChars, buffer, nChars);
            // The terminator is written by hand because the count passed to MultiByteToWideChar
            // leaves no room for one. ReleaseBuffer(-1) then measures the length up to the first
            // null.
            buffer[nChars] = '\0';
            StringReleaseBuffer((ATL.CSimpleString*)strOutput, -1);
        }
    }

    internal static unsafe char* wcsstr(char* _Str, char* _SubStr) {
        return CrtWcsstr(_Str, _SubStr);
    }

    internal static unsafe uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments) {
        return FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
    }

    internal static unsafe int ByteArrayGetSize(CByteArray* array) {
        // Reads the CByteArray element count stored at offset 8.
        return *(int*)((nint)array + 8);
    }

    internal static unsafe byte* ByteArrayGetData(CByteArray* array) {
        // Reads the data pointer stored at offset 4. It can be null when the array is empty.
        return ((byte*)*(int*)((nint)array + 4));
    }

    internal static unsafe void RegisterStaticCleanup03() {
        _atexit_m(&zzp);
    }

    // KEY_WOW64_32KEY where supported
    internal static uint GetWow64Key32Flag() {
        int flag;
        if (IsVista() == 0 && Is2K() == 0) {
            flag = 512;
        } else {
            flag = 0;
        }
        return (uint)flag;
    }

    // KEY_WOW64_64KEY where supported
    internal static uint GetWow64Key64Flag() {
        int flag;
        if (IsVista() == 0 && Is2K() == 0) {
            flag = 256;
        } else {
            flag = 0;
        }
        return (uint)flag;
    }

    /// <summary>
    /// Returns 1 when a standard input handle was obtained, even if FlushConsoleInputBuffer itself
    /// fails. It returns 0 when the handle is INVALID_HANDLE_VALUE.
    /// </summary>
    internal static unsafe int RemoveInputFromConsole() {
        int result = 0;
        // STD_INPUT_HANDLE
        void* inputHandle = GetStdHandle(4294967286u);
        if ((nint)inputHandle != -1) {
            FlushConsoleInputBuffer(inputHandle);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// A qsort-style comparator for 32-bit unsigned values. Comparing directly avoids the sign flip
    /// that subtraction would cause: 1 against 4294967295 correctly gives -1.
    /// </summary>
    internal static unsafe int CompareUInt(void* elem1, void* elem2) {
        uint first = *(uint*)elem1;
        uint second = *(uint*)elem2;
        if (first == second) {
            return 0;
        }
        return first < second ? -1 : 1;
    }

    /// <summary>
    /// Removes separators that repeat one after another, then one leading and one trailing
    /// separator. A null object or an invalid HMENU is ignored.
    /// </summary>
    internal static unsafe void DeleteBogusMenuSeparators(CMenu* pMenu) {
        if (pMenu == null) {
            return;
        }
        HMENU__* menu = *(HMENU__**)((nint)pMenu + 4);
        if (IsMenu(menu) == 0) {
            return;
        }
        int previousWasSeparator = 0;
        // The item count is read again on each pass because deletions shrink the menu.
        for (uint position = 0u; position < (uint)GetMenuItemCount(menu); position++) {
            // MF_BYPOSITION, MF_SEPARATOR
            uint state = GetMenuState(menu, position, 1024u);
            if (state != uint.MaxValue && (state & 2048u) != 0u) {
                if (previousWasSeparator != 0 && DeleteMenu(menu, position, 1024u) != 0) {
                    // Steps back so the item that moved into the deleted slot gets checked. For
                    // [A, sep, sep, B], the second separator at position 2 is deleted and position
                    // 2 is checked again, which is now B.
                    position--;
                }
                previousWasSeparator = 1;
            } else {
                previousWasSeparator = 0;
            }
        }
        uint firstState = GetMenuState(menu, 0u, 1024u);
        if (firstState != uint.MaxValue && (firstState & 2048u) != 0u) {
            DeleteMenu(menu, 0u, 1024u);
        }
        int itemCount = GetMenuItemCount(menu);
        // With the run of separators gone, only one separator can remain at either end, so one
        // deletion per end is enough.
        uint lastState = GetMenuState(menu, (uint)(itemCount - 1), 1024u);
        if (lastState != uint.MaxValue && (lastState & 2048u) != 0u) {
            uint lastPosition = (uint)(GetMenuItemCount(menu) - 1);
            DeleteMenu(menu, lastPosition, 1024u);
        }
    }

    /// <summary>
    /// Returns a new wide copy of the null-terminated ANSI string, terminator included, which the
    /// caller must free with DeleteWideCharString. The first MultiByteToWideChar call only measures
    /// the length needed, including the terminator because length+1 bytes are passed.
    /// </summary>
    internal static unsafe char* GetWideCharString(sbyte* lpsz) {
        int length = 0;
        while (lpsz[length] != 0) {
            length++;
        }
        int wideLength = MultiByteToWideChar(0u, 0u, lpsz, length + 1, null, 0);
        // Turns characters into bytes. A count too large to double becomes -1, which is 0xFFFFFFFF
        // when passed to the allocator.
        int byteCount = (uint)wideLength <= 2147483647u ? wideLength << 1 : -1;
        char* wide = (char*)OperatorNewArray((uint)byteCount);
        MultiByteToWideChar(0u, 0u, lpsz, length + 1, wide, wideLength);
        return wide;
    }

    internal static unsafe void DeleteWideCharString(char* lpsz) {
        if (lpsz != null) {
            delete(lpsz);
        }
    }

    /// <summary>
    /// Passing -1 as the length makes WideCharToMultiByte treat the input as null-terminated. The
    /// measured size then includes the terminator and is allocated exactly. Free the result with
    /// DeleteMultiByteString.
    /// </summary>
    internal static unsafe sbyte* GetMultiByteString(char* lpsz) {
        int byteCount = WideCharToMultiByte(0u, 0u, lpsz, -1, null, 0, null, null);
        sbyte* multiByte = (sbyte*)OperatorNewArray((uint)byteCount);
        WideCharToMultiByte(0u, 0u, lpsz, -1, multiByte, byteCount, null, null);
        return multiByte;
    }

    internal static unsafe void DeleteMultiByteString(sbyte* lpsz) {
        if (lpsz != null) {
            delete(lpsz);
        }
    }

    internal static unsafe void SetThreadName(sbyte* lpstrThreadName, uint dwThreadID) {
    }

    internal static unsafe int PtrListGetCount(CPtrList* list) {
        // Reads the CPtrList element count at offset 12.
        return *(int*)((nint)list + 12);
    }

    internal static unsafe void** PtrListGetHead(CPtrList* list) {
        // Follows the head node pointer at offset 4 and returns the address of its data slot at
        // node offset 8. The list must not be empty.
        return (void**)(*(int*)((nint)list + 4) + 8);
    }

    internal static unsafe void RegisterStaticCleanup04() {
        _atexit_m(&aabf);
    }

    /// <summary>
    /// Waits without limit on the event whose handle is at offset 4 of nkd. UnlockLog signals it
    /// again, so every LockLog needs exactly one matching UnlockLog, and a second LockLog on the
    /// same thread would block.
    /// </summary>
    internal static unsafe void LockLog() {
        WaitForSingleObject(((void*)*(int*)((nint)nkd + 4)), uint.MaxValue);
    }

    internal static unsafe void UnlockLog() {
        SetEvent(((void*)*(int*)((nint)nkd + 4)));
    }

    internal static unsafe void InitLogFile(char* lpszLogFile, int bEnhanced, char* lpszPrefix) {
    }

    /// <summary>
    /// Frees every CString the log list njl owns, then empties the list and the njq string. All of
    /// this runs under the log lock.
    /// </summary>
    internal static unsafe void ClearLog() {
        LockLog();
        __POSITION* position = ((__POSITION*)*(int*)((nint)njl + 4));
        while (position != null) {
            CPtrList.CNode* node = (CPtrList.CNode*)position;
            // The next link is read before the entry is destroyed. Nodes are not freed here;
            // PtrListRemoveAll drops them afterwards.
            position = ((__POSITION*)*(int*)(node));
            CString* entry = ((CString*)*(int*)((nint)node + 8));
            if (entry != null) {
                StringDestroy(entry);
                delete(entry);
            }
        }
        PtrListRemoveAll((CPtrList*)njl);
        StringEmpty((ATL.CSimpleString*)njq);
        UnlockLog();
    }

    internal static unsafe void LogDbgC(char* inStr) {
        OutputDebugStringW(inStr);
    }

    internal static unsafe __POSITION* StringListAddTail(epg* list, CString* newElement) {
        return PtrListAddTail((CPtrList*)list, newElement);
    }

    internal static unsafe CString** StringListGetHead(StringPtrList* list) {
        return (CString**)(*(int*)((nint)list + 4) + 8);
    }

    internal static unsafe CString* StringListRemoveHead(StringPtrList* list) {
        return (CString*)PtrListRemoveHead((CPtrList*)list);
    }

    /// <summary>
    /// Works like CList::GetNext. It throws for a null position, moves *rPosition on to the next
    /// node (null after the tail), and returns the address of the current node's data.
    /// </summary>
    internal static unsafe CString** StringListGetNext(StringPtrList* list, __POSITION** rPosition) {
        CPtrList.CNode* node = (CPtrList.CNode*)*rPosition;
        if (node == null) {
            AfxThrowInvalidArgException();
        }
        *rPosition = ((__POSITION*)*(int*)(node));
        return (CString**)((nint)node + 8);
    }

    internal static unsafe void StringListDestroy(StringPtrList* list) {
        PtrListDestroy((CPtrList*)list);
    }

    internal static unsafe void StringListDestroy(epg* list) {
        PtrListDestroy((CPtrList*)list);
    }

    internal static unsafe int __insecure__vswprintf(char* _Dest, char* _Format, sbyte* _ArgList) {
        return _vswprintf(_Dest, _Format, _ArgList);
    }

    internal static unsafe void RegisterStaticCleanup05() {
        _atexit_m(&aadk);
    }

    /// <summary>
    /// Skips copying onto itself and returns the target so calls can be chained.
    /// </summary>
    internal static unsafe HttpInfo* HttpInfoAssign(HttpInfo* info, HttpInfo* Info) {
        if ((nint)info == (nint)Info) {
            return info;
        }
        HttpInfoCopy(info, Info);
        return info;
    }

    /// <summary>
    /// Copies the five CString fields at offsets 4 and 12 to 24, and the int at offset 8.
    /// </summary>
    internal static unsafe void HttpInfoCopy(HttpInfo* info, HttpInfo* Info) {
        StringAssign((CString*)((nint)info + 4), (CString*)((nint)Info + 4));
        *(int*)((nint)info + 8) = *(int*)((nint)Info + 8);
        StringAssign((CString*)((nint)info + 12), (CString*)((nint)Info + 12));
        StringAssign((CString*)((nint)info + 16), (CString*)((nint)Info + 16));
        StringAssign((CString*)((nint)info + 20), (CString*)((nint)Info + 20));
        StringAssign((CString*)((nint)info + 24), (CString*)((nint)Info + 24));
    }

    /// <summary>
    /// The strings are compared without regard to case, while the int at offset 8 must match
    /// exactly. Both objects are equal only if all six fields agree.
    /// </summary>
    internal static unsafe int HttpInfoEquals(HttpInfo* info, HttpInfo* Info) {
        if (StringCompareNoCase((CString*)((nint)info + 4), SimpleStringGetString((ATL.CSimpleString*)((nint)Info + 4))) == 0
            && *(int*)((nint)info + 8) == *(int*)((nint)Info + 8)
            && StringCompareNoCase((CString*)((nint)info + 12), SimpleStringGetString((ATL.CSimpleString*)((nint)Info + 12))) == 0
            && StringCompareNoCase((CString*)((nint)info + 16), SimpleStringGetString((ATL.CSimpleString*)((nint)Info + 16))) == 0
            && StringCompareNoCase((CString*)((nint)info + 20), SimpleStringGetString((ATL.CSimpleString*)((nint)Info + 20))) == 0
            && StringCompareNoCase((CString*)((nint)info + 24), SimpleStringGetString((ATL.CSimpleString*)((nint)Info + 24))) == 0) {
            return 1;
        }
        return 0;
    }

    internal static unsafe int HttpInfoNotEquals(HttpInfo* info, HttpInfo* Info) {
        return HttpInfoEquals(info, Info) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Returns 0 without doing anything for a null file. Otherwise any given info is first copied
    /// into the object's own HttpInfo at offset 4, and then the result of aaec is returned.
    /// HttpFileOperationSecond follows the same steps with aaeb.
    /// </summary>
    internal static unsafe int HttpFileOperationFirst(Http* http, char* pFile, HttpInfo* pInfo) {
        int result = 0;
        if (pFile != null) {
            if (pInfo != null) {
                HttpInfoAssign((HttpInfo*)((nint)http + 4), pInfo);
            }
            result = aaec(http, pFile);
        }
        return result;
    }

    internal static unsafe int HttpFileOperationSecond(Http* http, char* pFile, HttpInfo* pInfo) {
        int result = 0;
        if (pFile != null) {
            if (pInfo != null) {
                HttpInfoAssign((HttpInfo*)((nint)http + 4), pInfo);
            }
            result = aaeb(http, pFile);
        }
        return result;
    }

    internal static unsafe char* __insecure__wcsupr(char* _String) {
        return _wcsupr(_String);
    }

    /// <summary>
    /// Converts the string in place and returns the same pointer.
    /// </summary>
    internal static unsafe char* StringToUpper(char** _String) {
        return _wcsupr(*_String);
    }

    /// <summary>
    /// Returns the same pointer, so nothing is allocated and nothing needs to be freed.
    /// </summary>
    internal static unsafe char* T2W(char* lp) {
        return lp;
    }

    internal static unsafe void RegisterStaticCleanup06() {
        _atexit_m(&aaga);
    }

    internal static unsafe int UnlockResource(void* resource) {
        return 0;
    }

    internal static unsafe void RegisterStaticCleanup07() {
        _atexit_m(&aahn);
    }

    internal static unsafe void RegisterStaticCleanup08() {
        _atexit_m(&aajc);
    }

    /// <summary>
    /// Adds style bit 256 to the control, then subclasses the control's own HWND. From then on the
    /// tooltip object receives that control's messages, and RemoveAll must unsubclass it.
    /// </summary>
    internal static unsafe void ToolTipAttach(CWndToolTip* toolTip, CWnd* pWnd) {
        WndInvalidate(pWnd, 1);
        WndModifyStyle(pWnd, 0u, 256u, 0u);
        WndSubclassWindow((CWnd*)toolTip, *(HWND__**)((nint)pWnd + 32));
    }

    internal static unsafe AFX_MSGMAP* ToolTipGetMessageMap(CWndToolTip* toolTip) {
        return ToolTipGetThisMessageMap();
    }

    /// <summary>
    /// Updates the cached text, repaints, and stores the client rect at offset 116 before
    /// PreSubclassWindow runs.
    /// </summary>
    internal static unsafe void ToolTipRefresh(CWndToolTip* toolTip) {
        ToolTipUpdateText(toolTip);
        WndInvalidate((CWnd*)toolTip, 1);
        GetClientRect(*(HWND__**)((nint)toolTip + 32), (tagRECT*)((nint)toolTip + 116));
        WndPreSubclassWindow((CWnd*)toolTip);
    }

    /// <summary>
    /// Adds WS_EX_CLIENTEDGE and WS_EX_NOPARENTNOTIFY (516). Flag 32 is SWP_FRAMECHANGED, which
    /// makes the new edge take effect. If default creation fails, it returns -1 and stops.
    /// </summary>
    internal static unsafe int ToolTipOnCreate(CWndToolTip* toolTip, tagCREATESTRUCTW* lpCreateStruct) {
        if (WndDefault((CWnd*)toolTip) == -1) {
            return -1;
        }
        WndModifyStyleEx((CWnd*)toolTip, 0u, 516u, 32u);
        ToolTipUpdateText(toolTip);
        WndInvalidate((CWnd*)toolTip, 1);
        GetClientRect(*(HWND__**)((nint)toolTip + 32), (tagRECT*)((nint)toolTip + 116));
        return 0;
    }

    internal static unsafe void ToolTipUpdateText(CWndToolTip* toolTip) {
        *(int*)((nint)toolTip + 132) = aajk(toolTip);
    }

    internal static unsafe ToolTipsManager* ToolTipsManagerConstruct(ToolTipsManager* manager) {
        // Uses a node block size of 10 for the underlying pointer list.
        PtrListConstruct((CPtrList*)manager, 10);
        return manager;
    }

    /// <summary>
    /// RemoveAll must run first, because the list owns the tooltip objects and PtrListDestroy frees
    /// only its nodes.
    /// </summary>
    internal static unsafe void ToolTipsManagerDestroy(ToolTipsManager* manager) {
        ToolTipsManagerRemoveAll(manager);
        PtrListDestroy((CPtrList*)manager);
    }

    internal static unsafe void ToolTipsManagerAddAll(ToolTipsManager* manager, CWnd* pWnd) {
        CWnd* child = WndFromHandle(GetWindow(*(HWND__**)((nint)pWnd + 32), 5u));
        while (child != null) {
            ToolTipsManagerAdd(manager, child);
            child = WndFromHandle(GetWindow(*(HWND__**)((nint)child + 32), 2u));
        }
    }

    /// <summary>
    /// Only children whose dialog id is -1 get a tooltip; other children are skipped.
    /// </summary>
    internal static unsafe void ToolTipsManagerAddStatics(ToolTipsManager* manager, CWnd* pWndparent) {
        CWnd* child = WndFromHandle(GetWindow(*(HWND__**)((nint)pWndparent + 32), 5u));
        while (child != null) {
            if (-1 == WndGetDlgCtrlID(child)) {
                ToolTipsManagerAdd(manager, child);
            }
            child = WndFromHandle(GetWindow(*(HWND__**)((nint)child + 32), 2u));
        }
    }

    /// <summary>
    /// Allocates 136 bytes and constructs a tooltip in them. If the constructor throws, the finally
    /// block frees the raw memory through the unwind helper. A successful tooltip is attached to
    /// pWnd and added to the list, which owns it from then on.
    /// </summary>
    internal static unsafe void ToolTipsManagerAdd(ToolTipsManager* manager, CWnd* pWnd) {
        CWndToolTip* toolTip = null;
        CWndToolTip* memory = (CWndToolTip*)@new(136u);
        bool constructed = false;
        try {
            if (memory != null) {
                toolTip = ToolTipConstruct(memory);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor(&delete, memory);
            }
        }
        if (toolTip != null) {
            ToolTipAttach(toolTip, pWnd);
            PtrListAddTail((CPtrList*)manager, toolTip);
        }
    }

    internal static unsafe void ToolTipsManagerUpdateAll(ToolTipsManager* manager) {
        __POSITION* position = ((__POSITION*)*(int*)((nint)manager + 4));
        while (position != null) {
            CPtrList.CNode* node = (CPtrList.CNode*)position;
            position = ((__POSITION*)*(int*)(node));
            CWndToolTip* toolTip = ((CWndToolTip*)*(int*)((nint)node + 8));
            if (toolTip != null) {
                ToolTipUpdateText(toolTip);
            }
        }
    }

    internal static unsafe void RegisterStaticCleanup09() {
        _atexit_m(&aald);
    }

    /// <summary>
    /// Returns 1 only when the type equals 4 exactly. The three checks below work the same way with
    /// 2, 5 and 8.
    /// </summary>
    internal static int IsAdapterWireless(int iType) {
        int result = 0;
        if (iType == 4) {
            result = 1;
        }
        return result;
    }

    internal static int IsAdapterEthernet(int iType) {
        int result = 0;
        if (iType == 2) {
            result = 1;
        }
        return result;
    }

    internal static int IsAdapterWWan(int iType) {
        int result = 0;
        if (iType == 5) {
            result = 1;
        }
        return result;
    }

    internal static int IsAdapterVirtualWireless(int iType) {
        int result = 0;
        if (iType == 8) {
            result = 1;
        }
        return result;
    }

    internal static unsafe void RegisterStaticCleanup10() {
        _atexit_m(&aamn);
    }

    /// <summary>
    /// Zeroes only the first three 64-bit fields (offsets 0, 8 and 16) and leaves the rest of the
    /// status unchanged.
    /// </summary>
    internal static unsafe CFileStatus* FileStatusInit(CFileStatus* status) {
        *(long*)status = 0L;
        *(long*)((nint)status + 8) = 0L;
        *(long*)((nint)status + 16) = 0L;
        return status;
    }

    /// <summary>
    /// Returns 1 only if the flag at offset 0 is set and HtmlHelpW returns a window for the stored
    /// help path. Otherwise it returns 0.
    /// </summary>
    internal static unsafe int WLHelpShow(WLHelp* help, HWND__* parentWindow, uint ucommand, uint dwData) {
        int result = 0;
        if (*(int*)help != 0 && HtmlHelpW(parentWindow, SimpleStringGetString((ATL.CSimpleString*)((nint)help + 4)), ucommand, dwData) != null) {
            result = 1;
        }
        return result;
    }

    internal static unsafe void ReleaseException(CException* exception) {
    }

    internal static unsafe void RegisterStaticCleanup11() {
        _atexit_m(&aaoc);
    }

    /// <summary>
    /// Runs aaof once and keeps its result in nve. The flag is set before the call, so a call made
    /// again from inside aaof does not run it a second time.
    /// </summary>
    internal static void EnsureInitialized() {
        if (nus == 0) {
            nus = 1;
            nve = aaof();
        }
    }

    /// <summary>
    /// Encryption gets the full buffer capacity apart from the data length, so the output may be
    /// longer than the input.
    /// </summary>
    internal static unsafe int EncryptBuffer(byte* data, uint* dataLength, uint bufferLength, char* pszKey) {
        return EncryptOrDecryptBuffer(1, data, dataLength, bufferLength, pszKey);
    }

    /// <summary>
    /// Decryption runs in place, using the current data length as the capacity.
    /// </summary>
    internal static unsafe int DecryptBuffer(byte* data, uint* dataLength, char* pszKey) {
        return EncryptOrDecryptBuffer(0, data, dataLength, *dataLength, pszKey);
    }

    internal static unsafe void RegisterStaticCleanup12() {
        _atexit_m(&aapy);
    }

    /// <summary>
    /// Returns a new null-terminated copy of the blob's UTF-16 data, or null if the blob is empty.
    /// The caller must free it. The byte count is halved and rounded down, so 7 bytes give 3
    /// characters in a 4-character (8-byte) buffer.
    /// </summary>
    internal static unsafe char* BlobToString(_CRYPTOAPI_BLOB* pDataBlob) {
        uint byteCount = *(uint*)pDataBlob;
        char* source = ((char*)*(int*)((nint)pDataBlob + 4));
        if (byteCount == 0u || source == null) {
            return null;
        }
        int charCount = (int)(byteCount >> 1);
        int bufferLength = charCount + 1;
        int allocation = (uint)bufferLength <= 2147483647u ? bufferLength << 1 : -1;
        char* text = (char*)@new((uint)allocation);
        if (text != null) {
            wcsncpy_s(text, (uint)bufferLength, source, (uint)charCount);
            text[charCount] = '\0';
        }
        return text;
    }

    /// <summary>
    /// Formats the current time using LOCALE_USER_DEFAULT (1024). The first call measures the
    /// length, including the terminator. Output longer than 64 characters is cut to 64. The caller
    /// frees the buffer.
    /// </summary>
    internal static unsafe char* GetCurrentTimeString() {
        // LOCALE_USER_DEFAULT
        int length = GetTimeFormatW(1024u, 0u, null, null, null, 0);
        if (length <= 0) {
            return null;
        }
        int allocation = (uint)length <= 2147483647u ? length << 1 : -1;
        char* text = (char*)@new((uint)allocation);
        if (text != null && GetTimeFormatW(1024u, 0u, null, null, text, length) > 64) {
            text[64] = '\0';
        }
        return text;
    }

    /// <summary>
    /// Prefers the string from aaqo and falls back to the current time only when aaqo returns null.
    /// </summary>
    internal static unsafe char* GetTimeStampString() {
        char* text = aaqo();
        if (text != null) {
            return text;
        }
        return GetCurrentTimeString();
    }

    internal static unsafe void RegisterStaticCleanup13() {
        _atexit_m(&aasa);
    }

    internal static unsafe void RegisterStaticCleanup14() {
        _atexit_m(&aatj);
    }

    internal static int GetGlobalSetting() {
        return odm;
    }

    /// <summary>
    /// Reverses the byte order using the masks 0xFF00 and 0xFF0000. Example: 0x11223344 gives
    /// (0x33443300&lt;&lt;8)=0x44330000 OR (0x221122&gt;&gt;8)=0x2211, which is 0x44332211.
    /// </summary>
    internal static uint ByteSwap32(uint val) {
        return (val & 65280u | val << 16) << 8 | (val & 16711680u | val >> 16) >> 8;
    }

    /// <summary>
    /// Equal only when the base network (mode and name) matches and the 6-byte block at offset 24
    /// matches byte for byte. This is the same block that AvailNetBssidEquals compares.
    /// </summary>
    internal static unsafe int AvailNetEquals(CAvailNet* net, CAvailNet* rhs) {
        if (WlNetEquals((CWlNet*)net, (CWlNet*)rhs) == 0) {
            return 0;
        }
        byte* left = (byte*)((nint)net + 24);
        byte* right = (byte*)((nint)rhs + 24);
        for (int i = 0; i < 6; i++) {
            if (left[i] != right[i]) {
                return 0;
            }
        }
        return 1;
    }

    internal static unsafe int AvailNetBssidEquals(CAvailNet* net, CAvailNet* other) {
        byte* left = (byte*)((nint)net + 24);
        byte* right = (byte*)((nint)other + 24);
        for (int i = 0; i < 6; i++) {
            if (left[i] != right[i]) {
                return 0;
            }
        }
        return 1;
    }

    internal static unsafe int AvailNetIsPrivacyEnabled(CAvailNet* net) {
        return *(int*)((nint)net + 12);
    }

    internal static unsafe int AvailNetGetMappedMode(CAvailNet* net) {
        return AvailNetMapMode(*(int*)((nint)net + 20));
    }

    internal static unsafe int AvailNetGetSignalStrength(CAvailNet* net) {
        // The raw value is read as a signed byte and then converted by SignalToPercent.
        return SignalToPercent(*(sbyte*)((nint)net + 16));
    }

    internal static unsafe uint AvailNetGetAttributes(CAvailNet* net) {
        return *(uint*)((nint)net + 84);
    }

    internal static unsafe ushort AvailNetGetCapabilities(CAvailNet* net) {
        return *(ushort*)((nint)net + 88);
    }

    /// <summary>
    /// When aaub returns 0 and the privacy flag at offset 12 is set, the results are replaced with
    /// auth 0 and crypt 1. The return code itself is passed back unchanged.
    /// </summary>
    internal static unsafe int AvailNetGetSecurity(CAvailNet* net, E_AUTH* auth, E_CRYPT* crypt) {
        int result = aaub(net, auth, crypt);
        if (result == 0 && AvailNetIsPrivacyEnabled(net) != 0) {
            *(int*)auth = 0;
            *(int*)crypt = 1;
        }
        return result;
    }

    /// <summary>
    /// Appends at index = current size (offset 8), which grows the array by one. Example: size 3 →
    /// stored at 3, size becomes 4, returns 3.
    /// </summary>
    internal static unsafe int UIntArrayAdd(UIntArray* array, uint newElement) {
        int index = *(int*)((nint)array + 8);
        UIntArraySetAtGrow(array, index, newElement);
        return index;
    }

    /// <summary>
    /// Resizes this array to the source's size, then copies the elements one by one. Copying onto
    /// itself is skipped. It throws if either data pointer is null while the count is nonzero.
    /// </summary>
    internal static unsafe void UIntArrayCopy(UIntArray* array, UIntArray* src) {
        if ((nint)array != (nint)src) {
            UIntArraySetSize(array, *(int*)((nint)src + 8), -1);
            int count = *(int*)((nint)src + 8);
            uint* source = ((uint*)*(int*)((nint)src + 4));
            uint* destination = ((uint*)*(int*)((nint)array + 4));
            if (count != 0) {
                if (destination == null || source == null) {
                    AfxThrowInvalidArgException();
                }
                while (count != 0) {
                    count--;
                    *destination = *source;
                    destination++;
                    source++;
                }
            }
        }
    }

    internal static unsafe void UIntArraySerialize(UIntArray* array, CArchive* archive) {
        // CArchive::load flag clear means storing
        if ((*(int*)((nint)archive + 24) & 1) == 0) {
            ArchiveWriteCount(archive, *(uint*)((nint)array + 8));
        } else {
            uint count = ArchiveReadCount(archive);
            UIntArraySetSize(array, (int)count, -1);
        }
        SerializeUIntElements(archive, ((uint*)*(int*)((nint)array + 4)), *(int*)((nint)array + 8));
    }

    internal static unsafe void CopyUIntElements(uint* pDest, uint* pSrc, int nCount) {
        if (nCount != 0) {
            if (pDest == null || pSrc == null) {
                AfxThrowInvalidArgException();
            }
            while (nCount != 0) {
                nCount--;
                *pDest = *pSrc;
                pDest++;
                pSrc++;
            }
        }
    }

    /// <summary>
    /// Reads or writes the raw 4-byte elements in chunks. MaxChunk is 0x1FFFFFFF, so chunk*4 never
    /// goes past 32 bits. Example: 1,000,000,000 elements are handled as 536,870,911 and then
    /// 463,129,089.
    /// </summary>
    internal static unsafe void SerializeUIntElements(CArchive* ar, uint* pElements, int nCount) {
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        const uint MaxChunk = 536870911u;
        uint remaining = (uint)nCount;
        uint* current = pElements;
        if ((*(int*)((nint)ar + 24) & 1) == 0) {
            while (remaining > 0u) {
                uint chunk = remaining < MaxChunk ? remaining : MaxChunk;
                ArchiveWrite(ar, current, chunk * 4u);
                remaining = remaining - chunk;
                current = current + chunk;
            }
        } else {
            while (remaining > 0u) {
                uint chunk = remaining < MaxChunk ? remaining : MaxChunk;
                uint byteCount = chunk * 4u;
                // A short read throws CArchiveException endOfFile (code 3) and leaves the elements
                // read so far in place.
                if (ArchiveRead(ar, current, byteCount) != byteCount) {
                    // CArchiveException::endOfFile
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                remaining = remaining - chunk;
                current = current + chunk;
            }
        }
    }

    internal static unsafe void RegisterStaticCleanup15() {
        _atexit_m(&aawb);
    }

    /// <summary>
    /// Copies the mode at offset 4 and the name at offset 8, and skips copying onto itself.
    /// </summary>
    internal static unsafe CWlNet* WlNetAssign(CWlNet* net, CWlNet* other) {
        if ((nint)net != (nint)other) {
            *(int*)((nint)net + 4) = *(int*)((nint)other + 4);
            StringAssign((CString*)((nint)net + 8), (CString*)((nint)other + 8));
        }
        return net;
    }

    internal static unsafe int WlNetEquals(CWlNet* net, CWlNet* rhs) {
        int result;
        if (WlNetModeEquals(net, rhs) != 0 && WlNetNameEquals(net, rhs) != 0) {
            result = 1;
        } else {
            result = 0;
        }
        return result;
    }

    internal static unsafe int WlNetModeEquals(CWlNet* net, CWlNet* other) {
        return *(int*)((nint)net + 4) == *(int*)((nint)other + 4) ? 1 : 0;
    }

    /// <summary>
    /// The names are compared with case taken into account, unlike the case-insensitive checks in
    /// HttpInfoEquals.
    /// </summary>
    internal static unsafe int WlNetNameEquals(CWlNet* net, CWlNet* other) {
        return CStringCompare((CString*)((nint)net + 8), SimpleStringGetString((ATL.CSimpleString*)((nint)other + 8))) == 0 ? 1 : 0;
    }

    internal static unsafe void WlNetSetName(CWlNet* net, char* name) {
        StringAssign((CString*)((nint)net + 8), name);
    }

    internal static unsafe void WlNetSetMode(CWlNet* net, E_MODE mode) {
        *(E_MODE*)((nint)net + 4) = mode;
    }

    internal static unsafe void RegisterStaticCleanup16() {
        _atexit_m(&aaxs);
    }

    internal static unsafe int DptNodeEquals(DPTNode* node, DPTNode* rhs) {
        return IsSameNodeAddress(node, rhs);
    }
}

// String conversion and the tooltips manager's clean-up.
internal partial class Module1 {
    // Twin of ConvertByteToTString for UTF-16 input: copies nChars wide characters into the CString.
    internal static unsafe void ConvertWideToTString(char* pBuffer, int nChars, CString* strOutput) {
        StringEmpty((ATL.CSimpleString*)strOutput);
        if (nChars > 0) {
            // Room is made for one extra character, so the terminator fits.
            char* buffer = StringGetBuffer((ATL.CSimpleString*)strOutput, nChars + 1);
            // Exactly nChars characters are copied, embedded nulls included. ReleaseBuffer(-1)
            // then sets the length at the first null.
            for (int i = 0; i < nChars; i++) {
                buffer[i] = pBuffer[i];
            }
            buffer[nChars] = '\0';
            StringReleaseBuffer((ATL.CSimpleString*)strOutput, -1);
        }
    }

    // ToolTipsManager::RemoveAll: gives back every control that ToolTipsManagerAdd subclassed (WndSubclassWindow),
    // frees its CWndToolTip (136 bytes from @new) and empties the list.
    internal static unsafe void ToolTipsManagerRemoveAll(ToolTipsManager* manager) {
        // Each node's next link is read before its tooltip is deleted, because deleting could
        // otherwise cut off the rest of the walk.
        __POSITION* position = ((__POSITION*)*(int*)((nint)manager + 4));
        while (position != null) {
            CPtrList.CNode* node = (CPtrList.CNode*)position;
            position = ((__POSITION*)*(int*)(node));
            CWndToolTip* toolTip = ((CWndToolTip*)*(int*)((nint)node + 8));
            if (toolTip != null) {
                // Offset 32 holds the tooltip's HWND. Unsubclassing only when it is set hands the
                // control back to its original handler before the object is freed.
                if (*(int*)((nint)toolTip + 32) != 0) {
                    WndUnsubclassWindow((CWnd*)toolTip);
                }
                delete(toolTip);
            }
        }
        // Only the list nodes are removed here; the tooltip objects were already freed in the
        // loop.
        PtrListRemoveAll((CPtrList*)manager);
    }
}
