internal unsafe partial class Module1
{
    /// <summary>
    /// AtlThrow sends only this HRESULT to the MFC memory exception. Every other failing HRESULT
    /// goes to the OLE exception instead.
    /// </summary>
    private const int OutOfMemoryResult = unchecked((int)0x8007000E);

    /// <summary>
    /// These are byte offsets into native objects as laid out in 32-bit memory. The offsets from
    /// BusyCursorOffset through DiagsResultOffset name fields of the main diagnostics dialog, which
    /// MainDlgStartDiagnostics, MainDlgOnTimer, MainDlgOnDiagsComplete and MainDlgOnSetCursor all
    /// read or write.
    /// </summary>
    private const int WindowHandleOffset = 32;
    private const int BusyCursorOffset = 152;
    private const int NotificationOffset = 160;
    private const int DiagsRunningOffset = 2256;
    /// <summary>
    /// Counts the watchdog timer ticks since diagnostics started. MainDlgStartDiagnostics sets it
    /// to zero and MainDlgOnTimer adds one per tick.
    /// </summary>
    private const int TimerTicksOffset = 2260;
    private const int DiagsStepOffset = 2264;
    private const int DiagsResultOffset = 2272;
    /// <summary>
    /// AppletListOffset is the list object that ListFindIndex searches. AppletListHeadOffset, four
    /// bytes further in, is read directly as the first node pointer when the same list is walked by
    /// hand.
    /// </summary>
    private const int AppletListOffset = 184;
    private const int AppletListHeadOffset = 188;
    private const int AppletVisibleOffset = 44;

    /// <summary>
    /// Every window wrapper below reaches its native window handle through this read of the pointer
    /// stored 32 bytes into the wrapper object.
    /// </summary>
    private static HWND__* HandleOf(void* window)
    {
        return *(HWND__**)((byte*)window + WindowHandleOffset);
    }

    internal static void AtlThrow(int hr)
    {
        if (hr == OutOfMemoryResult)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal static int CriticalSectionTerm(ATL.CComCriticalSection* section)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
        return 0;
    }

    /// <summary>
    /// Copies by byte length rather than by terminator, so embedded null characters and odd byte
    /// counts survive the copy. A null source gives a null target without allocating anything.
    /// </summary>
    internal static ATL.CComBSTR* CopyBstr(ATL.CComBSTR* target, ATL.CComBSTR* src)
    {
        char* source = ((char*)*(int*)(src));
        char* copy;
        if (source == null)
        {
            copy = null;
        }
        else
        {
            copy = SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
        }
        *(int*)(target) = (int)(copy);
        // Only a non-null source paired with a failed allocation counts as failure. A null copy
        // made from a null source is the expected result and does not throw.
        if (((char*)*(int*)(src)) != null && copy == null)
        {
            AtlThrow(OutOfMemoryResult);
        }
        return target;
    }

    /// <summary>
    /// Makes the same byte-length duplicate as CopyBstr but returns it, so the caller owns the new
    /// string. A null slot returns null without allocating.
    /// </summary>
    internal static char* BstrCopy(ATL.CComBSTR* bstr)
    {
        char* source = ((char*)*(int*)(bstr));
        if (source == null)
        {
            return null;
        }
        return SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
    }

    internal static bool BstrIsNull(ATL.CComBSTR* bstr)
    {
        return ((char*)*(int*)(bstr)) == null;
    }

    /// <summary>
    /// Clearing the 16-bit type tag first makes the target look empty. VariantCopy clears its
    /// destination before copying, so this keeps it from acting on whatever uninitialized contents
    /// the target held.
    /// </summary>
    internal static ATL.CComVariant* CopyVariant(ATL.CComVariant* target, ATL.CComVariant* varSrc)
    {
        *(short*)target = 0;
        int result = VariantCopy((tagVARIANT*)target, (tagVARIANT*)varSrc);
        // On failure the target keeps type tag 10 with the failing HRESULT at offset 8, so it
        // records the error before AtlThrow raises.
        if (result < 0)
        {
            *(short*)target = 10;
            *(int*)((byte*)target + 8) = result;
            AtlThrow(result);
        }
        return target;
    }

