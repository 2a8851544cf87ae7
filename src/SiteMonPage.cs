internal unsafe partial class Module1
{
    /// <summary>
    /// Copies the pointer in *_Val into the slot _Ptr and does nothing when _Ptr is null. The
    /// finally block deletes only when the copy throws before hasUnwound is set; on both normal
    /// return paths hasUnwound is already true.
    /// </summary>
    internal static void vpe(std.WndPtrAllocator* _Al, CWnd** _Ptr, CWnd** _Val)
    {
        var @this = _Ptr;
        var hasUnwound = false;
        try
        {
            if (_Ptr == null)
            {
                hasUnwound = true;
                return;
            }

            *_Ptr = *_Val;

            hasUnwound = true;
        }
        finally
        {
            if (!hasUnwound)
            {
                @delete(@this, _Ptr);
            }
        }
    }

    internal static CWnd** vpf(CWnd** _Arg) =>
        _Arg;
    /// <summary>
    /// Returns an empty scalar-pointer tag. Its only use is to pick the overload that copies
    /// pointer ranges as raw bytes.
    /// </summary>
    internal static std._Scalar_ptr_iterator_tag WndPtrPtrCat(CWnd** _First, CWnd** _Last) =>
        default;
    /// <summary>
    /// Copies the pointer range [_First, _Last) as one block of 4-byte slots and returns the end of
    /// the destination. For example, 3 pointers give _Count = 12, so the result is _Dest advanced
    /// by 12 bytes, which is 3 slots. memmove allows the source and destination to overlap.
    /// </summary>
    internal static CWnd** vof(CWnd** _First, CWnd** _Last, CWnd** _Dest, std._Scalar_ptr_iterator_tag _Tag)
    {
        var _Count = (uint)((_Last - _First) * 4);
        memmove(_Dest, _First, _Count);
        return (CWnd**)((byte*)_Dest + _Count);
    }
    /// <summary>
    /// Copies element by element with DScanSsidAssign because each element holds a string that
    /// needs its own assignment. It returns the destination end. An empty range leaves _Dest
    /// unchanged.
    /// </summary>
    internal static DScanSsid* vog(DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Dest, std._Nonscalar_ptr_iterator_tag _Tag)
    {
        if (_First != _Last)
        {
            do
            {
                DScanSsidAssign(_Dest, _First);
                _Dest++;
                _First++;
            } while (_First != _Last);
        }

        return _Dest;
    }
    /// <summary>
    /// Runs the per-element destroy on each item in [_First, _Last). Only the string at the start
    /// of each element needs cleanup. An empty range does nothing.
    /// </summary>
    internal static void DScanSsidDestroyRange(DScanSsid* _First, DScanSsid* _Last, std.DScanSsidAllocator* _Al, std._Nonscalar_ptr_iterator_tag _Tag)
    {
        if (_First != _Last)
        {
            do
            {
                DScanSsidDestVal(_Al, _First);
                _First++;
            } while (_First != _Last);
        }
    }
    /// <summary>
    /// Raw window pointers need no destruction, so this scalar-tag overload leaves the body empty.
    /// </summary>
    internal static void WndPtrDestroyRange(CWnd** _First, CWnd** _Last, std.WndPtrAllocator* _Al, std._Scalar_ptr_iterator_tag _Tag)
    {
    }
    /// <summary>
    /// Forwards to the general uninitialized move with a null placeholder argument and a default
    /// non-scalar tag. The tag selects element-wise moves for the string-bearing elements.
    /// </summary>
    internal static DScanSsid* DScanSsidUninitializedMove(DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Dest, std.DScanSsidAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Iter_cat_t = default;
        return StdUninitMoveDScanSsids(_First, _Last, _Dest, _Al, null, _Iter_cat_t);
    }
    /// <summary>
    /// Moves pointers by raw memmove, as vof does. It adds the byte count to memmove's returned
    /// destination to get the end, so 2 pointers give the destination plus 8 bytes.
    /// </summary>
    internal static CWnd** vpi(CWnd** _First, CWnd** _Last, CWnd** _Dest, std.WndPtrAllocator* _Al)
    {
        var _Count = (uint)((_Last - _First) * 4);
        return (CWnd**)((uint)(int)memmove(_Dest, _First, _Count) + _Count);
    }
    /// <summary>
    /// Works the same way as vpe without an allocator. A null _Ptr returns early, and the delete in
    /// finally runs only if the assignment throws.
    /// </summary>
    internal static void vpk(CWnd** _Ptr, CWnd** _Val)
    {
        CWnd** @this = default;
        var _Ptr1 = _Ptr;
        @this = _Ptr;
        var hasUnwound = false;
        try
        {
            if (_Ptr == null)
            {
                hasUnwound = true;
                return;
            }

            *_Ptr = *_Val;

            hasUnwound = true;
        }
        finally
        {
            if (!hasUnwound)
            {
                @delete(@this, _Ptr1);
            }
        }
    }
    /// <summary>
    /// Element layout as used here is a string at offset 0 and an int at offset 4. Both are
    /// assigned, so the destination ends up a full copy of the source, and the destination is
    /// returned for chaining.
    /// </summary>
    internal static DScanSsid* DScanSsidAssign(DScanSsid* _Dest, DScanSsid* _Src)
    {
        StringAssign((CString*)_Dest, (CString*)_Src);
        *(int*)((byte*)_Dest + 4) = *(int*)((byte*)_Src + 4);
        return _Dest;
    }

    internal static DScanSsid* vpn(DScanSsid* _Arg) =>
        _Arg;
    /// <summary>
    /// Only the leading string needs destroying. The int at offset 4 has no cleanup.
    /// </summary>
    internal static void DScanSsidDestVal(std.DScanSsidAllocator* _Alval, DScanSsid* _Pdest) =>
        StringDestroy((CString*)_Pdest);
    /// <summary>
    /// Returns a null pointer that only carries the element type for overload selection.
    /// </summary>
    internal static DScanSsid* DScanSsidValType(DScanSsid* _First) =>
        default;
    internal static CWnd** WndPtrValType(CWnd** _First) =>
        default;
    /// <summary>
    /// Copies raw pointer slots with memmove and returns destination plus bytes copied. The _Unused
    /// and _Tag arguments only select this overload.
    /// </summary>
    internal static CWnd** WndPtrUninitMove(CWnd** _First, CWnd** _Last, CWnd** _Dest, std.WndPtrAllocator* _Al, CWnd** _Unused, std._Scalar_ptr_iterator_tag _Tag)
    {
        var _Count = (uint)((_Last - _First) * 4);
        return (CWnd**)((uint)(int)memmove(_Dest, _First, _Count) + _Count);
    }
    internal static void DScanSsidAllocatorDestroyValue(std.DScanSsidAllocator* _Al, DScanSsid* _Ptr) =>
        StringDestroy((CString*)_Ptr);
    internal static void vpv(DScanSsid* _Ptr) =>
        StringDestroy((CString*)_Ptr);
    /// <summary>
    /// Always destroys the string member. The memory itself is freed only when bit 0 of __flags is
    /// set, so flags 0 runs just the destructor and flags 1 also deletes. The same pointer is
    /// returned in both cases.
    /// </summary>
    internal static void* DScanSsidDelete(DScanSsid* @this, uint __flags)
    {
        StringDestroy((CString*)@this);
        if ((__flags & 0x00000001) != 0)
        {
            @delete(@this);
        }
        return @this;
    }

    internal static DScanSsid* vpx(DScanSsid* _Arg) =>
        _Arg;
    /// <summary>
    /// Registers vrf to run at process exit.
    /// </summary>
    internal static void vre() =>
        _atexit_m((delegate*<void>)(&vrf));
    /// <summary>
    /// Packs the end position into the high word and the start into the low word of lParam. For
    /// example, start 2 and end 5 give 0x00050002. Each value is truncated to 16 bits first.
    /// </summary>
    internal static int ComboBoxSetEditSel(CComboBox* @this, int nStartChar, int nEndChar) =>
        SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 322u, 0u, (ushort)nEndChar << 16 | (ushort)nStartChar);
    /// <summary>
    /// Counts 4-byte entries between the begin pointer at offset 216 and the end pointer at offset
    /// 220. For example, 0x1000 and 0x1010 give 16 &gt;&gt; 2 = 4.
    /// </summary>
    internal static int vrl(SiteMonCtlrBase* @this) =>
        (*(int*)((byte*)@this + 220) - *(int*)((byte*)@this + 216)) >> 2;
    internal static void NetDisplayListSetKey(CNetDisplayList* @this, CString* strKey) =>
        StringAssign((CString*)((byte*)@this + 520), strKey);
    internal static void SMNetDisplayListSetTotalColumns(SMNetDisplayList* @this, int totalColumns) =>
        *(int*)((byte*)@this + 524) = totalColumns;
    /// <summary>
    /// Setters for the two flags at offsets 236 and 240. Matching getters with the same names
    /// appear further down.
    /// </summary>
    internal static void vro(SiteMonCtxMenuBase* @this, int bEnable) =>
        *(int*)((byte*)@this + 236) = bEnable;
    internal static void vrp(SiteMonCtxMenuBase* @this, int bEnable) =>
        *(int*)((byte*)@this + 240) = bEnable;
    internal static int vrq(SiteMonPage* @this) =>
        *(int*)((byte*)@this + 1824);
    /// <summary>
    /// The view-context type lives as an int at offset 1820 and is read and written by this getter
    /// and setter pair.
    /// </summary>
    internal static SiteMonPage.VIEWCTX_TYPE SiteMonPageViewCtxType(SiteMonPage* @this) =>
        (SiteMonPage.VIEWCTX_TYPE)(*(int*)((byte*)@this + 1820));
    internal static void SiteMonPageViewCtxType(SiteMonPage* @this, SiteMonPage.VIEWCTX_TYPE viewCtx) =>
        *(int*)((byte*)@this + 1820) = (int)viewCtx;
    /// <summary>
    /// Returns 1 only when the stored view-context value equals 1, and 0 otherwise.
    /// </summary>
    internal static int vrs(SiteMonPage* @this) =>
        *(int*)((byte*)@this + 1820) == 1 ? 1 : 0;

    /// <summary>
    /// Allocates 2192 bytes and constructs the page in place. If the constructor throws, hasUnwound
    /// is still false, so the finally block frees the raw block through the unwind helper. A failed
    /// allocation returns null without constructing anything.
    /// </summary>
    internal static CObject* SiteMonPageCreateObject()
    {
        const uint _Size = 2192;
        var @this = (SiteMonPage*)@new(_Size);
        var hasUnwound = false;
        try
        {
            if (@this != null)
            {
                var _Ptr = SiteMonPageConstruct(@this);
                hasUnwound = true;
                return (CObject*)_Ptr;
            }

            hasUnwound = true;
            return default;
        }
        finally
        {
            if (!hasUnwound)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), @this);
            }
        }
    }
    internal static CRuntimeClass* SiteMonPageGetBaseClass() =>
        WlPropPageGetThisClass();
    /// <summary>
    /// Binds eight dialog control IDs to member controls at the given byte offsets. After this
    /// runs, the members at offsets such as 208, 852 and 1380 are attached to live windows that
    /// later handlers use.
    /// </summary>
    internal static void SiteMonPageDoDataExchange(SiteMonPage* @this, CDataExchange* pDX)
    {
        DDX_Control(pDX, 4102, (CWnd*)((byte*)@this + 208));
        DDX_Control(pDX, 4099, (CWnd*)((byte*)@this + 388));
        DDX_Control(pDX, 4101, (CWnd*)((byte*)@this + 736));
        DDX_Control(pDX, 4106, (CWnd*)((byte*)@this + 504));
        DDX_Control(pDX, 4104, (CWnd*)((byte*)@this + 852));
        DDX_Control(pDX, 4105, (CWnd*)((byte*)@this + 1496));
        DDX_Control(pDX, 4103, (CWnd*)((byte*)@this + 1380));
        DDX_Control(pDX, 4100, (CWnd*)((byte*)@this + 1612));
    }

    internal static AFX_MSGMAP* SiteMonPageGetMessageMap(SiteMonPage* @this) =>
        SiteMonPageGetThisMessageMap();

    /// <summary>
    /// Returns 0 when default creation succeeds, since ~(-1) == 0. It returns -1 when WndDefault
    /// reports -1.
    /// </summary>
    internal static int SiteMonPageOnCreate(SiteMonPage* @this, tagCREATESTRUCTW* lpCreateStruct)
    {
        var _Result = -1;
        if (WndDefault((CWnd*)@this) != -1)
        {
            _Result = ~_Result;
        }
        return _Result;
    }

    /// <summary>
    /// Runs vto first. Then, when a controller pointer is stored at offset 1868, stops it and
    /// passes it with this page to vkh. Base-class destruction comes last, so these steps still see
    /// a live window.
    /// </summary>
    internal static void SiteMonPageOnDestroy(SiteMonPage* @this)
    {
        vto(@this);
        var viewCtx = (uint)*(int*)((byte*)@this + 1868);
        if (viewCtx != 0)
        {
            SiteMonCtlrBaseStop(viewCtx);
            vkh(*(int*)((byte*)@this + 1868), (CWnd*)@this);
        }
        WlPropPageOnDestroy((WlPropPage*)@this);
    }

    /// <summary>
    /// When the flag at 2184 is set, refills the network list in the selector at offset 208 from
    /// the controller's data at offset 124. It clears the flag so the refill happens only once per
    /// setting. If the flag at 1824 is set, focus goes to the control at 1380 and the controller is
    /// not started. Otherwise the controller is started, if present, and focus goes to the list at
    /// 852.
    /// </summary>
    internal static int SiteMonPageOnSetActive(SiteMonPage* @this)
    {
        if (*(int*)((byte*)@this + 2184) != 0)
        {
            SiteMonViewSelectorFillNetworks((SiteMonViewSelector*)((byte*)@this + 208), *(int*)((byte*)@this + 1868) + 124);
            *(int*)((byte*)@this + 2184) = 0;
        }
        if (*(int*)((byte*)@this + 1824) != 0)
        {
            WndSetFocus((CWnd*)((byte*)@this + 1380));
        }
        else
        {
            var viewCtx = *(int*)((byte*)@this + 1868);
            if (viewCtx != 0)
            {
                SiteMonCtlrBaseStart(viewCtx);
            }
            WndSetFocus((CWnd*)((byte*)@this + 852));
        }
        return PropertyPageOnSetActive((CPropertyPage*)@this);
    }
    /// <summary>
    /// Stops the controller only under the same condition that lets OnSetActive start it: a
    /// controller exists and the flag at 1824 is zero.
    /// </summary>
    internal static int SiteMonPageOnKillActive(SiteMonPage* @this)
    {
        var viewCtx = (uint)*(int*)((byte*)@this + 1868);
        if (viewCtx != 0 && *(int*)((byte*)@this + 1824) == 0)
        {
            SiteMonCtlrBaseStop(viewCtx);
        }
        return PropertyPageOnKillActive((CPropertyPage*)@this);
    }
    /// <summary>
    /// Forwards custom list messages unchanged to the network display list embedded at offset 852.
    /// </summary>
    internal static int SiteMonPageOnListMessage(SiteMonPage* @this, uint wParam, int lParam) =>
        CNetDisplayList_HandleMessage((CNetDisplayList*)((byte*)@this + 852), wParam, lParam);
    internal static void SiteMonPageEnableActionButton(SiteMonPage* @this) =>
        WndEnableWindow((CWnd*)((byte*)@this + 1496), 1);

    /// <summary>
    /// The flag at 2188 is set while ClearNetList rebuilds the list, so change notices raised
    /// during that rebuild are ignored. Otherwise the handler reacts only when bit 8 of the change
    /// mask at offset 28 is set and the low two bits differ between the state words at 20 and 24.
    /// </summary>
    internal static void SiteMonPageOnListItemChanged(SiteMonPage* @this, tagNMHDR* pNMHDR, int* pResult)
    {
        var listView = (byte*)pNMHDR;
        if (*(int*)((byte*)@this + 2188) == 0 && (*(int*)(listView + 28) & 8) != 0 && ((*(int*)(listView + 24) ^ *(int*)(listView + 20)) & 3) != 0)
        {
            int _Index;
            // Queries the list through its window handle at offset 884, which is the list member
            // at 852 plus the handle's offset of 32.
            var _SelectedCount = SendMessageW((HWND__*)*(int*)((byte*)@this + 884), 4146u, 0u, 0);
            _Index = CNetDisplayListGetNetIndex((CNetDisplayList*)((byte*)@this + 852), *(int*)(listView + 12));
            // A selected network is shown only when the row maps to a valid network index and
            // exactly one row is selected. In every other case, for example two rows selected, the
            // selection display is cleared with null.
            if (_Index >= 0 && _SelectedCount == 1)
            {
                SiteMonPageShowSelectedNet(@this, (CAvailNet*)SiteNetArrayGetAt((SiteNetArray*)((byte*)@this + 1828), _Index));
            }
            else
            {
                SiteMonPageShowSelectedNet(@this, null);
            }
        }
        *pResult = 0;
    }
    /// <summary>
    /// Help goes through the page's parent window, which is treated as the owning property sheet.
    /// </summary>
    internal static void SiteMonPageOnHelp(SiteMonPage* @this) =>
        WlPropSheetShowHelp((WlPropSheet*)WndFromHandle(GetParent((HWND__*)*(int*)((byte*)@this + 32))), 1003u);

    /// <summary>
    /// Only the string at offset 36 needs construction and destruction. The remaining fields are
    /// left as they are.
    /// </summary>
    internal static SMStatus* SMStatusConstruct(SMStatus* @this)
    {
        StringConstruct((CString*)((byte*)@this + 36));
        return @this;
    }
    internal static void SMStatusDestroy(SMStatus* @this) =>
        StringDestroy((CString*)((byte*)@this + 36));
    /// <summary>
    /// The int at offset 196 is tested before the controller is stopped. ClearNetList uses the same
    /// guard.
    /// </summary>
    internal static void SiteMonPageStopMonitor(SiteMonPage* @this)
    {
        if (*(int*)((byte*)@this + 196) != 0)
        {
            SiteMonCtlrBaseStop(*(int*)((byte*)@this + 1868));
        }
    }
    /// <summary>
    /// Raises the 2188 flag while the array at 1828 is emptied and the list at 852 rebuilt, so
    /// OnListItemChanged skips the notices this causes. The flag is dropped before the selection
    /// display is cleared explicitly.
    /// </summary>
    internal static void SiteMonPageClearNetList(SiteMonPage* @this)
    {
        if (*(int*)((byte*)@this + 196) != 0)
        {
            *(int*)((byte*)@this + 2188) = 1;
            var _NetList = (SiteNetArray*)((byte*)@this + 1828);
            SiteNetArraySetSize(_NetList, 0, -1);
            SMNetDisplayListRebuild((SMNetDisplayList*)((byte*)@this + 852), _NetList);
            *(int*)((byte*)@this + 2188) = 0;
            SiteMonPageShowSelectedNet(@this, null);
        }
    }
    internal static int UIntArrayGetSize(UIntArray* @this) =>
        *(int*)((byte*)@this + 8);
    /// <summary>
    /// Reads the element count at offset 8 and the data pointer at offset 4. Any index outside
    /// 0..count-1, negative ones included, raises an invalid-argument exception instead of
    /// returning a pointer.
    /// </summary>
    internal static uint* UIntArrayGetAt(UIntArray* @this, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)@this + 8))
        {
            return (uint*)(nIndex * 4 + *(int*)((byte*)@this + 4));
        }
        AfxThrowInvalidArgException();
        return default;
    }
    internal static int SiteNetArrayGetSize(SiteNetArray* @this) =>
        *(int*)((byte*)@this + 8);
    /// <summary>
    /// Elements are 104 bytes each. For example, index 2 returns the data pointer plus 208, and an
    /// out-of-range index throws.
    /// </summary>
    internal static SiteNet* SiteNetArrayGetAt(SiteNetArray* @this, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)@this + 8))
        {
            return (SiteNet*)(nIndex * 104 + *(int*)((byte*)@this + 4));
        }
        AfxThrowInvalidArgException();
        return default;
    }
    internal static uint* UIntArrayElementAt(UIntArray* @this, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)@this + 8))
        {
            return (uint*)(nIndex * 4 + *(int*)((byte*)@this + 4));
        }
        AfxThrowInvalidArgException();
        return default;
    }

    /// <summary>
    /// Zero and negative values, read as signed, pass through unchanged. Positive codes keep their
    /// low 16 bits and are tagged with 0x80070000. For example, 534 (0x216) becomes 0x80070216.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint _Result;
        if ((int)x <= 0)
        {
            _Result = x;
        }
        else
        {
            _Result = (x & 0x0000FFFF) | 0x80070000;
        }
        return (int)_Result;
    }
    internal static HWND__* GetNextWindow(HWND__* hWnd, uint nDirection) =>
        GetWindow(hWnd, nDirection);
    internal static AFX_CLASSINIT* ClassInitConstruct(AFX_CLASSINIT* @this, CRuntimeClass* pNewClass)
    {
        AfxClassInit(pNewClass);
        return @this;
    }
    /// <summary>
    /// Multiplies in 64 bits and rejects any result with upper bits set. For example, 0x10000 *
    /// 0x10000 = 0x100000000 fails, and *piResult is left untouched. Success stores the product and
    /// returns 0.
    /// </summary>
    internal static int AtlMultiply(uint* piResult, uint iLeft, uint iRight)
    {
        var _Left64 = (ulong)iLeft;
        var _Right64 = (ulong)iRight;
        var _Result64 = _Left64 * _Right64;
        if ((_Result64 & 0xFFFFFFFF00000000) != 0)
        {
            return HRESULT_FROM_WIN32(534);
        }
        *piResult = (uint)_Result64;

        return 0;
    }

    internal static void* CrtAllocatorAllocate(uint nBytes) =>
        malloc(nBytes);
    internal static void CrtAllocatorFree(void* p) =>
        free(p);
    /// <summary>
    /// Returns bit 0 of the archive's mode field at offset 24. The serialize methods below test the
    /// same bit.
    /// </summary>
    internal static int ArchiveIsLoading(CArchive* @this) =>
        *(int*)((byte*)@this + 24) & 1;
    /// <summary>
    /// Registers vvi to run at process exit.
    /// </summary>
    internal static void vvh() =>
        _atexit_m((delegate*<void>)(&vvi));
    internal static uint DcGetTextColor(CDC* @this) =>
        GetTextColor((HDC__*)*(int*)((byte*)@this + 8));
    internal static CWnd* WndGetNextWindow(CWnd* @this, uint nFlag) =>
        WndFromHandle(GetWindow((HWND__*)*(int*)((byte*)@this + 32), nFlag));
    internal static CWnd* WndGetWindow(CWnd* @this, uint nCmd) =>
        WndFromHandle(GetWindow((HWND__*)*(int*)((byte*)@this + 32), nCmd));
    internal static int ListBoxGetItemRect(CListBox* @this, int nIndex, tagRECT* lpRect) =>
        SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 408u, (uint)nIndex, (int)lpRect);
    internal static int ComboBoxDeleteString(CComboBox* @this, uint nIndex) =>
        SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 324u, nIndex, 0);
    internal static int ComboBoxInsertString(CComboBox* @this, int nIndex, char* lpszString) =>
        SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 330u, (uint)nIndex, (int)lpszString);
    /// <summary>
    /// The item height is truncated to 16 bits before it is sent.
    /// </summary>
    internal static int ComboBoxSetItemHeight(CComboBox* @this, int nIndex, uint cyItemHeight) =>
        SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 339u, (uint)nIndex, (ushort)cyItemHeight);
    internal static int ComboBoxGetItemHeight(CComboBox* @this, int nIndex) =>
        SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 340u, (uint)nIndex, 0);
    /// <summary>
    /// A null info pointer throws before the window is queried.
    /// </summary>
    internal static int ComboBoxGetComboBoxInfo(CComboBox* @this, tagCOMBOBOXINFO* pcbi)
    {
        if (pcbi == null)
        {
            AfxThrowInvalidArgException();
        }
        return GetComboBoxInfo((HWND__*)*(int*)((byte*)@this + 32), pcbi);
    }
    /// <summary>
    /// Returns the same address retyped, so the status bar and its control wrapper share one
    /// object.
    /// </summary>
    internal static CStatusBarCtrl* StatusBarGetStatusBarCtrl(CStatusBar* @this) =>
        (CStatusBarCtrl*)@this;
    internal static int StatusBarCtrlSetIcon(CStatusBarCtrl* @this, int iPart, HICON__* hIcon)
    {
        return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 1039u, (uint)iPart, (int)hIcon);
    }
    /// <summary>
    /// Returns 1 when the field at offset 4 is zero, and 0 otherwise.
    /// </summary>
    internal static int vvw(CWlNet* @this) =>
        *(int*)((byte*)@this + 4) == 0 ? 1 : 0;
    internal static void NetDisplayListSetXPIcon(CNetDisplayList* @this, int bXPIcon) =>
        *(int*)((byte*)@this + 308) = bXPIcon;
    internal static void NetDisplayListSetUseImage(CNetDisplayList* @this, int bUseImage) =>
        *(int*)((byte*)@this + 312) = bUseImage;
    internal static int vvz(SiteMonRes* @this)
    {
        return *(int*)((byte*)@this + 4);
    }
    internal static int vwa(SiteMonRes* @this) =>
        *(int*)((byte*)@this + 8);
    internal static CImageList* SiteMonResGetImageList(SiteMonRes* @this) =>
        (CImageList*)*(int*)@this;
    internal static int SiteMonViewSelectorGetMRUCount(SiteMonViewSelector* @this) =>
        *(int*)((byte*)@this + 156);
    internal static int SiteMonViewSelectorGetMRUSize(SiteMonViewSelector* @this) =>
        *(int*)((byte*)@this + 160);
    internal static int SiteMonViewSelectorGetFirstMRUItem(SiteMonViewSelector* @this) =>
        *(int*)((byte*)@this + 152);
    internal static int vwf(SiteMonStatusBar* @this) =>
        *(int*)((byte*)@this + 196);
    internal static int vro(SiteMonCtxMenuBase* @this) =>
        *(int*)((byte*)@this + 236);
    internal static int vrp(SiteMonCtxMenuBase* @this) =>
        *(int*)((byte*)@this + 240);
    /// <summary>
    /// Starts with no image list at offset 0 and sets the two ints at offsets 4 and 8 to 12 each.
    /// </summary>
    internal static SiteMonRes* SiteMonResConstruct(SiteMonRes* @this)
    {
        *(int*)@this = 0;
        *(int*)((byte*)@this + 8) = 12;
        *(int*)((byte*)@this + 4) = 12;
        return @this;
    }
    /// <summary>
    /// Without an image list, returns -1 so no image is drawn. A network that was not found by
    /// search gets the default index. A found one gets the IBSS index when bIsIBSS is set, and the
    /// SSID index otherwise.
    /// </summary>
    internal static int SiteMonResGetNetworkImageIndex(SiteMonRes* @this, int bSearchFound, int bIsIBSS)
    {
        if (*(int*)@this == 0)
        {
            return -1;
        }
        var _Index = bSearchFound == 0 ? SiteMonRes.NETWORK_RES_INDEX.NWRES_DEFAULT : (bIsIBSS != 0 ? SiteMonRes.NETWORK_RES_INDEX.NWRES_IBSS : SiteMonRes.NETWORK_RES_INDEX.NWRES_SSID);
        return (int)_Index;
    }
    /// <summary>
    /// Allocates 180 bytes and constructs in place. A constructor exception frees the block in
    /// finally, and a failed allocation returns null.
    /// </summary>
    internal static CObject* SiteMonViewSelectorCreateObject()
    {
        const uint _Size = 180;
        var @this = (SiteMonViewSelector*)@new(_Size);
        var hasUnwound = false;
        try
        {
            if (@this != null)
            {
                var _Ptr = SiteMonViewSelectorConstruct(@this);
                hasUnwound = true;
                return (CObject*)_Ptr;
            }

            hasUnwound = true;
            return default;
        }
        finally
        {
            if (!hasUnwound)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), @this);
            }
        }
    }
    internal static CRuntimeClass* SiteMonViewSelectorGetBaseClass() =>
        ObjectGetThisClass();
    internal static void SiteMonViewSelectorClassInit() =>
        AfxClassInit(SiteMonViewSelectorGetThisClass());
    /// <summary>
    /// Reads an object checked against this class from the archive and stores it in *pOb. The
    /// archive is returned for chaining.
    /// </summary>
    internal static CArchive* ArchiveReadViewSelector(CArchive* ar, SiteMonViewSelector** pOb)
    {
        *pOb = (SiteMonViewSelector*)ArchiveReadObject(ar, SiteMonViewSelectorGetThisClass());
        return ar;
    }

    internal static AFX_MSGMAP* SiteMonViewSelectorGetMessageMap(SiteMonViewSelector* @this) =>
        SiteMonViewSelectorGetThisMessageMap();
    internal static void SiteMonViewSelectorPreSubclassWindow(SiteMonViewSelector* @this) =>
        WndPreSubclassWindow((CWnd*)@this);
    /// <summary>
    /// The index returned by the insert replaces iItem, because the control may place the string
    /// somewhere else. An 8-byte record is then allocated and attached to that item, holding the
    /// bold flag at offset 0 and the image index at offset 4.
    /// </summary>
    internal static int SiteMonViewSelectorInsertItem(SiteMonViewSelector* @this, int iItem, CString* strItem, int bBold, int imageIdx)
    {
        var _Text = SimpleStringGetString((ATL.CSimpleString*)strItem);

        iItem = SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 330u, (uint)iItem, (int)_Text);
        var itemData = (SiteMonViewSelector._tViewItemData*)@new(8u);
        SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 337u, (uint)iItem, (int)itemData);
        if (itemData == null)
        {
            return iItem;
        }
        SiteMonViewSelectorSetItemDataImage(@this, itemData, imageIdx);
        SiteMonViewSelectorSetItemDataBold(@this, itemData, bBold);
        return iItem;

    }

    /// <summary>
    /// Detaches and frees the item's record before deleting the string. The record can only be
    /// looked up by index while the item still exists.
    /// </summary>
    internal static void SiteMonViewSelectorDeleteItem(SiteMonViewSelector* @this, int iItem)
    {
        var itemData = (SiteMonViewSelector._tViewItemData*)SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 336u, (uint)iItem, 0);
        if (itemData != null)
        {
            SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 337u, (uint)iItem, 0);
            @delete(itemData);
        }
        SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 324u, (uint)iItem, 0);
    }

    /// <summary>
    /// An image index of -1 means no image, so item sizes are left alone. Any other index grows the
    /// stored item size using the dimensions at offsets 172 and 176.
    /// </summary>
    internal static void SiteMonViewSelectorSetItemDataImage(SiteMonViewSelector* @this, SiteMonViewSelector._tViewItemData* lpItemData, int imageIdx)
    {
        *(int*)((byte*)lpItemData + 4) = imageIdx;
        if (imageIdx != -1)
        {
            SiteMonViewSelectorUpdateItemSize(@this, *(int*)((byte*)@this + 172), *(int*)((byte*)@this + 176));
        }
    }

    internal static void SiteMonViewSelectorSetItemImage(SiteMonViewSelector* @this, int iItem, int imageIdx)
    {
        var itemData = (SiteMonViewSelector._tViewItemData*)SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 336u, (uint)iItem, 0);
        // A lookup failure comes back as -1 rather than null, so that is the value tested before
        // the record is touched and the control is repainted.
        if ((int)itemData != -1)
        {
            SiteMonViewSelectorSetItemDataImage(@this, itemData, imageIdx);
            InvalidateRect((HWND__*)*(int*)((byte*)@this + 32), null, 1);
        }
    }

    internal static void SiteMonViewSelectorSetItemDataBold(SiteMonViewSelector* @this, SiteMonViewSelector._tViewItemData* lpItemData, int bBold)
    {
        *(int*)lpItemData = bBold;
    }

    internal static void SiteMonViewSelectorSetItemBold(SiteMonViewSelector* @this, int iItem, int bBold)
    {
        var itemData = (SiteMonViewSelector._tViewItemData*)SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 336u, (uint)iItem, 0);
        if ((int)itemData != -1)
        {
            SiteMonViewSelectorSetItemDataBold(@this, itemData, bBold);
            InvalidateRect((HWND__*)*(int*)((byte*)@this + 32), null, 1);
        }
    }
    /// <summary>
    /// Reports the largest recorded width and height, each plus 2 pixels.
    /// </summary>
    internal static void SiteMonViewSelectorMeasureItem(SiteMonViewSelector* @this, tagMEASUREITEMSTRUCT* lpMeasureItem)
    {
        *(int*)((byte*)lpMeasureItem + 12) = *(int*)((byte*)@this + 116) + 2;
        *(int*)((byte*)lpMeasureItem + 16) = *(int*)((byte*)@this + 120) + 2;
    }
    /// <summary>
    /// The stored maximum width and height only ever grow, so a smaller image never shrinks items.
    /// Every item's height is then reset to the maximum height plus 6, and the count is re-read on
    /// each loop pass.
    /// </summary>
    internal static void SiteMonViewSelectorUpdateItemSize(SiteMonViewSelector* @this, int width, int height)
    {
        if (width > *(int*)((byte*)@this + 116))
        {
            *(int*)((byte*)@this + 116) = width;
        }
        if (height > *(int*)((byte*)@this + 120))
        {
            *(int*)((byte*)@this + 120) = height;
        }
        for (var i = 0; i < SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 326u, 0u, 0); i++)
        {
            SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 339u, (uint)i, (ushort)(*(int*)((byte*)@this + 120) + 6));
        }
    }
    /// <summary>
    /// The MRU block starts at the index stored at offset 152, holds the count at 156 and is capped
    /// by the size at 160. An exact match inside the block is removed first, so re-adding a name
    /// moves it to the front rather than duplicating it.
    /// </summary>
    internal static int SiteMonViewSelectorAddMRUItem(SiteMonViewSelector* @this, CString* strItem, int bBold, int imageIdx)
    {
        var _Text = SimpleStringGetString((ATL.CSimpleString*)strItem);
        var matchedIndex = SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 344u, (uint)*(int*)((byte*)@this + 152), (int)_Text);
        if (matchedIndex != -1)
        {
            var base_0 = *(int*)((byte*)@this + 152);
            if (matchedIndex >= base_0 && matchedIndex < base_0 + *(int*)((byte*)@this + 156))
            {
                SiteMonViewSelectorRemoveMRUItem(@this, matchedIndex - base_0);
            }
        }
        var max = *(int*)((byte*)@this + 160);
        var count = *(int*)((byte*)@this + 156);
        // A full block drops its last entry. For example, base 2, count 3 and max 3 remove item 4,
        // leaving count 2 before the insert at index 2 brings it back to 3.
        if (count >= max)
        {
            SiteMonViewSelectorRemoveMRUItem(@this, count - 1);
        }
        var iItem = SiteMonViewSelectorInsertItem(@this, *(int*)((byte*)@this + 152), strItem, bBold, imageIdx);
        ++*(int*)((byte*)@this + 156);
        // The count is clamped so it never exceeds the maximum, even when the removal above did
        // not happen.
        if (*(int*)((byte*)@this + 156) >= max)
        {
            *(int*)((byte*)@this + 156) = max;
        }
        vxs(@this, 1, *(int*)((byte*)@this + 156));
        return iItem;
    }
    /// <summary>
    /// iMostRecentNetwork is relative to the start of the MRU block, so 0 deletes the item at the
    /// base index. The count is decremented and then passed to vxs.
    /// </summary>
    internal static void SiteMonViewSelectorRemoveMRUItem(SiteMonViewSelector* @this, int iMostRecentNetwork)
    {
        SiteMonViewSelectorDeleteItem(@this, *(int*)((byte*)@this + 152) + iMostRecentNetwork);
        *(int*)((byte*)@this + 156) -= 1;
        var count = *(int*)((byte*)@this + 156);
        vxs(@this, 1, count);
    }
    /// <summary>
    /// Bit 0 of the archive mode field selects loading. When the bit is clear, the selector saves.
    /// </summary>
    internal static void SiteMonViewSelectorSerialize(SiteMonViewSelector* @this, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            SiteMonViewSelectorSave(@this, ar);
        }
        else
        {
            SiteMonViewSelectorLoad(@this, ar);
        }
    }
    /// <summary>
    /// Saves first, while the items still exist. It then frees every item's attached record,
    /// detaching each one before delete, and runs base destruction last.
    /// </summary>
    internal static void SiteMonViewSelectorOnDestroy(SiteMonViewSelector* @this)
    {
        SiteMonViewSelectorSave(@this);

        for (var i = 0; i < SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 326u, 0u, 0); i++)
        {
            var itemData = (SiteMonViewSelector._tViewItemData*)SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 336u, (uint)i, 0);
            if (itemData != null)
            {
                SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 337u, (uint)i, 0);
                @delete(itemData);
            }
        }

        WndOnDestroy((CWnd*)@this);
    }
    /// <summary>
    /// A message with id 256 and wParam 13 is not passed on. Instead id 4105 is posted as a command
    /// to the parent, and 1 is returned to mark it handled. Any other message goes to the base
    /// implementation.
    /// </summary>
    internal static int SiteMonViewSelectorPreTranslateMessage(SiteMonViewSelector* @this, tagMSG* pMsg)
    {
        if (*(int*)((byte*)pMsg + 4) == 256 && *(int*)((byte*)pMsg + 8) == 13)
        {
            var _Result = WndFromHandle(GetParent((HWND__*)*(int*)((byte*)@this + 32)));
            if (_Result != null)
            {
                PostMessageW((HWND__*)*(int*)((byte*)_Result + 32), WM_COMMAND, 4105u, 0);
            }
            return 1;
        }
        return WndPreTranslateMessage((CWnd*)@this, pMsg);
    }

    internal static AFX_MSGMAP* SiteMonStatusBarGetMessageMap(SiteMonStatusBar* @this) =>
        SiteMonStatusBarGetThisMessageMap();
    internal static void SiteMonStatusBarSetMessage(SiteMonStatusBar* @this, CString* strMessage) =>
        WndSetWindowText((CWnd*)@this, SimpleStringGetString((ATL.CSimpleString*)strMessage));
    internal static AFX_MSGMAP* SiteMonCtxMenuBaseGetMessageMap(SiteMonCtxMenuBase* @this) =>
        SiteMonCtxMenuBaseGetThisMessageMap();
    internal static void vyl(SiteMonCtxMenuBase* @this)
    { }

    internal static void vym(SiteMonCtxMenuBase* @this)
    { }
    /// <summary>
    /// Clears the field at offset 120 and reports 0 as the message result.
    /// </summary>
    internal static int vyo(SiteMonCtxMenuBase* @this, uint wParam, int lParam)
    {
        *(int*)((byte*)@this + 120) = 0;
        return 0;
    }

    internal static void vyp(SiteMonCtxMenuBase* @this) =>
        vsx(*(int*)((byte*)@this + 228));
    /// <summary>
    /// Menu 4180 or 4182 is chosen only when the flag at offset 116 and bManagePNList are both set,
    /// and the choice depends on the int at offset 52 of the selected network. Otherwise menu 4186
    /// is used.
    /// </summary>
    internal static int SiteMonCtxMenuBaseShowMenu(SiteMonCtxMenuBase* @this, SiteNet* selectedSiteNet, int bManagePNList)
    {
        uint MenuResourceID;
        if (*(int*)((byte*)@this + 116) != 0 && bManagePNList != 0)
        {
            MenuResourceID = *(int*)((byte*)selectedSiteNet + 52) == 0 ? 4180u : 4182u;
        }
        else
        {
            MenuResourceID = 4186u;
        }

        // The selected network is copied into the member at offset 124 before the command is sent,
        // so the handler of that command can read it.
        SiteNetAssign((SiteNet*)((byte*)@this + 124), selectedSiteNet);
        SendMessageW((HWND__*)*(int*)((byte*)@this + 32), WM_COMMAND, MenuResourceID, 0);
        return 1;
    }
    /// <summary>
    /// Returns 0 when default creation succeeds and -1 otherwise, the same as the page's OnCreate.
    /// </summary>
    internal static int SiteMonCtxMenuBaseOnCreate(SiteMonCtxMenuBase* @this, tagCREATESTRUCTW* lpCreateStruct)
    {
        var _Result = -1;
        if (WndDefault((CWnd*)@this) != -1)
        {
            _Result = ~_Result;
        }
        return _Result;
    }

    internal static void SiteMonCtxMenuBaseOnDestroy(SiteMonCtxMenuBase* @this) =>
        WndOnDestroy((CWnd*)@this);
    internal static int IntArrayGetSize(ayq* @this) =>
        *(int*)((byte*)@this + 8);
    internal static void IntArrayRemoveAll(ayq* @this) =>
        IntArraySetSize(@this, 0, -1);
    /// <summary>
    /// Appends at the current size through SetAtGrow and returns that old size as the new element's
    /// index. For example, a 3-element array returns 2.
    /// </summary>
    internal static int IntArrayAdd(ayq* @this, int* newElement)
    {
        var iResult = *(int*)((byte*)@this + 8);
        IntArraySetAtGrow(@this, iResult, newElement);

        return iResult;

    }
    /// <summary>
    /// nUpperCount values below nIndex or nCount catch int overflow in the sum. For example, size
    /// 10, nIndex 3 and nCount 2 give upper 5. Five elements (20 bytes) then move from index 5 to
    /// index 3, and the size becomes 8.
    /// </summary>
    internal static void IntArrayRemoveAt(ayq* @this, int nIndex, int nCount)
    {
        var nUpperCount = nIndex + nCount;

        if (nIndex < 0 || nCount < 0 || (nUpperCount > *(int*)((byte*)@this + 8) || nUpperCount < nIndex || nUpperCount < nCount))
        {
            AfxThrowInvalidArgException();
        }
        else
        {
            var nMoveCount = *(int*)((byte*)@this + 8) - nUpperCount;
            if (nMoveCount != 0)
            {
                var count = (uint)(nMoveCount * 4);
                var src = *(int*)((byte*)@this + 4);
                CheckedMemmove((void*)(nIndex * 4 + src), count, (void*)(nUpperCount * 4 + src), count);
            }
            *(int*)((byte*)@this + 8) -= nCount;
        }
    }
    /// <summary>
    /// When writing, only the count is stored first. When reading, the array is resized to the
    /// stored count. The element data is serialized after this branch in both directions.
    /// </summary>
    internal static void IntArraySerialize(ayq* @this, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)*(int*)((byte*)@this + 8));
        }
        else
        {
            var countRead = ArchiveReadCount(ar);
            IntArraySetSize(@this, (int)countRead, -1);
        }
        SerializeIntElements(ar, (int*)*(int*)((byte*)@this + 4), *(int*)((byte*)@this + 8));
    }

    /// <summary>
    /// The length is written in characters and the body in bytes, two per character. For example, a
    /// 5-character string writes 10 bytes.
    /// </summary>
    internal static CArchive* ArchiveWriteString(CArchive* ar, CString* str)
    {
        var _Length = StringGetLength((ATL.CSimpleString*)str);
        AfxWriteStringLength(ar, (uint)_Length, 1);
        ArchiveWrite(ar, SimpleStringGetString((ATL.CSimpleString*)str), (uint)(_Length * 2));
        return ar;
    }

    /// <summary>
    /// Uses the same 64-bit overflow test as AtlMultiply, but throws the error HRESULT instead of
    /// returning it.
    /// </summary>
    internal static uint AtlMultiplyThrow(uint tLeft, uint tRight)
    {
        var _Left = (ulong)tLeft;
        var _Right = (ulong)tRight;
        var _Result = _Left * _Right;
        uint _Ret_val = default;

        // if overflow then report an error
        if ((_Result & 0xFFFFFFFF00000000) == 0)
        {
            _Ret_val = (uint)_Result;
        }
        else
        {
            AtlThrow(HRESULT_FROM_WIN32(534));
        }

        return _Ret_val;
    }

    /// <summary>
    /// Keeps the buffer pointer at offset 0 and an inline area starting at offset 4. Requests of
    /// 128 bytes or fewer use the inline area, and larger ones go to the heap.
    /// </summary>
    internal static ATL.CTempBufferA* AnsiBufferConstruct(ATL.CTempBufferA* @this, uint nElements)
    {
        *(int*)@this = 0;
        uint _SizeOfElements = default;
        var _SizeInBytes = (ulong)nElements;
        if ((_SizeInBytes & 0xFFFFFFFF00000000) == 0)
        {
            _SizeOfElements = (uint)_SizeInBytes;
        }
        else
        {
            AtlThrow(HRESULT_FROM_WIN32(534));
        }
        if (_SizeOfElements > 128)
        {
            AllocateAnsiBufferHeap(@this, _SizeOfElements);
        }
        else
        {
            *(int*)@this = (int)((byte*)@this + 4);
        }
        return @this;
    }
    /// <summary>
    /// Frees only when the pointer differs from the inline area, which happens only after a heap
    /// allocation.
    /// </summary>
    internal static void AnsiBufferDestroy(ATL.CTempBufferA* @this)
    {
        if (*(int*)@this != (int)((byte*)@this + 4))
        {
            FreeAnsiBufferHeap(@this);
        }
    }
    internal static sbyte* AnsiBufferGetPointer(ATL.CTempBufferA* @this)
    {
        return (sbyte*)*(int*)@this;
    }
    /// <summary>
    /// Sizes in bytes at 2 per character. For example, 64 characters (128 bytes) stay inline, while
    /// 65 characters (130 bytes) use the heap.
    /// </summary>
    internal static ATL.CTempBufferW* CharBufferConstruct(ATL.CTempBufferW* @this, uint nElements)
    {
        *(int*)@this = 0;
        uint _SizeOfElements = default;
        var _SizeInBytes = (ulong)nElements * sizeof(char);
        if ((_SizeInBytes & 0xFFFFFFFF00000000) == 0)
        {
            _SizeOfElements = (uint)_SizeInBytes;
        }
        else
        {
            AtlThrow(HRESULT_FROM_WIN32(534));
        }
        if (_SizeOfElements > 128)
        {
            AllocateCharBufferHeap(@this, _SizeOfElements);
        }
        else
        {
            *(int*)@this = (int)((byte*)@this + 4);
        }
        return @this;
    }
    internal static void CharBufferDestroy(ATL.CTempBufferW* @this)
    {
        if (*(int*)@this != (int)((byte*)@this + 4))
        {
            FreeCharBufferHeap(@this);
        }
    }
    internal static char* CharBufferGetPointer(ATL.CTempBufferW* @this)
    {
        return (char*)*(int*)@this;
    }

    /// <summary>
    /// Uses the same inline-or-heap choice as the constructor, but returns the resulting buffer
    /// pointer directly.
    /// </summary>
    internal static sbyte* AllocateAnsiBuffer(ATL.CTempBufferA* @this, uint nElements)
    {
        uint _SizeOfElements = default;
        var _SizeInBytes = (ulong)nElements;
        if ((_SizeInBytes & 0xFFFFFFFF00000000) == 0)
        {
            _SizeOfElements = (uint)_SizeInBytes;
        }
        else
        {
            AtlThrow(HRESULT_FROM_WIN32(534));
        }
        if (_SizeOfElements > 128)
        {
            AllocateAnsiBufferHeap(@this, _SizeOfElements);
        }
        else
        {
            *(int*)@this = (int)((byte*)@this + 4);
        }
        return (sbyte*)*(int*)@this;

    }
    internal static void FreeAnsiBufferHeap(ATL.CTempBufferA* @this)
    {
        free((void*)*(int*)@this);
    }

}