    internal static int InternalCopyVariant(ATL.CComVariant* target, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)target, pSrc);
    }

    /// <summary>
    /// Unlike CopyVariant, this does not clear the type tag first, so the target must already hold
    /// a variant that VariantCopy can clear.
    /// </summary>
    internal static void CopyVariantOrThrow(ATL.CComVariant* target, tagVARIANT* pSrc)
    {
        int result = VariantCopy((tagVARIANT*)target, pSrc);
        if (result < 0)
        {
            *(short*)target = 10;
            *(int*)((byte*)target + 8) = result;
            AtlThrow(result);
        }
    }

    internal static ATL.CFileTimeSpan* AssignFileTimeSpan(ATL.CFileTimeSpan* target, ATL.CFileTimeSpan* span)
    {
        *(long*)target = *(long*)span;
        return target;
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Only the string member 20 bytes into the target is reset. Nothing is read from arSrc.
    /// </summary>
    internal static CArchive* AssignArchive(CArchive* target, CArchive* arSrc)
    {
        ResetString((ATL.CAtlStringW*)((byte*)target + 20));
        return target;
    }

    internal static CDumpContext* AssignDumpContext(CDumpContext* target, CDumpContext* dcSrc)
    {
        return target;
    }

    /// <summary>
    /// Moves ownership of the handle: the source slot is zeroed and its old value written into
    /// target, so afterward only target holds it.
    /// </summary>
    internal static ATL.CHandle* TransferHandle(ATL.CHandle* target, ATL.CHandle* h)
    {
        void* handle = ((void*)*(int*)(h));
        *(int*)(h) = 0;
        *(int*)(target) = (int)(handle);
        return target;
    }

    internal static void AttachHandle(ATL.CHandle* target, void* h)
    {
        *(int*)(target) = (int)(h);
    }

    /// <summary>
    /// Returns the held handle and zeroes the slot, handing ownership to the caller. A second call
    /// returns null.
    /// </summary>
    internal static void* DetachHandle(ATL.CHandle* target)
    {
        void* handle = ((void*)*(int*)(target));
        *(int*)(target) = 0;
        return handle;
    }

    internal static ATL.CAtlReleaseManagedClassFactories* InitReleaseManagedClassFactories(ATL.CAtlReleaseManagedClassFactories* factories)
    {
        return factories;
    }

    /// <summary>
    /// Moves the key handle to target and nulls it in the source. The two 32-bit fields after the
    /// handle are zeroed in both objects, so neither keeps state tied to the old handle.
    /// </summary>
    internal static ATL.CRegKey* TransferRegKey(ATL.CRegKey* target, ATL.CRegKey* key)
    {
        HKEY__* handle = *(HKEY__**)key;
        *(HKEY__**)key = null;
        *(int*)((byte*)key + 4) = 0;
        *(int*)((byte*)key + 8) = 0;
        *(HKEY__**)target = handle;
        *(int*)((byte*)target + 4) = 0;
        *(int*)((byte*)target + 8) = 0;
        return target;
    }

    internal static HKEY__* DetachRegKey(ATL.CRegKey* key)
    {
        HKEY__* handle = *(HKEY__**)key;
        *(HKEY__**)key = null;
        *(int*)((byte*)key + 4) = 0;
        *(int*)((byte*)key + 8) = 0;
        return handle;
    }

    /// <summary>
    /// Overwrites the handle slot and zeroes the two fields after it in the same way, without
    /// looking at what the key held before.
    /// </summary>
    internal static void AttachRegKey(ATL.CRegKey* key, HKEY__* hKey)
    {
        *(HKEY__**)key = hKey;
        *(int*)((byte*)key + 4) = 0;
        *(int*)((byte*)key + 8) = 0;
    }

    /// <summary>
    /// Offset 4 of AdapterData holds a handle value. Zero means no adapter and returns null without
    /// any conversion.
    /// </summary>
    internal static WLRemoting.IAdapterObject GetAdapterObject(AdapterData* data)
    {
        uint handle = *(uint*)((byte*)data + 4);
        if (handle != 0u)
        {
            return HandleToAdapterObject(handle);
        }
        return null;
    }

    internal static WLRemoting.IWlAdapterObject GetWlAdapterObject(AdapterData* data)
    {
        uint handle = *(uint*)((byte*)data + 4);
        if (handle != 0u)
        {
            return HandleToWlAdapterObject(handle);
        }
        return null;
    }

    /// <summary>
    /// Reports 1 or 0 from the same handle field that GetAdapterObject reads, without resolving the
    /// handle.
    /// </summary>
    internal static int IsAdapterValid(AdapterData* data)
    {
        return *(int*)((byte*)data + 4) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Zeros the four 32-bit fields that tagRECT lays out as left, top, right and bottom.
    /// </summary>
    internal static CRect* InitRect(CRect* rect)
    {
        *(int*)rect = 0;
        *(int*)((byte*)rect + 4) = 0;
        *(int*)((byte*)rect + 8) = 0;
        *(int*)((byte*)rect + 12) = 0;
        return rect;
    }

    /// <summary>
    /// Computes right minus left. For left 10 and right 110 the width is 100, and a right edge
    /// lying left of the left edge gives a negative width.
    /// </summary>
    internal static int RectWidth(CRect* rect)
    {
        return *(int*)((byte*)rect + 8) - *(int*)rect;
    }

    /// <summary>
    /// Computes bottom (offset 12) minus top (offset 4). For top 20 and bottom 50 the height is 30.
    /// </summary>
    internal static int RectHeight(CRect* rect)
    {
        return *(int*)((byte*)rect + 12) - *(int*)((byte*)rect + 4);
    }

    /// <summary>
    /// The plain cast works because the CRect's storage starts with the tagRECT fields and has no
    /// header before them.
    /// </summary>
    internal static tagRECT* RectToTagRect(CRect* rect)
    {
        return (tagRECT*)rect;
    }

    internal static void ObjectSerialize(CObject* obj, CArchive* ar)
    {
    }

    internal static void ObjectAssertValid(CObject* obj)
    {
    }

    internal static void ObjectDump(CObject* obj, CDumpContext* dc)
    {
    }

    internal static void WndBringToTop(CWnd* window)
    {
        BringWindowToTop(HandleOf(window));
    }

    internal static void WndGetWindowRect(CWnd* window, tagRECT* lpRect)
    {
        GetWindowRect(HandleOf(window), lpRect);
    }

    internal static void WndDoDataExchange(CWnd* window, CDataExchange* pDX)
    {
    }

    internal static void WndDisable(CWnd* window)
    {
        EnableWindow(HandleOf(window), 0);
    }

    internal static void WndEnable(CWnd* window)
    {
        EnableWindow(HandleOf(window), 1);
    }

    /// <summary>
    /// The numeric template ID travels as the low 16 bits of a pointer value, the Win32 resource-ID
    /// convention. IDs above 65535 lose their upper bits, so 0x10001 is passed as 1.
    /// </summary>
    internal static int DialogCreate(CDialog* dialog, uint nIDTemplate, CWnd* pParentWnd)
    {
        return DialogCreate(dialog, (char*)(ushort)nIDTemplate, pParentWnd);
    }

    internal static void BaseDlgOnOK(CBaseDlg* dialog)
    {
        DialogOnOK((CDialog*)dialog);
    }

    internal static AFX_MSGMAP* BaseDlgGetMessageMap(CBaseDlg* dialog)
    {
        return BaseDlgGetThisMessageMap();
    }

    internal static int BaseDlgOnMessageHandled(CBaseDlg* dialog, uint wParam, int lParam)
    {
        return 1;
    }

    internal static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        return SendMessageW(hWnd, Msg, wParam, lParam);
    }

    internal static int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
    {
        return MessageBoxW(hWnd, lpText, lpCaption, uType);
    }

    internal static uint GetDefaultOptionValue()
    {
        return 3u;
    }

    /// <summary>
    /// The app pointer is the 32-bit value at offset 4 of the current module state.
    /// </summary>
    internal static CWinApp* AfxGetApp()
    {
        return ((CWinApp*)*(int*)((byte*)AfxGetModuleState() + 4));
    }

    internal static int WndKillTimer(CWnd* window, uint nIDEvent)
    {
        return KillTimer(HandleOf(window), nIDEvent);
    }

    internal static int WndMessageBox(CWnd* window, char* lpszText, char* lpszCaption, uint nType)
    {
        return WndMessageBoxCore(window, lpszText, lpszCaption, nType);
    }

    internal static void WndOnClose(CWnd* window)
    {
        WndDefault(window);
    }

    internal static int WndOnSetCursor(CWnd* window, CWnd* pWnd, uint nHitTest, uint message)
    {
        return WndDefault(window);
    }

    internal static void WndOnTimer(CWnd* window, uint nIDEvent)
    {
        WndDefault(window);
    }

    /// <summary>
    /// The combo wrappers each send one message to the control's window and return the control's
    /// reply unchanged.
    /// </summary>
    internal static int ComboGetCurSel(CComboBox* combo)
    {
        return SendMessageW(HandleOf(combo), 327u, 0u, 0);
    }

    internal static int ComboSetCurSel(CComboBox* combo, int nSelect)
    {
        return SendMessageW(HandleOf(combo), 334u, (uint)nSelect, 0);
    }

    /// <summary>
    /// The string's address travels in the 32-bit lParam, so the text only has to stay valid until
    /// SendMessageW returns.
    /// </summary>
    internal static int ComboAddString(CComboBox* combo, char* lpszString)
    {
        return SendMessageW(HandleOf(combo), 323u, 0u, (int)lpszString);
    }

    internal static void ComboClear(CComboBox* combo)
    {
        SendMessageW(HandleOf(combo), 771u, 0u, 0);
    }

    /// <summary>
    /// nIndexStart goes in wParam as the search start, and the string's address goes in lParam.
    /// </summary>
    internal static int ComboFindStringExact(CComboBox* combo, int nIndexStart, char* lpszFind)
    {
        return SendMessageW(HandleOf(combo), 344u, (uint)nIndexStart, (int)lpszFind);
    }

    /// <summary>
    /// app is never read. A null instance makes LoadCursorW look up lpszCursorName among the system
    /// cursors.
    /// </summary>
    internal static HICON__* AppLoadStandardCursor(CWinApp* app, char* lpszCursorName)
    {
        return LoadCursorW(null, lpszCursorName);
    }

    internal static std._Exception_ptr* CopyExceptionPtr(std._Exception_ptr* target, std._Exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(target, _Rhs);
        return target;
    }

    /// <summary>
    /// Copies the parent's first 32-bit field into the iterator's first field. A null parent leaves
    /// the iterator unchanged.
    /// </summary>
    internal static void IteratorAttach(std._Iterator_base12* iterator, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(int*)(iterator) = (int)(((void*)*(int*)(_Parent)));
        }
    }

    internal static std.EmptyValue* AssignEmptyValue(std.EmptyValue* target, std.EmptyValue* source)
    {
        return target;
    }

    /// <summary>
    /// The value returned is whatever the object stores at offset 4.
    /// </summary>
    internal static uint WlanBaseGetHandle(CWlanBase* wlan)
    {
        return *(uint*)((byte*)wlan + 4);
    }

    internal static void OutputDialogSetAdapterDesc(CCXOutputDialog* dialog, ATL.CAtlStringW* adapterDesc)
    {
        // The adapter description goes into the string member 148 bytes into the dialog. The
        // profile name's member sits right after it, at 152.
        AssignString((ATL.CAtlStringW*)((byte*)dialog + 148), adapterDesc);
    }

    internal static void OutputDialogSetProfileName(CCXOutputDialog* dialog, ATL.CAtlStringW* profileName)
    {
        AssignString((ATL.CAtlStringW*)((byte*)dialog + 152), profileName);
    }

    internal static CRuntimeClass* MainDlgGetBaseClass()
    {
        return DialogGetThisClass();
    }

    internal static void MainDlgDoDataExchange(CCXDiagsMainDlg* dialog, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* MainDlgGetMessageMap(CCXDiagsMainDlg* dialog)
    {
        return MainDlgGetThisMessageMap();
    }

    /// <summary>
    /// The order matters: the state becomes Busy, the step and tick count are zeroed, and the
    /// busy-cursor and running flags are set before the timer starts. This way the first tick
    /// counts from zero and MainDlgOnSetCursor already shows the busy cursor.
    /// </summary>
    internal static uint MainDlgStartDiagnostics(CCXDiagsMainDlg* dialog)
    {
        SetDialogState(_DialogState.Busy);
        byte* fields = (byte*)dialog;
        *(int*)(fields + DiagsStepOffset) = 0;
        *(int*)(fields + BusyCursorOffset) = 1;
        *(int*)(fields + DiagsRunningOffset) = 1;
        *(int*)(fields + TimerTicksOffset) = 0;
        // Three dialog items, with IDs 4349, 2 and 4348, are disabled for the run. Nothing in this
        // method enables them again.
        WndEnableWindow(WndGetDlgItem((CWnd*)dialog, 4349), 0);
        WndEnableWindow(WndGetDlgItem((CWnd*)dialog, 2), 0);
        WndEnableWindow(WndGetDlgItem((CWnd*)dialog, 4348), 0);
        // Timer ID 1 fires every 30,000 ms. With MainDlgOnTimer's threshold of three ticks, the
        // run is given up after about 90 seconds if no completion message has arrived.
        SetTimer(HandleOf(dialog), 1u, 30000u, null);
        return 0u;
    }

    internal static int MainDlgOnRestore(CCXDiagsMainDlg* dialog, uint wParam, int lParam)
    {
        // Sets the shared state back to Idle before the dialog is shown again with show command 9.
        SetDialogState(_DialogState.Idle);
        WndShowWindow((CWnd*)dialog, 9);
        return 0;
    }

    /// <summary>
    /// A nonzero lParam stores result 1 and zero stores 0. Step 5 and a cleared running flag then
    /// mark the run as finished.
    /// </summary>
    internal static int MainDlgOnDiagsComplete(CCXDiagsMainDlg* dialog, uint wParam, int lParam)
    {
        byte* fields = (byte*)dialog;
        *(int*)(fields + DiagsResultOffset) = lParam != 0 ? 1 : 0;
        *(int*)(fields + DiagsStepOffset) = 5;
        *(int*)(fields + DiagsRunningOffset) = 0;
        return 0;
    }

    internal static void MainDlgOnDestroy(CCXDiagsMainDlg* dialog)
    {
        // The notification registration at offset 160 is removed before default destroy handling,
        // so no notification arrives for a window that is being torn down.
        UnregisterNotification((CWlanRegisterNotification*)((byte*)dialog + NotificationOffset));
        WndDefault((CWnd*)dialog);
    }

    internal static void MainDlgOnOK(CCXDiagsMainDlg* dialog)
    {
    }

    internal static int MainDlgOnSetCursor(CCXDiagsMainDlg* dialog, CWnd* pWnd, uint nHitTest, uint message)
    {
        // While the busy flag set by MainDlgStartDiagnostics is nonzero, this shows a fixed system
        // cursor. Otherwise the default handling chooses the cursor.
        if (*(int*)((byte*)dialog + BusyCursorOffset) != 0)
        {
            AfxGetModuleState();
            // 32514 is a system cursor ordinal passed as a pointer-sized resource ID. Returning 1
            // reports that the cursor was set, so the default handler that would replace it is
            // skipped.
            SetCursor(LoadCursorW(null, (char*)32514));
            return 1;
        }
        return WndDefault((CWnd*)dialog);
    }

    /// <summary>
    /// Each tick adds one to the count. Starting from zero, ticks one and two only count, and the
    /// third tick, about 90 seconds in, clears the running flag and posts message 1031.
    /// </summary>
    internal static void MainDlgOnTimer(CCXDiagsMainDlg* dialog, uint nIDEvent)
    {
        byte* fields = (byte*)dialog;
        *(int*)(fields + TimerTicksOffset) = *(int*)(fields + TimerTicksOffset) + 1;
        if (*(int*)(fields + TimerTicksOffset) >= 3)
        {
            *(int*)(fields + DiagsRunningOffset) = 0;
            // PostMessageW queues the message for the window in hS64CPADlg without waiting for it
            // to be handled. This method does not kill the timer or reset the count.
            PostMessageW(hS64CPADlg, 1031u, 0u, 0);
        }
        WndDefault((CWnd*)dialog);
    }

    internal static bool StringsEqual(ATL.CAtlStringW* str1, ATL.CAtlStringW* str2)
    {
        // StringCompare returns 0 for equal strings. str2 is passed as its raw character buffer.
        return StringCompare(str1, StringGetString((ATL.CSimpleStringW*)str2)) == 0;
    }

    internal static ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    internal static int WndSetForegroundWindow(CWnd* window)
    {
        return SetForegroundWindow(HandleOf(window));
    }

    internal static CRuntimeClass* WaitDlgGetBaseClass()
    {
        return DialogGetThisClass();
    }

    internal static int WaitDlgOnInitDialog(CCXDiagsWaitDlg* dialog)
    {
        // Base initialization runs first so the dialog's controls exist before LocalizeDialog
        // works on them.
        DialogOnInitDialog((CDialog*)dialog);
        LocalizeDialog((CWnd*)dialog, 1);
        // The handle is kept in a static field so code outside this dialog can reach the window.
        // It is only set once the dialog has reached initialization.
        hWaitDialog = HandleOf(dialog);
        SetForegroundWindow(HandleOf(dialog));
        // Returning 1 tells Windows to give focus to the dialog's first control itself.
        return 1;
    }

    internal static void WaitDlgDoDataExchange(CCXDiagsWaitDlg* dialog, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* WaitDlgGetMessageMap(CCXDiagsWaitDlg* dialog)
    {
        return WaitDlgGetThisMessageMap();
    }

    internal static int LocalTimeSecure(tm* _Tm, long* _Time)
    {
        return _localtime64_s(_Tm, _Time);
    }

    internal static long GetTime(long* _Time)
    {
        return _time64(_Time);
    }

    internal static void DialogGotoDlgCtrl(CDialog* dialog, CWnd* pWndCtrl)
    {
        // The control's window handle goes in wParam, with 1 in lParam.
        SendMessageW(HandleOf(dialog), 40u, (uint)HandleOf(pWndCtrl), 1);
    }

    internal static int EditGetLineCount(CEdit* edit)
    {
        return SendMessageW(HandleOf(edit), 186u, 0u, 0);
    }

    internal static int EditFmtLines(CEdit* edit, int bAddEOL)
    {
        return SendMessageW(HandleOf(edit), 200u, (uint)bAddEOL, 0);
    }

    internal static void EditLineScroll(CEdit* edit, int nLines, int nChars)
    {
        // The argument order is swapped: nChars goes in wParam and nLines in lParam.
        SendMessageW(HandleOf(edit), 182u, (uint)nChars, nLines);
    }

    internal static CRuntimeClass* OutputDlgGetBaseClass()
    {
        return DialogGetThisClass();
    }

    internal static void OutputDlgDoDataExchange(CCXOutputDialog* dialog, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* OutputDlgGetMessageMap(CCXOutputDialog* dialog)
    {
        return OutputDlgGetThisMessageMap();
    }

    internal static int CreateDirectory(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        return CreateDirectoryW(lpPathName, lpSecurityAttributes);
    }

    internal static int DispatchMessage(tagMSG* lpMsg)
    {
        return DispatchMessageW(lpMsg);
    }

    internal static void FreeBlock(void* p)
    {
        OperatorDelete(p);
    }

    internal static void* AllocateBlock(uint nSize)
    {
        return OperatorNew(nSize);
    }

    internal static HINSTANCE__* DllWrapperGetModule(CDllIsolationWrapperBase* wrapper)
    {
        // Loads the module lazily: the handle cached at offset 4 is looked up only while it is
        // null, and later calls return the cached value.
        byte* fields = (byte*)wrapper;
        if (*(HINSTANCE__**)(fields + 4) == null)
        {
            ATL.CSimpleStringW* dllName = (ATL.CSimpleStringW*)(fields + 12);
            // GetModuleHandleW finds a DLL that is already loaded without loading anything.
            // LoadLibraryW is tried only when that lookup fails.
            HINSTANCE__* module = GetModuleHandleW(StringAsPointer(dllName));
            *(HINSTANCE__**)(fields + 4) = module;
            if (module == null)
            {
                // The byte at offset 8 becomes 1 only when LoadLibraryW itself supplied the
                // module. It is left untouched when the module was already loaded.
                module = LoadLibraryW(StringAsPointer(dllName));
                *(HINSTANCE__**)(fields + 4) = module;
                *(sbyte*)(fields + 8) = (sbyte)(module != null ? 1 : 0);
            }
        }
        // If both lookups fail, the cached field stays null and the next call tries again.
        return *(HINSTANCE__**)(fields + 4);
    }

    internal static bool IsInitCommonControlsMissing(CComCtlWrapper.InitCommonControls_Type* function)
    {
        // The check is on the first 32-bit value of the function-pointer slot: a null pointer
        // there returns true.
        return ((void*)*(int*)(function)) == null;
    }

    internal static int AppSupportsRestartManager(CWinApp* app)
    {
        // All six checks read one flag word at offset 172 and return the masked bit itself, not 0
        // or 1. With flags 12, AppSupportsAutosaveAtInterval returns 8 and
        // AppSupportsAutosaveAtRestart returns 4, so callers must test for nonzero.
        return *(int*)((byte*)app + 172) & 1;
    }

    internal static int AppSupportsApplicationRecovery(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 2;
    }

    internal static int AppSupportsAutosaveAtRestart(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 4;
    }

    internal static int AppSupportsAutosaveAtInterval(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 8;
    }

    internal static int AppReopenPreviousFilesAtRestart(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 16;
    }

    internal static int AppRestoreAutosavedFilesAtRestart(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 32;
    }

    internal static uint AppGetRestartFlags(CWinApp* app)
    {
        return 0u;
    }

    internal static void* AppGetRecoveryParameter(CWinApp* app)
    {
        return null;
    }

    internal static uint AppGetRecoveryPingInterval(CWinApp* app)
    {
        return 5000u;
    }

    internal static COleMessageFilter* AfxOleGetMessageFilter()
    {
        // The filter pointer is the 32-bit value at offset 64 of the current thread object.
        return ((COleMessageFilter*)*(int*)((byte*)AfxGetThread() + 64));
    }

    internal static void FilterEnableBusyDialog(COleMessageFilter* filter, int bEnableBusy)
    {
        *(int*)((byte*)filter + 40) = bEnableBusy;
    }

    internal static void FilterEnableNotRespondingDialog(COleMessageFilter* filter, int bEnableNotResponding)
    {
        *(int*)((byte*)filter + 44) = bEnableNotResponding;
    }

    internal static AppParam* AppGetParam(WlControlPanelApp* app)
    {
        return ((AppParam*)*(int*)((byte*)app + 216));
    }

    internal static CRuntimeClass* WlAppGetBaseClass()
    {
        return WinAppGetThisClass();
    }

    internal static AFX_MSGMAP* WlAppGetMessageMap(WlControlPanelApp* app)
    {
        return WlAppGetThisMessageMap();
    }

    internal static int ListGetCount(CObList* list)
    {
        // The element count sits at offset 12 and the head node pointer at offset 4. ListIsEmpty
        // tests that same count.
        return *(int*)((byte*)list + 12);
    }

    internal static int ListIsEmpty(CObList* list)
    {
        return *(int*)((byte*)list + 12) == 0 ? 1 : 0;
    }

    internal static __POSITION* ListGetHeadPosition(CObList* list)
    {
        return ((__POSITION*)*(int*)((byte*)list + 4));
    }

    internal static CObject** ListGetNext(CObList* list, __POSITION** rPosition)
    {
        // A position is a node pointer: the next node's pointer is at offset 0 and the stored
        // object pointer at offset 8. A null position throws instead of being dereferenced.
        CObList.CNode* node = (CObList.CNode*)*rPosition;
        if (node == null)
        {
            AfxThrowInvalidArgException();
        }
        *rPosition = ((__POSITION*)*(int*)(node));
        return (CObject**)((byte*)node + 8);
    }

    internal static CObject** ListGetAt(CObList* list, __POSITION* position)
    {
        if (position == null)
        {
            AfxThrowInvalidArgException();
        }
        // Returns the address of the object slot inside the node, so the caller can read or
        // replace that element in place.
        return (CObject**)((byte*)position + 8);
    }

    internal static int AppletIsVisible(WlApplet* applet)
    {
        return *(int*)((byte*)applet + AppletVisibleOffset);
    }

    internal static void AppletSetApp(WlApplet* applet, ControlPanelApp* pApp)
    {
        *(int*)((byte*)applet + 32) = (int)(pApp);
    }

    internal static CRuntimeClass* AppletGetBaseClass()
    {
        return CmdTargetGetThisClass();
    }

    internal static void ControlPanelAppDestroyApplets(ControlPanelApp* app)
    {
        __POSITION* position = ((__POSITION*)*(int*)((byte*)app + AppletListHeadOffset));
        while (position != null)
        {
            CObList.CNode* node = (CObList.CNode*)position;
            // The next position is read from the node before the applet is destroyed, so the walk
            // never depends on anything DestroyApplet frees.
            position = ((__POSITION*)*(int*)(position));
            WlApplet* applet = ((WlApplet*)*(int*)((byte*)node + 8));
            // Null entries in the list are skipped.
            if (applet != null)
            {
                DestroyApplet(applet);
            }
        }
    }

    internal static WlApplet* ControlPanelAppGetApplet(ControlPanelApp* app, uint dwAppletIdx, int bVisibOnly)
    {
        WlApplet* applet = null;
        if (bVisibOnly != 0)
        {
            // With bVisibOnly set, dwAppletIdx counts only applets whose flag at offset 44 is
            // nonzero. For visibility flags 1, 0, 1 and index 1, the walk passes the hidden second
            // applet and stops at the third.
            uint visibleIndex = 0u;
            __POSITION* position = ((__POSITION*)*(int*)((byte*)app + AppletListHeadOffset));
            while (position != null)
            {
                CObList.CNode* node = (CObList.CNode*)position;
                position = ((__POSITION*)*(int*)(position));
                applet = ((WlApplet*)*(int*)((byte*)node + 8));
                if (*(int*)((byte*)applet + AppletVisibleOffset) != 0)
                {
                    if (visibleIndex == dwAppletIdx)
                    {
                        break;
                    }
                    visibleIndex = visibleIndex + 1u;
                }
            }
            return applet;
        }
        // Otherwise the index counts every applet, hidden ones included, through ListFindIndex. An
        // index past the end throws an invalid-argument exception.
        CObList.CNode* found = (CObList.CNode*)ListFindIndex((CObList*)((byte*)app + AppletListOffset), (int)dwAppletIdx);
        if (found == null)
        {
            AfxThrowInvalidArgException();
        }
        return ((WlApplet*)*(int*)((byte*)found + 8));
    }

    internal static void DestroySingleLock(CSingleLock* singleLock)
    {
        SingleLockUnlock(singleLock);
    }

    internal static Session* AdapterGetSession(AdapterData* data)
    {
        return ((Session*)*(int*)((byte*)data + 4));
    }

    internal static int DiagsCanRun(DiagsProcData* data)
    {
        return 1;
    }

    internal static int BasePingSend(CBasePing* ping, char* pstrHost)
    {
        return 0;
    }

    internal static int DiagsIsReady(DiagsProcData* data)
    {
        // Both conditions must hold: the base readiness check and a nonzero field at offset 20.
        if (DiagsBaseIsReady((DiagsProcDataBase*)data) != 0 && *(int*)((byte*)data + 20) != 0)
        {
            return 1;
        }
        return 0;
    }

    internal static int HardwareDiagsCanRun(HardwareDiagsProcData* data)
    {
        return 1;
    }

    internal static int ConnectivityDiagsInitialize(ConnectivityDiagsProcData* data)
    {
        return 1;
    }

    internal static int ConnectivityDiagsPrepare(ConnectivityDiagsProcData* data)
    {
        return 1;
    }

    internal static void ConnectivityDiagsCleanup(ConnectivityDiagsProcData* data)
    {
    }

    internal static int ConnectivityDiagsIsSupported(ConnectivityDiagsProcData* data)
    {
        return 1;
    }

    internal static int ConnectivityDiagsIsPending(ConnectivityDiagsProcData* data)
    {
        return 0;
    }

    internal static int ConnectivityDiagsWaitUntilIdle(ConnectivityDiagsProcData* Instance)
    {
        // Checks at most ten times and sleeps 500 ms after each busy result, so it waits about
        // five seconds at worst. It returns 0 as soon as the procedure is idle and 4812 if it is
        // still busy after the tenth check.
        for (int attempt = 0; attempt < 10; attempt++)
        {
            if (ConnectivityDiagsIsBusy(Instance) == 0)
            {
                return 0;
            }
            Sleep(500u);
        }
        return 4812;
    }

    internal static int ConnectivityDiagsCheckNetworkPrimary(ConnectivityDiagsProcData* Instance)
    {
        int result = 0;
        // A zero result from IsNetworkAlive makes this return 4818. The secondary check differs
        // only in passing 1 as the second argument and returning 4822.
        if (IsNetworkAlive(0, 0, networkCheckContext, 0) == 0)
        {
            result = 4818;
        }
        return result;
    }

    internal static int ConnectivityDiagsCheckNetworkSecondary(ConnectivityDiagsProcData* Instance)
    {
        int result = 0;
        if (IsNetworkAlive(0, 1, networkCheckContext, 0) == 0)
        {
            result = 4822;
        }
        return result;
    }

    internal static int CCXDiagsInitialize(CCXDiagsProcData* data)
    {
        return 1;
    }

    internal static int CCXDiagsPrepare(CCXDiagsProcData* data)
    {
        return 1;
    }

    internal static void CCXDiagsCleanup(CCXDiagsProcData* data)
    {
    }

    internal static int CCXDiagsIsSupported(CCXDiagsProcData* data)
    {
        return 1;
    }

    internal static int CCXDiagsIsPending(CCXDiagsProcData* data)
    {
        return 0;
    }

    internal static CPoint* InitPoint(CPoint* point, int initX, int initY)
    {
        *(int*)point = initX;
        *(int*)((byte*)point + 4) = initY;
        return point;
    }

    internal static CRect* InitRect(CRect* rect, tagRECT* srcRect)
    {
        // Both of these copy the four edges from srcRect into the CRect's leading tagRECT fields.
        CopyRect((tagRECT*)rect, srcRect);
        return rect;
    }

    internal static CPoint* RectTopLeft(CRect* rect)
    {
        // Gives a CPoint view of the first eight bytes, left and top, which aliases the rectangle,
        // so writes through it move the top-left corner.
        return (CPoint*)rect;
    }

    internal static void RectCopyFrom(CRect* rect, tagRECT* srcRect)
    {
        CopyRect((tagRECT*)rect, srcRect);
    }

    internal static bool IsImageListDrawMissing(CComCtlWrapper.ImageList_Draw_Type* function)
    {
        return ((void*)*(int*)(function)) == null;
    }

    internal static bool IsImageListGetImageInfoMissing(CComCtlWrapper.ImageList_GetImageInfo_Type* function)
    {
        return ((void*)*(int*)(function)) == null;
    }

    internal static HDC__* DcGetSafeHdc(CDC* dc)
    {
        // A null dc yields a null handle instead of a read. Otherwise the handle stored at offset
        // 4 is returned.
        if (dc == null)
        {
            return null;
        }
        return *(HDC__**)((byte*)dc + 4);
    }

    internal static int WndSendMessage(CWnd* window, uint message, uint wParam, int lParam)
    {
        return SendMessageW(HandleOf(window), message, wParam, lParam);
    }

    internal static int WndSendMessageW(CWnd* window, uint message, uint wParam, int lParam)
    {
        return SendMessageW(HandleOf(window), message, wParam, lParam);
    }

    internal static void WndScreenToClient(CWnd* window, tagPOINT* lpPoint)
    {
        ScreenToClient(HandleOf(window), lpPoint);
    }

    internal static CWnd* WndGetParent(CWnd* window)
    {
        // The parent's raw handle is wrapped as a CWnd through WndFromHandle.
        return WndFromHandle(GetParent(HandleOf(window)));
    }

    internal static CImageList* TabGetImageList(CTabCtrl* tab)
    {
        // The tab control's reply is a native image-list handle, which ImageListFromHandle wraps.
        return ImageListFromHandle(SendMessageW(HandleOf(tab), 4866u, 0u, 0));
    }

    internal static int TabGetItemCount(CTabCtrl* tab)
    {
        return SendMessageW(HandleOf(tab), 4868u, 0u, 0);
    }

    internal static int TabGetItem(CTabCtrl* tab, int nItem, tagTCITEMW* pTabCtrlItem)
    {
        return SendMessageW(HandleOf(tab), 4924u, (uint)nItem, (int)pTabCtrlItem);
    }

    internal static int TabGetCurSel(CTabCtrl* tab)
    {
        return SendMessageW(HandleOf(tab), 4875u, 0u, 0);
    }

    internal static int TabSetCurSel(CTabCtrl* tab, int nItem)
    {
        return SendMessageW(HandleOf(tab), 4876u, (uint)nItem, 0);
    }

    internal static int TabHitTest(CTabCtrl* tab, tagTCHITTESTINFO* pHitTestInfo)
    {
        return SendMessageW(HandleOf(tab), 4877u, 0u, (int)pHitTestInfo);
    }

    internal static int TabGetCurFocus(CTabCtrl* tab)
    {
        return SendMessageW(HandleOf(tab), 4911u, 0u, 0);
    }

    internal static CRuntimeClass* TabWithDisableGetBaseClass()
    {
        return TabCtrlGetThisClass();
    }

    internal static AFX_MSGMAP* TabWithDisableGetMessageMap(CTabCtrlWithDisable* tab)
    {
        return TabWithDisableGetThisMessageMap();
    }

    internal static int TabWithDisablePreTranslateMessage(CTabCtrlWithDisable* tab, tagMSG* pMsg)
    {
        // Only key-down messages are handled, with the message read at offset 4 and the key at
        // offset 8 of tagMSG. Key 37 moves to the previous enabled tab and key 39 to the next,
        // without wrapping.
        if (*(int*)((byte*)pMsg + 4) == 256)
        {
            uint key = *(uint*)((byte*)pMsg + 8);
            if (key == 37u || key == 39u)
            {
                int current = SendMessageW(HandleOf(tab), 4875u, 0u, 0);
                int target;
                if (key == 37u)
                {
                    target = GetPreviousEnabledTab(tab, current, 0);
                }
                else
                {
                    target = GetNextEnabledTab(tab, current, 0);
                }
                if (target >= 0)
                {
                    SetActiveTab(tab, (uint)target);
                }
                // The key is consumed even when no enabled tab exists in that direction, so the
                // control's own handling never sees it.
                return 1;
            }
        }
        // Every other message goes to the ordinary CWnd pre-translation.
        return WndPreTranslateMessage((CWnd*)tab, pMsg);
    }

    internal static int TabWithDisableTranslateKeys(CTabCtrlWithDisable* tab, tagMSG* pMsg)
    {
        uint key = *(uint*)((byte*)pMsg + 8);
        // GetAsyncKeyState is negative only while the key is down, so a non-negative result for
        // key 17 leaves the message alone with result 0.
        if (*(int*)((byte*)pMsg + 4) != 256 || GetAsyncKeyState(17) >= 0)
        {
            return 0;
        }
        if (key != 9u && key != 33u && key != 34u)
        {
            return 0;
        }
        int target;
        // The selection moves forward only when the key is not 33 and key 16 is not held. So 33
        // always moves back, and 9 or 34 move back while key 16 is down. Both directions wrap
        // around.
        if (key != 33u && GetAsyncKeyState(16) >= 0)
        {
            int current = SendMessageW(HandleOf(tab), 4875u, 0u, 0);
            target = GetNextEnabledTab(tab, current, 1);
        }
        else
        {
            int current = SendMessageW(HandleOf(tab), 4875u, 0u, 0);
            target = GetPreviousEnabledTab(tab, current, 1);
        }
        if (target >= 0)
        {
            SetActiveTab(tab, (uint)target);
        }
        return 1;
    }

    internal static void* PlacementNew(uint size, void* _Where)
    {
        // size is ignored and the caller's buffer is returned as the object's address.
        return _Where;
    }

    internal static void PlacementDelete(void* memory, void* place)
    {
    }

    internal static void IteratorBase0Adopt(std._Iterator_base0* iterator, void* parent)
    {
    }

    internal static void InitEapQuery(EapQuery* query, uint authorId, byte eapType, uint vendorId, uint vendorType, QUERY_EAP_DLL_TYPE dllType)
    {
        // The field offsets do not follow the argument order: eapType is one byte at offset 4, the
        // vendor ID and vendor type sit at 8 and 12, authorId at 16 and dllType at 20.
        byte* fields = (byte*)query;
        *(int*)(fields + 16) = (int)authorId;
        *(fields + 4) = eapType;
        *(int*)(fields + 8) = (int)vendorId;
        *(int*)(fields + 12) = (int)vendorType;
        *(int*)(fields + 20) = (int)dllType;
    }

    internal static uint VectorCount(std.EntryVector* vector)
    {
        // Computes (end minus begin) shifted right by 4, which treats each entry as 16 bytes. With
        // begin 0x1000 and end 0x1030, the count is 48 >> 4 = 3.
        return (uint)((*(int*)((byte*)vector + 4) - *(int*)vector) >> 4);
    }

    // CDialog::Create(LPCTSTR lpszTemplateName, CWnd* pParentWnd): the modeless dialog (MFC stand-in).
    internal static int DialogCreate(CDialog* dialog, char* lpszTemplateName, CWnd* pParentWnd)
    {
        return AfxDialogCreate(dialog, lpszTemplateName, pParentWnd);
    }

    // WlApplet+68: the applet's Session (created by WlAppletGetSession).
    private const int AppletSessionOffset = 68;

    // The CCX wait dialog's window (WaitDlgOnInitDialog).
    internal static HWND__* hWaitDialog;

    // An adapter handle (AdapterData+4) is a GCHandle to the WLAN service's adapter object, as the tokens in Util.cs.
    internal static WLRemoting.IAdapterObject HandleToAdapterObject(uint handle)
    {
        // The hard cast throws if the handle's target is not an IAdapterObject.
        // HandleToWlAdapterObject uses "as" and returns null for a mismatched target instead.
        return (WLRemoting.IAdapterObject)((System.Runtime.InteropServices.GCHandle)new System.IntPtr((int)handle)).Target;
    }

    internal static WLRemoting.IWlAdapterObject HandleToWlAdapterObject(uint handle)
    {
        return ((System.Runtime.InteropServices.GCHandle)new System.IntPtr((int)handle)).Target as WLRemoting.IWlAdapterObject;
    }

    // Deletes an applet of the app's list: its session, then its memory.
    internal static void DestroyApplet(WlApplet* applet)
    {
        // The session field is cleared before SessionDestroy runs, so the applet never points at a
        // destroyed session. A null session skips that step.
        Session* session = (Session*)*(int*)((byte*)applet + AppletSessionOffset);
        if (session != null)
        {
            *(int*)((byte*)applet + AppletSessionOffset) = 0;
            SessionDestroy(session);
        }
        // The applet's memory is freed only after its session is gone.
        delete(applet);
    }

    // CTabCtrlWithDisable: the next/previous tab that IsTabEnabled (PropTab PropTabIsTabEnabled) allows, -1 if none.
    internal static int GetNextEnabledTab(CTabCtrlWithDisable* tab, int iCurTab, int bWrap)
    {
        // The count is fetched on every call, so the walk sees the tab control's current size.
        int nTabs = SendMessageW(HandleOf(tab), 4868u, 0u, 0);
        // With nTabs 4, iCurTab 2 and wrap on, the walk checks 3, wraps to 0, checks 0 and 1, then
        // meets 2 and ends with -1 if none was enabled.
        for (int iTab = iCurTab + 1; iTab != iCurTab; iTab++)
        {
            if (iTab >= nTabs)
            {
                // Without wrap, running off the end returns -1. With no current tab (iCurTab < 0),
                // the walk checks 0 up to nTabs - 1 and then also returns -1 rather than wrapping.
                if (bWrap == 0 || iCurTab < 0)
                {
                    return -1;
                }
                iTab = 0;
                if (iTab == iCurTab)
                {
                    break;
                }
            }
            if (PropTabIsTabEnabled((PropTab*)tab, iTab) != 0)
            {
                return iTab;
            }
        }
        return -1;
    }

    internal static int GetPreviousEnabledTab(CTabCtrlWithDisable* tab, int iCurTab, int bWrap)
    {
        int nTabs = SendMessageW(HandleOf(tab), 4868u, 0u, 0);
        // With nTabs 3, iCurTab 0 and wrap on, the walk moves from -1 to 2, checks 2 and 1, then
        // meets 0 and ends with -1.
        for (int iTab = iCurTab - 1; iTab != iCurTab; iTab--)
        {
            if (iTab < 0)
            {
                // Wrapping needs at least one tab. An empty control or a call without wrap returns
                // -1 as soon as the index drops below zero.
                if (bWrap == 0 || nTabs <= 0)
                {
                    return -1;
                }
                iTab = nTabs - 1;
                if (iTab == iCurTab)
                {
                    break;
                }
            }
            if (PropTabIsTabEnabled((PropTab*)tab, iTab) != 0)
            {
                return iTab;
            }
        }
        return -1;
    }

    // Selects a tab as a click would: TCN_SELCHANGING to the parent (the sheet), then the selection, then TCN_SELCHANGE.
    // The NMHDR goes by address in an int lParam, so it lives on the low heap.
    internal static int SetActiveTab(CTabCtrlWithDisable* tab, uint iNewTab)
    {
        HWND__* parent = GetParent(HandleOf(tab));
        int* nmhdr = (int*)@new(12u);
        // The three 32-bit fields are the sender's window handle, its control ID and the
        // notification code. The same block is reused for both notifications.
        nmhdr[0] = (int)HandleOf(tab);
        nmhdr[1] = WndGetDlgCtrlID((CWnd*)tab);
        nmhdr[2] = -552;
        int result = 0;
        // A nonzero reply from the parent vetoes the change: the selection stays as it was, no
        // second notification is sent, and the method returns 0.
        if (SendMessageW(parent, WM_NOTIFY, (uint)nmhdr[1], (int)nmhdr) == 0)
        {
            SendMessageW(HandleOf(tab), 4876u, iNewTab, 0);
            nmhdr[2] = -551;
            SendMessageW(parent, WM_NOTIFY, (uint)nmhdr[1], (int)nmhdr);
            result = 1;
        }
        // The block is freed whether or not the parent allowed the change.
        delete(nmhdr);
        return result;
    }
}

// The CCX diagnostics dialog's state (SetDialogState).
internal enum _DialogState
{
    Idle = 0,
    Busy = 1,
}

// Which EAP DLL an EapQuery asks for (InitEapQuery stores it at +20); the code names no member.
internal enum QUERY_EAP_DLL_TYPE
{
}
