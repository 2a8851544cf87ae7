internal partial class Module1
{
    /// <summary>
    /// Reads the 32-bit value at offset 200 of the page and returns it reinterpreted as unsigned,
    /// so a stored -1 comes back as 0xFFFFFFFF.
    /// </summary>
    internal static unsafe uint teq(WlPropPage* a)
    {
        return (uint)(*(int*)((nint)a + 200));
    }

    /// <summary>
    /// Stores bEnabled unchanged in the page's enabled word. UserSheetIsTabEnabled reads this word
    /// back through WlPropPageIsEnabled to answer for the tab of that page.
    /// </summary>
    internal static unsafe void WlPropPageSetEnabled(WlPropPage* a, int bEnabled)
    {
        *(int*)((nint)a + 204) = bEnabled;
    }

    /// <summary>
    /// UserApplet's base is WlApplet, whose runtime class WlAppletGetThisClass builds lazily.
    /// </summary>
    internal static unsafe CRuntimeClass* UserAppletGetBaseClass()
    {
        return WlAppletGetThisClass();
    }

    /// <summary>
    /// Fills the three 32-bit fields of the brand info with 4, 5 and -1, and returns 2.
    /// WlAppletGetBrandInfo sets all three fields to -1 and returns 0, so a caller can tell the two
    /// results apart by the return value alone.
    /// </summary>
    internal static unsafe int UserAppletGetBrandInfo(UserApplet* a, tagBRAND_CPLINFO* brandInfo)
    {
        *(int*)brandInfo = 4;
        *(int*)((nint)brandInfo + 4) = 5;
        *(int*)((nint)brandInfo + 8) = -1;
        return 2;
    }

    /// <summary>
    /// Serves as the factory registered in UserSheet's runtime class. It allocates 392 bytes, the
    /// same size given to AfxNewRuntimeClass in UserSheetGetThisClass, and runs the constructor in
    /// place, so the two sizes must change together.
    /// </summary>
    internal static unsafe CObject* UserSheetCreateObject()
    {
        UserSheet* ptr = (UserSheet*)@new(392u);
        bool flag = false;
        UserSheet* result;
        // The flag turns true only after the constructor returns. If the constructor throws, the
        // finally block sees false and frees the raw allocation through the unwind helper with
        // delete, and the exception still propagates.
        try
        {
            // A null allocation yields a null result instead of a constructor call on null.
            if (ptr != null)
            {
                result = UserSheetConstruct(ptr);
            }
            else
            {
                result = null;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), ptr);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* UserSheetGetBaseClass()
    {
        return WlPropSheetGetThisClass();
    }

    /// <summary>
    /// The sheet pointer is ignored because the map belongs to the class, not to each object.
    /// </summary>
    internal static unsafe AFX_MSGMAP* UserSheetGetMessageMap(UserSheet* a)
    {
        return UserSheetGetThisMessageMap();
    }

    /// <summary>
    /// Creates the pages in a fixed order: status, statistics, site monitor, diagnostics,
    /// information, and then connection management when allowed. Each pointer goes into its slot
    /// before the page is added. The add order is the tab order that UserSheetIsTabEnabled maps
    /// back to slots, so slot 272 is tab 1. The optional page comes last, so tabs 0 to 4 keep their
    /// indexes.
    /// </summary>
    internal static unsafe void UserSheetAddPages(UserSheet* a)
    {
        CStatusPage* ptr2;
        // Each page uses the same pattern as UserSheetCreateObject: a raw allocation of the page's
        // size, construction in place, and release of the allocation through the unwind helper if
        // the constructor throws before the flag is set.
        CStatusPage* ptr = (CStatusPage*)@new(1976u);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                ptr2 = StatusPageConstruct(ptr);
            }
            else
            {
                ptr2 = null;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), ptr);
            }
        }

        *(int*)((nint)a + 252) = (int)ptr2;
        PropertySheetAddPage((CPropertySheet*)a, (CPropertyPage*)ptr2);
        StatisticsPage* ptr4;
        StatisticsPage* ptr3 = (StatisticsPage*)@new(800u);
        bool flag2 = false;
        try
        {
            if (ptr3 != null)
            {
                ptr4 = StatisticsPageConstructPage(ptr3);
            }
            else
            {
                ptr4 = null;
            }

            flag2 = true;
        }
        finally
        {
            if (!flag2)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), ptr3);
            }
        }

        *(int*)((nint)a + 272) = (int)ptr4;
        PropertySheetAddPage((CPropertySheet*)a, (CPropertyPage*)ptr4);
        SiteMonPage* ptr6;
        SiteMonPage* ptr5 = (SiteMonPage*)@new(2192u);
        bool flag3 = false;
        try
        {
            if (ptr5 != null)
            {
                ptr6 = SiteMonPageConstruct(ptr5);
            }
            else
            {
                ptr6 = null;
            }

            flag3 = true;
        }
        finally
        {
            if (!flag3)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), ptr5);
            }
        }

        *(int*)((nint)a + 256) = (int)ptr6;
        PropertySheetAddPage((CPropertySheet*)a, (CPropertyPage*)ptr6);
        CDiagsPage* ptr8;
        CDiagsPage* ptr7 = (CDiagsPage*)@new(568u);
        bool flag4 = false;
        try
        {
            if (ptr7 != null)
            {
                ptr8 = DiagsPageConstruct(ptr7);
            }
            else
            {
                ptr8 = null;
            }

            flag4 = true;
        }
        finally
        {
            if (!flag4)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), ptr7);
            }
        }

        *(int*)((nint)a + 260) = (int)ptr8;
        PropertySheetAddPage((CPropertySheet*)a, (CPropertyPage*)ptr8);
        CInfoPage* ptr10;
        CInfoPage* ptr9 = (CInfoPage*)@new(364u);
        bool flag5 = false;
        try
        {
            if (ptr9 != null)
            {
                ptr10 = InfoPageConstruct(ptr9);
            }
            else
            {
                ptr10 = null;
            }

            flag5 = true;
        }
        finally
        {
            if (!flag5)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), ptr9);
            }
        }

        *(int*)((nint)a + 264) = (int)ptr10;
        PropertySheetAddPage((CPropertySheet*)a, (CPropertyPage*)ptr10);
        // Reads the application object from offset 4 of the module state and ANDs its words at 228
        // and 224. For example, 0x2 and 0x6 give 0x2, so the connection management page is added,
        // while 0x1 and 0x2 give 0, so it is skipped. When it is skipped, slot 268 is set to 0,
        // and UserSheetOnShowConnMgmtPage and UserSheetIsTabEnabled then see no page.
        CWinApp* ptr11 = (CWinApp*)(*(int*)((nint)AfxGetModuleState() + 4));
        if ((*(int*)((nint)ptr11 + 228) & *(int*)((nint)ptr11 + 224)) != 0)
        {
            ConnMgmtPage* ptr13;
            ConnMgmtPage* ptr12 = (ConnMgmtPage*)@new(616u);
            bool flag6 = false;
            try
            {
                if (ptr12 != null)
                {
                    // Only this page receives the sheet itself, cast to CWnd, as a constructor
                    // argument.
                    ptr13 = ConnMgmtPageConstruct(ptr12, (CWnd*)a);
                }
                else
                {
                    ptr13 = null;
                }

                flag6 = true;
            }
            finally
            {
                if (!flag6)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), ptr12);
                }
            }

            *(int*)((nint)a + 268) = (int)ptr13;
            PropertySheetAddPage((CPropertySheet*)a, (CPropertyPage*)ptr13);
        }
        else
        {
            *(int*)((nint)a + 268) = 0;
        }

        *(int*)((nint)a + 208) = 0;
        // The sheet's word at offset 208 is zeroed only after every page has been added, right
        // before the sheet is passed to snd.
        snd((WlPropSheet*)a);
    }

    /// <summary>
    /// Returns 0 when the sheet has no applet at offset 212 or no session can be obtained, and
    /// otherwise returns svl's result for that session. WlAppletGetSession creates the session on
    /// first use, so this call can allocate one.
    /// </summary>
    internal static unsafe int tfo(UserSheet* a)
    {
        int result = 0;
        WlApplet* ptr = (WlApplet*)(*(int*)((nint)a + 212));
        if (ptr != null)
        {
            Session* ptr2 = WlAppletGetSession(ptr);
            if (ptr2 != null)
            {
                result = svl(ptr2);
            }
        }

        return result;
    }

    /// <summary>
    /// Uses the same lookup as tfo and can likewise create the session. When the applet or its
    /// session is missing, bIncrement is dropped without any error.
    /// </summary>
    internal static unsafe void tfp(UserSheet* a, int bIncrement)
    {
        WlApplet* ptr = (WlApplet*)(*(int*)((nint)a + 212));
        if (ptr != null)
        {
            Session* ptr2 = WlAppletGetSession(ptr);
            if (ptr2 != null)
            {
                svm(ptr2, bIncrement);
            }
        }
    }

    /// <summary>
    /// Switches only when the sheet already has an active page and the connection management slot
    /// is nonzero. The stored page pointer is passed to PropertySheetSetActivePage as an unsigned
    /// number. The handler returns 1 whether or not the page changed.
    /// </summary>
    internal static unsafe int UserSheetOnShowConnMgmtPage(UserSheet* a, uint wParam, int lParam)
    {
        if (PropertySheetGetActivePage((CPropertySheet*)a) != null)
        {
            uint num = (uint)(*(int*)((nint)a + 268));
            if (num != 0)
            {
                PropertySheetSetActivePage((CPropertySheet*)a, num);
            }
        }

        return 1;
    }

    /// <summary>
    /// The tab bar at offset 276 sees the message first. A nonzero result from
    /// TabWithDisableTranslateKeys ends handling with 1. Only a result of 0 lets the property
    /// sheet's own PreTranslateMessage run and give the answer.
    /// </summary>
    internal static unsafe int UserSheetPreTranslateMessage(UserSheet* a, tagMSG* pMsg)
    {
        return TabWithDisableTranslateKeys((CTabCtrlWithDisable*)((nint)a + 276), pMsg) switch
        {
            0 => PropertySheetPreTranslateMessage((CPropertySheet*)a, pMsg),
            _ => 1,
        };
    }

    /// <summary>
    /// Reports the message as handled and does nothing else.
    /// </summary>
    internal static unsafe int tgb(UserSheet* a, uint wParam, int lParam)
    {
        return 1;
    }

    /// <summary>
    /// Takes lParam as a heap block that this handler frees, so the sender must not use or free the
    /// block after sending it. A zero lParam is skipped, and both cases return 1.
    /// </summary>
    internal static unsafe int tgf(UserSheet* a, uint wParam, int lParam)
    {
        if (lParam != 0)
        {
            delete(lParam);
        }

        return 1;
    }

    /// <summary>
    /// The menu bar is embedded in the sheet at offset 216. The adapter list is passed through
    /// unchanged and the menu bar's result is returned.
    /// </summary>
    internal static unsafe int UserSheetFillAdapterMenu(UserSheet* a, CStringList* pAdapterList)
    {
        return WlMenuBarFillAdapterMenu((WlMenuBar*)((nint)a + 216), pAdapterList);
    }

    /// <summary>
    /// Registers ths to run at process exit through _atexit_m. tkj, tnb, tol, tqn and tvs do the
    /// same for their own handlers.
    /// </summary>
    internal static unsafe void thr()
    {
        _atexit_m((delegate*<void>)(&ths));
    }

    /// <summary>
    /// Sets up the CWlanBase layout: offset 8 holds the adapter pointer given here, and offset 4
    /// starts at 0; tio and tip later read that word. Each Wlan* constructor below runs this first.
    /// </summary>
    internal static unsafe CWlanBase* WlanBaseConstruct(CWlanBase* a, DiagsProcDataBase* pAdapter)
    {
        *(int*)((nint)a + 8) = (int)pAdapter;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Nothing is released, and the adapter pointer at offset 8 is not freed here.
    /// </summary>
    internal static unsafe void WlanBaseDestroy(CWlanBase* a)
    {
    }

    /// <summary>
    /// Releases the string array embedded at offset 12, which destroys each CString it holds.
    /// </summary>
    internal static unsafe void WlanGetProfileListDestroy(CWlanGetProfileList* a)
    {
        StringArrayDestroy((StringArray*)((nint)a + 12));
    }

    /// <summary>
    /// Offset 20 is the size word of the string array at offset 12 (array base 12 plus the size
    /// field at 8), so the result is the number of strings the list holds.
    /// </summary>
    internal static unsafe int WlanGetProfileListGetCount(CWlanGetProfileList* a)
    {
        return *(int*)((nint)a + 20);
    }

    internal static unsafe int tib(CWlanGetProfileList* a)
    {
        return *(int*)((nint)a + 36);
    }

    internal static unsafe CWlanCurrentConnection* WlanCurrentConnectionConstruct(CWlanCurrentConnection* a, DiagsProcDataBase* pAdapter)
    {
        WlanBaseConstruct((CWlanBase*)a, pAdapter);
        return a;
    }

    internal static unsafe void WlanCurrentConnectionDestroy(CWlanCurrentConnection* a)
    {
    }

    /// <summary>
    /// The CString at offset 12 is constructed after the base and destroyed in
    /// WlanGetProfileDestroy, so the two calls must stay paired.
    /// </summary>
    internal static unsafe CWlanGetProfile* WlanGetProfileConstruct(CWlanGetProfile* a, DiagsProcDataBase* pAdapter)
    {
        WlanBaseConstruct((CWlanBase*)a, pAdapter);
        StringConstruct((CString*)((nint)a + 12));
        return a;
    }

    internal static unsafe void WlanGetProfileDestroy(CWlanGetProfile* a)
    {
        StringDestroy((CString*)((nint)a + 12));
    }

    internal static unsafe CWlanIHVControl* WlanIHVControlConstruct(CWlanIHVControl* a, DiagsProcDataBase* pAdapter)
    {
        WlanBaseConstruct((CWlanBase*)a, pAdapter);
        return a;
    }

    internal static unsafe void WlanIHVControlDestroy(CWlanIHVControl* a)
    {
    }

    internal static unsafe CWlanRegisterNotification* WlanRegisterNotificationConstruct(CWlanRegisterNotification* a, DiagsProcDataBase* pAdapter)
    {
        WlanBaseConstruct((CWlanBase*)a, pAdapter);
        return a;
    }

    internal static unsafe void WlanRegisterNotificationDestroy(CWlanRegisterNotification* a)
    {
    }

    /// <summary>
    /// tio and tip both read the word at offset 4, which WlanBaseConstruct sets to 0.
    /// </summary>
    internal static unsafe uint tio(CWlanRegisterNotification* a)
    {
        return (uint)(*(int*)((nint)a + 4));
    }

    internal static unsafe uint tip(CWlanRegisterNotification* a)
    {
        return (uint)(*(int*)((nint)a + 4));
    }

    /// <summary>
    /// StringArray layout used throughout: offset 4 holds the element buffer, offset 8 holds the
    /// element count, and each element is 4 bytes wide.
    /// </summary>
    internal static unsafe int StringArrayGetSize(StringArray* a)
    {
        return *(int*)((nint)a + 8);
    }

    /// <summary>
    /// Shrinks the array to zero through SetSize, which runs ArrayDestroyString on every element.
    /// </summary>
    internal static unsafe void StringArrayRemoveAll(StringArray* a)
    {
        StringArraySetSize(a, 0, -1);
    }

    /// <summary>
    /// Returns the index where the element landed, which equals the old size. With 3 elements the
    /// new one goes to index 3, the size becomes 4, and 3 is returned.
    /// </summary>
    internal static unsafe int StringArrayAdd(StringArray* a, CString* newElement)
    {
        int num = *(int*)((nint)a + 8);
        StringArraySetAtGrow(a, num, newElement);
        return num;
    }

    /// <summary>
    /// Valid indexes run from 0 to size-1. Any other index, including every index on an empty
    /// array, raises an invalid-argument exception. The slot address is the buffer plus 4 bytes per
    /// index, so index 2 is buffer+8.
    /// </summary>
    internal static unsafe CString* StringArrayGetAt(StringArray* a, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
        {
            return (CString*)(nIndex * 4 + *(int*)((nint)a + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Bit 0 of the archive's flag word at offset 24 is set when loading (see ArchiveIsStoring). On
    /// store the count is written first. On load the count is read and the array is resized before
    /// SerializeStringElements fills it, so the buffer and size passed below are the values after
    /// resizing.
    /// </summary>
    internal static unsafe void StringArraySerialize(StringArray* a, CArchive* b)
    {
        if (((*(int*)((nint)b + 24)) & 1) == 0)
        {
            ArchiveWriteCount(b, (uint)(*(int*)((nint)a + 8)));
        }
        else
        {
            uint num = ArchiveReadCount(b);
            StringArraySetSize(a, (int)num, -1);
        }

        SerializeStringElements(b, *(int*)((nint)a + 4), *(int*)((nint)a + 8));
    }

    /// <summary>
    /// Uses the same bounds check and address arithmetic as StringArrayGetAt.
    /// </summary>
    internal static unsafe CString* StringArrayElementAt(StringArray* a, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
        {
            return (CString*)(nIndex * 4 + *(int*)((nint)a + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// A negative index throws. An index at or past the size grows the array to index+1, with
    /// default-constructed strings filling the gap: size 2 and index 5 give size 6 with slots 2 to
    /// 4 new. StringAssign then copies the string into the slot.
    /// </summary>
    internal static unsafe void StringArraySetAtGrow(StringArray* a, int nIndex, CString* newElement)
    {
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }

        if (nIndex >= *(int*)((nint)a + 8))
        {
            StringArraySetSize(a, nIndex + 1, -1);
        }

        StringAssign(nIndex * 4 + *(int*)((nint)a + 4), newElement);
    }

    /// <summary>
    /// Returns 1 when bit 0 of the flag word is clear and 0 when it is set. The serializers below
    /// test the same bit directly.
    /// </summary>
    internal static unsafe int ArchiveIsStoring(CArchive* a)
    {
        return ((~(*(int*)((nint)a + 24))) & 1);
    }

    /// <summary>
    /// Any shortfall, including a read of 0 bytes, raises an archive exception instead of leaving
    /// partial data unreported.
    /// </summary>
    internal static unsafe void ArchiveReadExact(CArchive* a, void* lpBuf, uint nCount)
    {
        if (ArchiveRead(a, lpBuf, nCount) != nCount)
        {
            AfxThrowArchiveException(3, 0);
        }
    }

    internal static unsafe void tkj()
    {
        _atexit_m((delegate*<void>)(&tkk));
    }

    /// <summary>
    /// FindWindowW's handle, which is null when no window matches, is wrapped by WndFromHandle.
    /// </summary>
    internal static unsafe CWnd* WndFindWindow(char* lpszClassName, char* lpszWindowName)
    {
        return WndFromHandle(FindWindowW(lpszClassName, lpszWindowName));
    }

    internal static unsafe void ten(WlApplet* a, int bFlag)
    {
        *(int*)((nint)a + 60) = bFlag;
    }

    internal static unsafe void teo(WlApplet* a, int bFlag)
    {
        *(int*)((nint)a + 64) = bFlag;
    }

    /// <summary>
    /// Stores the applet pointer at offset 160, the slot that WlDialogConstruct starts at 0.
    /// </summary>
    internal static unsafe void WlDialogSetApplet(WlDialog* a, WlApplet* pApplet)
    {
        *(int*)((nint)a + 160) = (int)pApplet;
    }

    internal static unsafe CRuntimeClass* tkp()
    {
        return DialogGetThisClass();
    }

    internal static unsafe int tky(WlApplet* a)
    {
        return 1;
    }

    internal static unsafe int WlAppletGetBrandInfo(WlApplet* a, tagBRAND_CPLINFO* brandInfo)
    {
        *(int*)brandInfo = -1;
        *(int*)((nint)brandInfo + 4) = -1;
        *(int*)((nint)brandInfo + 8) = -1;
        return 0;
    }

    /// <summary>
    /// RuntimeClassArray has the StringArray layout: buffer at offset 4, count at offset 8, and
    /// 4-byte elements that hold class pointers.
    /// </summary>
    internal static unsafe int RuntimeClassArrayGetSize(RuntimeClassArray* a)
    {
        return *(int*)((nint)a + 8);
    }

    /// <summary>
    /// Returns the address of the slot, not the class pointer in it. Invalid indexes throw as in
    /// StringArrayGetAt.
    /// </summary>
    internal static unsafe CRuntimeClass** RuntimeClassArrayGetAt(RuntimeClassArray* a, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
        {
            return (CRuntimeClass**)(nIndex * 4 + *(int*)((nint)a + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe int RuntimeClassArrayAdd(RuntimeClassArray* a, CRuntimeClass* newElement)
    {
        int num = *(int*)((nint)a + 8);
        RuntimeClassArraySetAtGrow(a, num, newElement);
        return num;
    }

    /// <summary>
    /// Follows the same store-and-load order as StringArraySerialize, with the raw pointer values
    /// as the element data.
    /// </summary>
    internal static unsafe void RuntimeClassArraySerialize(RuntimeClassArray* a, CArchive* b)
    {
        if (((*(int*)((nint)b + 24)) & 1) == 0)
        {
            ArchiveWriteCount(b, (uint)(*(int*)((nint)a + 8)));
        }
        else
        {
            uint num = ArchiveReadCount(b);
            RuntimeClassArraySetSize(a, (int)num, -1);
        }

        SerializeRuntimeClassElements(b, (CRuntimeClass**)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
    }

    /// <summary>
    /// Null elements with a nonzero count throw. A count of 0 with null elements is accepted and
    /// moves no data.
    /// </summary>
    internal static unsafe void SerializeRuntimeClassElements(CArchive* ar, CRuntimeClass** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        if (((*(int*)((nint)ar + 24)) & 1) == 0)
        {
            uint num = (uint)nCount;
            CRuntimeClass** ptr = pElements;
            while (num > 0)
            {
                // Each block is capped at 536870911 elements, so its byte count is at most
                // 2147483644. That fits both the unsigned size argument and the int cast used to
                // advance the pointer. A count of 3 is written as one block of 12 bytes.
                uint num2 = ((num >= 536870911) ? 536870911u : num);
                ArchiveWrite(ar, ptr, num2 * 4u);
                num -= num2;
                ptr = (CRuntimeClass**)((int)(num2 * 4) + (nint)ptr);
            }
        }
        else
        {
            uint num3 = (uint)nCount;
            CRuntimeClass** ptr2 = pElements;
            while (num3 > 0)
            {
                uint num4 = ((num3 >= 536870911) ? 536870911u : num3);
                uint num5 = num4 * 4u;
                // A short read on any block raises an archive exception, and blocks already read
                // stay in the buffer.
                if (ArchiveRead(ar, ptr2, num5) != num5)
                {
                    AfxThrowArchiveException(3, 0);
                    return;
                }

                num3 -= num4;
                ptr2 = (CRuntimeClass**)((int)(num4 * 4) + (nint)ptr2);
            }
        }
    }

    internal static unsafe void tnb()
    {
        _atexit_m((delegate*<void>)(&tnc));
    }

    internal static unsafe void tol()
    {
        _atexit_m((delegate*<void>)(&tom));
    }

    /// <summary>
    /// Reads the flag that WlDialogCreate sets to 1 before it creates the window, so the flag stays
    /// 1 even when DialogCreate fails.
    /// </summary>
    internal static unsafe int WlDialogIsCreated(WlDialog* a)
    {
        return *(int*)((nint)a + 148);
    }

    /// <summary>
    /// Serves as the factory for WlDialog's runtime class. It allocates 164 bytes, the size
    /// registered in WlDialogGetThisClass, and constructs the dialog with template 0 and no parent.
    /// A throwing constructor frees the allocation as in UserSheetCreateObject.
    /// </summary>
    internal static unsafe CObject* WlDialogCreateObject()
    {
        WlDialog* ptr = (WlDialog*)@new(164u);
        bool flag = false;
        WlDialog* result;
        try
        {
            if (ptr != null)
            {
                result = WlDialogConstruct(ptr, 0u, 0);
            }
            else
            {
                result = null;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), ptr);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* WlDialogGetBaseClass()
    {
        return DialogGetThisClass();
    }

    internal static unsafe void toy(WlDialog* a)
    {
    }

    internal static unsafe AFX_MSGMAP* WlDialogGetMessageMap(WlDialog* a)
    {
        return WlDialogGetThisMessageMap();
    }

    /// <summary>
    /// Creates the window from the template and parent saved by WlDialogConstruct at offsets 156
    /// and 152. The template id is cut to its low 16 bits, so 0x10065 becomes 0x65.
    /// </summary>
    internal static unsafe int WlDialogCreate(WlDialog* a, uint nIDTemplate, CWnd* pParentWnd)
    {
        *(int*)((nint)a + 148) = 1;
        CWnd* ptr = (CWnd*)(*(int*)((nint)a + 152));
        uint num = (uint)(*(int*)((nint)a + 156));
        return DialogCreate((CDialog*)a, (ushort)num, ptr);
    }

    /// <summary>
    /// memmove_s results 0 and 80 both count as success. Result 12 raises a memory exception, and
    /// every other code raises an invalid-argument exception.
    /// </summary>
    internal static unsafe void CheckedMemmove(void* _S1, uint _S1max, void* _S2, uint _N)
    {
        switch (memmove_s(_S1, _S1max, _S2, _N))
        {
            case 0:
            case 80:
            {
                break;
            }
            case 12:
            {
                AfxThrowMemoryException();
                break;
            }
            default:
            {
                AfxThrowInvalidArgException();
                break;
            }
        }
    }

    /// <summary>
    /// Stores left, top, right and bottom in that order, 4 bytes apart.
    /// </summary>
    internal static unsafe CRect* RectConstruct(CRect* a, int l, int t, int r, int b)
    {
        *(int*)a = l;
        *(int*)((nint)a + 4) = t;
        *(int*)((nint)a + 8) = r;
        *(int*)((nint)a + 12) = b;
        return a;
    }

    internal static unsafe void tqn()
    {
        _atexit_m((delegate*<void>)(&tqo));
    }

    /// <summary>
    /// A null object gives a null handle; otherwise the handle word at offset 4 is returned. The
    /// Dc* wrappers below read the same offset as their HDC, and they null-check only their source
    /// DC, bitmap or brush arguments, not the DC itself.
    /// </summary>
    internal static unsafe void* GdiObjectGetSafeHandle(CGdiObject* a)
    {
        if (a == null)
        {
            return null;
        }

        return (void*)(*(int*)((nint)a + 4));
    }

    internal static unsafe int PenCreatePen(CPen* a, int nPenStyle, int nWidth, uint crColor)
    {
        return GdiObjectAttach((CGdiObject*)a, CreatePen(nPenStyle, nWidth, crColor));
    }

    internal static unsafe int BitmapCreateCompatibleBitmap(CBitmap* a, CDC* pDC, int nWidth, int nHeight)
    {
        return GdiObjectAttach((CGdiObject*)a, CreateCompatibleBitmap(*(int*)((nint)pDC + 4), nWidth, nHeight));
    }

    /// <summary>
    /// A null pDC passes a null HDC to CreateCompatibleDC, which then makes a memory DC compatible
    /// with the screen. The new handle is attached to the DC object.
    /// </summary>
    internal static unsafe int DcCreateCompatibleDC(CDC* a, CDC* pDC)
    {
        HDC__* pDC2;
        if (pDC == null)
        {
            pDC2 = null;
        }
        else
        {
            pDC2 = (HDC__*)(*(int*)((nint)pDC + 4));
        }

        return DcAttach(a, CreateCompatibleDC(pDC2));
    }

    /// <summary>
    /// Returns whatever DcSelectGdiObject gives back for the previously selected object, cast to
    /// CBitmap.
    /// </summary>
    internal static unsafe CBitmap* DcSelectObject(CDC* a, CBitmap* pBitmap)
    {
        void* ptr;
        if (pBitmap == null)
        {
            ptr = null;
        }
        else
        {
            ptr = (void*)(*(int*)((nint)pBitmap + 4));
        }

        return (CBitmap*)DcSelectGdiObject(*(int*)((nint)a + 4), ptr);
    }

    internal static unsafe int DcPtVisible(CDC* a, int x, int y)
    {
        return PtVisible(*(int*)((nint)a + 4), x, y);
    }

    internal static unsafe int DcRectVisible(CDC* a, tagRECT* lpRect)
    {
        return RectVisible(*(int*)((nint)a + 4), lpRect);
    }

    internal static unsafe void DcFillRect(CDC* a, tagRECT* lpRect, CBrush* pBrush)
    {
        void* pBrush2;
        if (pBrush == null)
        {
            pBrush2 = null;
        }
        else
        {
            pBrush2 = (void*)(*(int*)((nint)pBrush + 4));
        }

        FillRect(*(int*)((nint)a + 4), lpRect, (HBRUSH__*)pBrush2);
    }

    internal static unsafe int DcBitBlt(CDC* a, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop)
    {
        HDC__* pDC;
        if (pSrcDC == null)
        {
            pDC = null;
        }
        else
        {
            pDC = (HDC__*)(*(int*)((nint)pSrcDC + 4));
        }

        return BitBlt(*(int*)((nint)a + 4), x, y, nWidth, nHeight, pDC, xSrc, ySrc, dwRop);
    }

    internal static unsafe int DcTextOut(CDC* a, int x, int y, char* lpszString, int nCount)
    {
        return TextOutW(*(int*)((nint)a + 4), x, y, lpszString, nCount);
    }

    internal static unsafe int DcExtTextOut(CDC* a, int x, int y, uint nOptions, tagRECT* lpRect, char* lpszString, uint nCount, int* lpDxWidths)
    {
        return ExtTextOutW(*(int*)((nint)a + 4), x, y, nOptions, lpRect, lpszString, nCount, lpDxWidths);
    }

    /// <summary>
    /// TabbedTextOutW packs the text extent into one 32-bit value: the width in the low 16 bits and
    /// the height in the high 16 bits, each sign-extended through short. For 0x00100050 this gives
    /// cx 80 and cy 16. The result is written into b, which is also returned.
    /// </summary>
    internal static unsafe CSize* DcTabbedTextOut(CDC* a, CSize* b, int x, int y, char* lpszString, int nCount, int nTabPositions, int* lpnTabStopPositions, int nTabOrigin)
    {
        uint num = (uint)TabbedTextOutW(*(int*)((nint)a + 4), x, y, lpszString, nCount, nTabPositions, lpnTabStopPositions, nTabOrigin);
        *(int*)b = (short)num;
        *(int*)((nint)b + 4) = (short)(num >> 16);
        return b;
    }

    internal static unsafe int DcDrawText(CDC* a, char* lpszString, int nCount, tagRECT* lpRect, uint nFormat)
    {
        return DrawTextW(*(int*)((nint)a + 4), lpszString, nCount, lpRect, nFormat);
    }

    internal static unsafe int DcDrawTextEx(CDC* a, char* lpszString, int nCount, tagRECT* lpRect, uint nFormat, tagDRAWTEXTPARAMS* lpDTParams)
    {
        return DrawTextExW(*(int*)((nint)a + 4), lpszString, nCount, lpRect, nFormat, lpDTParams);
    }

    internal static unsafe int DcEscape(CDC* a, int nEscape, int nCount, sbyte* lpszInData, void* lpOutData)
    {
        return Escape(*(int*)((nint)a + 4), nEscape, nCount, lpszInData, lpOutData);
    }

    internal static unsafe int DcBeginPath(CDC* a)
    {
        return BeginPath(*(int*)((nint)a + 4));
    }

    internal static unsafe int DcEndPath(CDC* a)
    {
        return EndPath(*(int*)((nint)a + 4));
    }

    internal static unsafe int DcStrokePath(CDC* a)
    {
        return StrokePath(*(int*)((nint)a + 4));
    }

    /// <summary>
    /// CWnd keeps its window handle at offset 32. Every window wrapper in this code, including the
    /// combo and list control wrappers, reads it from there.
    /// </summary>
    internal static unsafe void WndGetClientRect(CWnd* a, tagRECT* lpRect)
    {
        GetClientRect(*(int*)((nint)a + 32), lpRect);
    }

    internal static unsafe void WndInvalidate(CWnd* a, int bErase)
    {
        InvalidateRect(*(int*)((nint)a + 32), null, bErase);
    }

    /// <summary>
    /// CWinThread keeps its thread handle at offset 44.
    /// </summary>
    internal static unsafe int WinThreadSetThreadPriority(CWinThread* a, int nPriority)
    {
        return SetThreadPriority(*(int*)((nint)a + 44), nPriority);
    }

    internal static unsafe uint WinThreadResumeThread(CWinThread* a)
    {
        return ResumeThread(*(int*)((nint)a + 44));
    }

    /// <summary>
    /// Both float overloads round up through the double version, so 2.1f gives 3.0f and -2.1f gives
    /// -2.0f.
    /// </summary>
    internal static float ceilf(float _X)
    {
        return (float)ceil((double)_X);
    }

    internal static float ceil(float _X)
    {
        return (float)ceil((double)_X);
    }

    /// <summary>
    /// CSyncObject and CEvent both keep their handle at offset 4.
    /// </summary>
    internal static unsafe void* SyncObjectGetHandle(CSyncObject* a)
    {
        return (void*)(*(int*)((nint)a + 4));
    }

    internal static unsafe int EventSetEvent(CEvent* a)
    {
        return SetEvent(*(int*)((nint)a + 4));
    }

    internal static unsafe int EventResetEvent(CEvent* a)
    {
        return ResetEvent(*(int*)((nint)a + 4));
    }

    internal static unsafe CRuntimeClass* StatusGraphCtrlGetBaseClass()
    {
        return WndGetThisClass();
    }

    internal static unsafe AFX_MSGMAP* StatusGraphCtrlGetMessageMap(StatusGraphCtrl* a)
    {
        return StatusGraphCtrlGetThisMessageMap();
    }

    /// <summary>
    /// StatusGraphCtrl fields used here: offsets 116 and 120 are plain ints (tso/tsq and tsp/tsr),
    /// 124 is the current value, 128 the graph type, 132 a 16-bit value, 136 the argument given to
    /// tth and tte, 140 the history array, and 32 the window handle.
    /// </summary>
    internal static unsafe int tso(StatusGraphCtrl* a)
    {
        return *(int*)((nint)a + 116);
    }

    internal static unsafe int tsp(StatusGraphCtrl* a)
    {
        return *(int*)((nint)a + 120);
    }

    internal static unsafe void tsq(StatusGraphCtrl* a, int b)
    {
        *(int*)((nint)a + 116) = b;
    }

    internal static unsafe void tsr(StatusGraphCtrl* a, int b)
    {
        *(int*)((nint)a + 120) = b;
    }

    internal static unsafe int StatusGraphCtrlGetCurrentValue(StatusGraphCtrl* a)
    {
        return *(int*)((nint)a + 124);
    }

    internal static unsafe void StatusGraphCtrlSetCurrentValue(StatusGraphCtrl* a, int ptr)
    {
        *(int*)((nint)a + 124) = ptr;
    }

    internal static unsafe StatusGraphType StatusGraphCtrlGetGraphType(StatusGraphCtrl* a)
    {
        return (StatusGraphType)(*(int*)((nint)a + 128));
    }

    /// <summary>
    /// The new type is stored before tth runs, so tth sees it. A full redraw of the window follows.
    /// </summary>
    internal static unsafe void StatusGraphCtrlSetGraphType(StatusGraphCtrl* a, StatusGraphType b)
    {
        *(int*)((nint)a + 128) = (int)b;
        tth(a, *(int*)((nint)a + 136));
        RedrawWindow(*(int*)((nint)a + 32), null, 0, 261u);
    }

    internal static unsafe void tsw(StatusGraphCtrl* a, short b)
    {
        *(short*)((nint)a + 132) = b;
    }

    internal static unsafe short tsx(StatusGraphCtrl* a)
    {
        return *(short*)((nint)a + 132);
    }

    /// <summary>
    /// Appends the current value at the end and then drops the oldest entry at index 0, so the
    /// history keeps its length and slides forward: [1,2,3] with current 4 becomes [1,2,3,4] and
    /// then [2,3,4]. An empty history stays empty.
    /// </summary>
    internal static unsafe void StatusGraphCtrlUpdateHistory(StatusGraphCtrl* a)
    {
        StatusGraphHistoryArray* ptr = (StatusGraphHistoryArray*)((nint)a + 140);
        IntArraySetAtGrow(ptr, *(int*)((nint)ptr + 8), *(int*)((nint)a + 124));
        IntArrayRemoveAt(ptr, 0, 1);
        // tte receives the current value after the history has moved, and then the window is
        // redrawn.
        tte(a, StatusGraphCtrlGetCurrentValue(a));
        RedrawWindow(*(int*)((nint)a + 32), null, 0, 261u);
    }

    internal static unsafe void tsz(StatusGraphCtrl* a)
    {
    }

    internal static unsafe int tta(StatusGraphCtrl* a)
    {
        return 1;
    }

    /// <summary>
    /// Empties the history and invalidates the whole client area with erase. Because UpdateHistory
    /// adds one entry and removes one, the history then stays empty until IntArrayAdd or a resize
    /// grows it.
    /// </summary>
    internal static unsafe void StatusGraphCtrlClearHistory(StatusGraphCtrl* a)
    {
        IntArraySetSize((StatusGraphHistoryArray*)((nint)a + 140), 0, -1);
        InvalidateRect(*(int*)((nint)a + 32), null, 1);
    }

    /// <summary>
    /// Calls UpdateHistory in response to a message and always reports 1.
    /// </summary>
    internal static unsafe int StatusGraphCtrlOnUpdateHistory(StatusGraphCtrl* a, uint wParam, int lParam)
    {
        StatusGraphCtrlUpdateHistory(a);
        return 1;
    }

    /// <summary>
    /// Forwards to the two-argument tte, passing the control's word at offset 136.
    /// </summary>
    internal static unsafe void tte(StatusGraphCtrl* a, int value)
    {
        tte(a, *(int*)((nint)a + 136), value);
    }

    /// <summary>
    /// A click cycles the graph from vertical to pie chart to horizontal and back to vertical. Each
    /// step goes through SetGraphType and so redraws the window. Any other type is left unchanged.
    /// </summary>
    internal static unsafe void StatusGraphCtrlOnClick(StatusGraphCtrl* a, uint nFlags, CPoint point)
    {
        switch (StatusGraphCtrlGetGraphType(a))
        {
            case StatusGraphType.StatusGraphVertical:
            {
                StatusGraphCtrlSetGraphType(a, StatusGraphType.StatusGraphPieChart);
                break;
            }
            case StatusGraphType.StatusGraphPieChart:
            {
                StatusGraphCtrlSetGraphType(a, StatusGraphType.StatusGraphHorizontal);
                break;
            }
            case StatusGraphType.StatusGraphHorizontal:
            {
                StatusGraphCtrlSetGraphType(a, StatusGraphType.StatusGraphVertical);
                break;
            }
        }
    }

    internal static unsafe CRuntimeClass* AutoStatusGraphCtrlGetBaseClass()
    {
        return StatusGraphCtrlGetThisClass();
    }

    internal static unsafe AFX_MSGMAP* AutoStatusGraphCtrlGetMessageMap(AutoStatusGraphCtrl* a)
    {
        return AutoStatusGraphCtrlGetThisMessageMap();
    }

    /// <summary>
    /// The delay is the word at offset 172, read and written as given.
    /// </summary>
    internal static unsafe int AutoStatusGraphCtrlGetDelay(AutoStatusGraphCtrl* a)
    {
        return *(int*)((nint)a + 172);
    }

    internal static unsafe void AutoStatusGraphCtrlSetDelay(AutoStatusGraphCtrl* a, int nDelay)
    {
        *(int*)((nint)a + 172) = nDelay;
    }

    /// <summary>
    /// ttx and ttz pass the same pointer on as a StatusGraphCtrl, since the automatic control
    /// begins with one.
    /// </summary>
    internal static unsafe void ttx(AutoStatusGraphCtrl* a)
    {
        ttd((StatusGraphCtrl*)a);
    }

    /// <summary>
    /// Clicks on the automatic control cycle graph types exactly as on the base control.
    /// </summary>
    internal static unsafe void AutoStatusGraphCtrlOnClick(AutoStatusGraphCtrl* a, uint nFlags, CPoint point)
    {
        StatusGraphCtrlOnClick((StatusGraphCtrl*)a, nFlags, point);
    }

    internal static unsafe void ttz(AutoStatusGraphCtrl* a)
    {
        ttj((StatusGraphCtrl*)a);
    }

    /// <summary>
    /// The history is an int array with the shared array layout: buffer at offset 4 and count at
    /// offset 8.
    /// </summary>
    internal static unsafe int IntArrayGetSize(StatusGraphHistoryArray* a)
    {
        return *(int*)((nint)a + 8);
    }

    internal static unsafe void IntArrayRemoveAll(StatusGraphHistoryArray* a)
    {
        IntArraySetSize(a, 0, -1);
    }

    internal static unsafe int* IntArrayGetData(StatusGraphHistoryArray* a)
    {
        return (int*)(*(int*)((nint)a + 4));
    }

    internal static unsafe int IntArrayAdd(StatusGraphHistoryArray* a, int newElement)
    {
        int num = *(int*)((nint)a + 8);
        IntArraySetAtGrow(a, num, newElement);
        return num;
    }

    /// <summary>
    /// Removes nCount elements starting at nIndex. The end index num = nIndex+nCount must not pass
    /// the size, and the checks num &gt;= nIndex and num &gt;= nCount reject sums that wrapped past
    /// int's range. Example: with size 5, RemoveAt(1, 2) gives num 3, moves the 2 tail elements (8
    /// bytes) from index 3 to index 1, and leaves size 3.
    /// </summary>
    internal static unsafe void IntArrayRemoveAt(StatusGraphHistoryArray* a, int nIndex, int nCount)
    {
        int num = nIndex + nCount;
        if (nIndex >= 0 && nCount >= 0)
        {
            int num2 = *(int*)((nint)a + 8);
            if (num <= num2 && num >= nIndex && num >= nCount)
            {
                int num3 = num2 - num;
                // When the removed range reaches the end, nothing is moved and only the count
                // drops. Slots beyond the new size keep their old contents.
                if (num3 != 0)
                {
                    uint num4 = (uint)(num3 * 4);
                    int num5 = *(int*)((nint)a + 4);
                    // The destination limit equals the byte count because exactly the tail is
                    // moved.
                    CheckedMemmove((void*)(nIndex * 4 + num5), num4, (void*)(num * 4 + num5), num4);
                }

                *(int*)((nint)a + 8) = *(int*)((nint)a + 8) - nCount;
                return;
            }
        }

        AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Follows the same store-and-load order as StringArraySerialize, with SerializeIntElements
    /// moving the values.
    /// </summary>
    internal static unsafe void IntArraySerialize(StatusGraphHistoryArray* a, CArchive* b)
    {
        if (((*(int*)((nint)b + 24)) & 1) == 0)
        {
            ArchiveWriteCount(b, (uint)(*(int*)((nint)a + 8)));
        }
        else
        {
            uint num = ArchiveReadCount(b);
            IntArraySetSize(a, (int)num, -1);
        }

        SerializeIntElements(b, (int*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
    }

    internal static unsafe void tvs()
    {
        _atexit_m((delegate*<void>)(&tvt));
    }

    /// <summary>
    /// These combo and list wrappers send their message to the handle at offset 32 and return
    /// SendMessageW's result as is.
    /// </summary>
    internal static unsafe int ComboBoxGetCount(CComboBox* a)
    {
        return SendMessageW(*(int*)((nint)a + 32), 326u, 0u, 0);
    }

    internal static unsafe uint ComboBoxGetItemData(CComboBox* a, int nIndex)
    {
        return (uint)SendMessageW(*(int*)((nint)a + 32), 336u, (uint)nIndex, 0);
    }

    internal static unsafe int ComboBoxSetItemData(CComboBox* a, int nIndex, uint dwItemData)
    {
        return SendMessageW(*(int*)((nint)a + 32), 337u, (uint)nIndex, (int)dwItemData);
    }

    /// <summary>
    /// Sends the same message as ComboBoxGetItemData and returns the result as a pointer. Likewise,
    /// ComboBoxSetItemDataPtr sends the same message as ComboBoxSetItemData.
    /// </summary>
    internal static unsafe void* ComboBoxGetItemDataPtr(CComboBox* a, int nIndex)
    {
        return (void*)SendMessageW(*(int*)((nint)a + 32), 336u, (uint)nIndex, 0);
    }

    internal static unsafe int ComboBoxSetItemDataPtr(CComboBox* a, int nIndex, void* pData)
    {
        return SendMessageW(*(int*)((nint)a + 32), 337u, (uint)nIndex, pData);
    }

    internal static unsafe int ListCtrlGetItemCount(CListCtrl* a)
    {
        return SendMessageW(*(int*)((nint)a + 32), 4100u, 0u, 0);
    }

    // The applet's session with the WLAN service (WlApplet+68), made on first use.
    internal static unsafe Session* WlAppletGetSession(WlApplet* a)
    {
        // If the 48-byte allocation fails, nothing is stored and null is returned, so the next
        // call tries again. tfo and tfp treat null as having no session.
        Session* session = (Session*)(*(int*)((nint)a + 68));
        if (session == null)
        {
            Session* memory = (Session*)@new(48u);
            if (memory != null)
            {
                session = SessionConstruct(memory, WLRemoting.ServerAppObject.Instance);
                *(int*)((nint)a + 68) = (int)session;
            }
        }

        return session;
    }

    /// <summary>
    /// ArrayConstructString and ArrayDestroyString are passed to ArraySetSize as the per-element
    /// construct and destroy callbacks for string arrays.
    /// </summary>
    internal static unsafe void ArrayConstructString(void* p)
    {
        StringConstruct((CString*)p);
    }

    internal static unsafe void ArrayDestroyString(void* p)
    {
        StringDestroy((CString*)p);
    }

    // CArray<CString> (StringArray): destructor and SetSize.
    internal static unsafe void StringArrayDestroy(StringArray* a)
    {
        // Shrinking to zero runs ArrayDestroyString on each element; the 4 is the element size.
        ArraySetSize(a, 0, -1, 4, &ArrayConstructString, &ArrayDestroyString);
    }

    internal static unsafe void StringArraySetSize(StringArray* a, int nNewSize, int nGrowBy)
    {
        ArraySetSize(a, nNewSize, nGrowBy, 4, &ArrayConstructString, &ArrayDestroyString);
    }

    // CArray<CRuntimeClass*> (RuntimeClassArray): SetSize and SetAtGrow.
    internal static unsafe void RuntimeClassArraySetSize(RuntimeClassArray* a, int nNewSize, int nGrowBy)
    {
        // No callbacks are passed because class pointers need no construction or destruction.
        ArraySetSize(a, nNewSize, nGrowBy, 4);
    }

    /// <summary>
    /// Follows the same growth rule as StringArraySetAtGrow. The pointer is stored directly, and
    /// the class it points to is not copied.
    /// </summary>
    internal static unsafe void RuntimeClassArraySetAtGrow(RuntimeClassArray* a, int nIndex, CRuntimeClass* newElement)
    {
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }

        if (nIndex >= *(int*)((nint)a + 8))
        {
            RuntimeClassArraySetSize(a, nIndex + 1, -1);
        }

        *(int*)(nIndex * 4 + *(int*)((nint)a + 4)) = (int)newElement;
    }

    // IsTabEnabled of the sheet's tab iTab: the tabs are the pages in the order UserSheetAddPages adds them; a page's
    // enabled flag is WlPropPage+204 (WlPropPageSetEnabled/WlPropPageIsEnabled).
    internal static unsafe int UserSheetIsTabEnabled(UserSheet* a, int iTab)
    {
        // A null sheet returns 1 for every tab. An index outside 0 to 5, or a slot holding 0 (such
        // as slot 268 when the connection management page was not added), gives 0.
        if (a == null)
        {
            return 1;
        }

        int offset;
        // Maps each tab index to its slot following the add order: 0 to 252, 1 to 272, 2 to 256, 3
        // to 260, 4 to 264, and 5 to 268.
        switch (iTab)
        {
            case 0:
                offset = 252;
                break;
            case 1:
                offset = 272;
                break;
            case 2:
                offset = 256;
                break;
            case 3:
                offset = 260;
                break;
            case 4:
                offset = 264;
                break;
            case 5:
                offset = 268;
                break;
            default:
                return 0;
        }

        WlPropPage* page = (WlPropPage*)(*(int*)((nint)a + offset));
        if (page == null)
        {
            return 0;
        }

        return WlPropPageIsEnabled(page);
    }

    // ---- UserSheet (392 bytes): WlPropSheet, the pages +252 status, +256 site monitor, +260 diagnostics, +264 information,
    // +268 connection management, +272 statistics (UserSheetAddPages), and the tab bar PropTab (a CTabCtrlWithDisable) at +276.
    internal static unsafe UserSheet* UserSheetConstruct(UserSheet* a)
    {
        // Base construction comes first and installs WlPropSheet's table. The sheet's own table is
        // set last so it replaces that one. The embedded tab bar at offset 276 gets PropTab's
        // table.
        WlPropSheetConstruct((WlPropSheet*)a);
        AfxSetVtbl((void*)((nint)a + 276), PropTabVtbl());
        AfxSetVtbl(a, UserSheetVtbl());
        return a;
    }

    private static unsafe AfxVtbl* userSheetVtbl;

    internal static unsafe AfxVtbl* UserSheetVtbl()
    {
        // Builds the table once on the first call and caches it. WlPropSheet's table is copied
        // whole and then four slots are replaced, so every other entry keeps the base behaviour.
        if (userSheetVtbl == null)
        {
            AfxVtbl* v = AfxNewVtbl();
            *v = *WlPropSheetVtbl();
            v->GetRuntimeClass = &UserSheetGetRuntimeClass;
            // The casts let handlers that take UserSheet* occupy slots typed for CWnd*.
            // UserSheetConstruct installs this table on UserSheet objects.
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<UserSheet*, AFX_MSGMAP*>)(&UserSheetGetMessageMap);
            v->PreTranslateMessage = (delegate*<CWnd*, tagMSG*, int>)(delegate*<UserSheet*, tagMSG*, int>)(&UserSheetPreTranslateMessage);
            v->OnInitDialog = (delegate*<CWnd*, int>)(delegate*<UserSheet*, int>)(&UserSheetOnInitDialog);
            userSheetVtbl = v;
        }

        return userSheetVtbl;
    }

    // UserSheet::OnInitDialog: the sheet's own, then the tab bar PropTab (+276) subclasses the sheet's tab control
    // (AFX_IDC_TAB_CONTROL), so that UserSheetPreTranslateMessage hands it the keys.
    internal static unsafe int UserSheetOnInitDialog(UserSheet* a)
    {
        // Calls WlPropSheet's OnInitDialog through its own table, not this sheet's, so the call
        // does not recurse. Its result is returned unchanged.
        int result = WlPropSheetVtbl()->OnInitDialog((CWnd*)a);
        // GetDlgItem on the sheet's window finds the tab control by AFX_IDC_TAB_CONTROL. After
        // subclassing, that control's messages reach the PropTab object at offset 276.
        WndSubclassWindow((CWnd*)((nint)a + 276), GetDlgItem(((CWnd*)a)->m_hWnd, AFX_IDC_TAB_CONTROL));
        return result;
    }

    internal static unsafe CRuntimeClass* UserSheetGetRuntimeClass(CObject* obj) => UserSheetGetThisClass();

    private static unsafe CRuntimeClass* userSheetClass;

    // UserSheet's runtime class (CreateObject UserSheetCreateObject, base WlPropSheet).
    internal static unsafe CRuntimeClass* UserSheetGetThisClass()
    {
        if (userSheetClass == null)
        {
            // The size 392 must match the allocation in UserSheetCreateObject, and the base class
            // comes from UserSheetGetBaseClass.
            userSheetClass = AfxNewRuntimeClass("UserSheet", 392, 0xFFFFu, UserSheetGetBaseClass(), &UserSheetCreateObject);
        }

        return userSheetClass;
    }

    private static unsafe AFX_MSGMAP* userSheetMap;

    // UserSheet's message map: no entry is shown by the code (UserSheetOnShowConnMgmtPage, tgb, tgf answer messages whose ids it does not name);
    // the rest goes to WlPropSheet's map.
    internal static unsafe AFX_MSGMAP* UserSheetGetThisMessageMap()
    {
        if (userSheetMap == null)
        {
            // Chains to WlPropSheet's map and adds 0 entries of its own.
            userSheetMap = AfxNewMessageMap(&WlPropSheetGetThisMessageMap, 0);
        }

        return userSheetMap;
    }

    private static unsafe AfxVtbl* propTabVtbl;

    // PropTab / CTabCtrlWithDisable: its map and its arrow keys (TabWithDisablePreTranslateMessage).
    internal static unsafe AfxVtbl* PropTabVtbl()
    {
        if (propTabVtbl == null)
        {
            // Unlike UserSheetVtbl, this table starts empty and sets only these two slots.
            AfxVtbl* v = AfxNewVtbl();
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<CTabCtrlWithDisable*, AFX_MSGMAP*>)(&TabWithDisableGetMessageMap);
            v->PreTranslateMessage = (delegate*<CWnd*, tagMSG*, int>)(delegate*<CTabCtrlWithDisable*, tagMSG*, int>)(&TabWithDisablePreTranslateMessage);
            propTabVtbl = v;
        }

        return propTabVtbl;
    }

    // ---- WlDialog (164 bytes): CDialog, +148 created (WlDialogCreate), +152 parent window, +156 template id, +160 applet (WlDialogSetApplet).
    internal static unsafe WlDialog* WlDialogConstruct(WlDialog* a, uint nIDTemplate, int pParentWnd)
    {
        // Builds the base dialog first. The parent is also kept as a raw int at offset 152 and the
        // template at offset 156 for WlDialogCreate. The created flag and the applet slot start at
        // 0.
        AfxConstructDialog((CDialog*)a, nIDTemplate, (CWnd*)pParentWnd);
        *(int*)((nint)a + 148) = 0;
        *(int*)((nint)a + 152) = pParentWnd;
        *(int*)((nint)a + 156) = (int)nIDTemplate;
        *(int*)((nint)a + 160) = 0;
        AfxSetVtbl(a, WlDialogVtbl());
        return a;
    }

    private static unsafe AfxVtbl* wlDialogVtbl;

    internal static unsafe AfxVtbl* WlDialogVtbl()
    {
        if (wlDialogVtbl == null)
        {
            // Starts empty, with only the runtime class and message map slots set.
            AfxVtbl* v = AfxNewVtbl();
            v->GetRuntimeClass = &WlDialogGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<WlDialog*, AFX_MSGMAP*>)(&WlDialogGetMessageMap);
            wlDialogVtbl = v;
        }

        return wlDialogVtbl;
    }

    internal static unsafe CRuntimeClass* WlDialogGetRuntimeClass(CObject* obj) => WlDialogGetThisClass();

    private static unsafe CRuntimeClass* wlDialogClass;

    // WlDialog's runtime class (CreateObject WlDialogCreateObject, base CDialog).
    internal static unsafe CRuntimeClass* WlDialogGetThisClass()
    {
        if (wlDialogClass == null)
        {
            // The size 164 must match WlDialogCreateObject's allocation.
            wlDialogClass = AfxNewRuntimeClass("WlDialog", 164, 0xFFFFu, WlDialogGetBaseClass(), &WlDialogCreateObject);
        }

        return wlDialogClass;
    }

    private static unsafe AFX_MSGMAP* wlDialogMap;

    // WlDialog's message map: no entry is shown by the code.
    internal static unsafe AFX_MSGMAP* WlDialogGetThisMessageMap()
    {
        if (wlDialogMap == null)
        {
            // Chains no base map and has 0 entries.
            wlDialogMap = AfxNewMessageMap(null, 0);
        }

        return wlDialogMap;
    }

    private static unsafe AFX_MSGMAP* statusGraphMap;

    // StatusGraphCtrl's message map: its handlers (StatusGraphCtrlOnUpdateHistory a message, StatusGraphCtrlOnClick a mouse message) do not show which message.
    internal static unsafe AFX_MSGMAP* StatusGraphCtrlGetThisMessageMap()
    {
        if (statusGraphMap == null)
        {
            // Chains no base map and has 0 entries.
            statusGraphMap = AfxNewMessageMap(null, 0);
        }

        return statusGraphMap;
    }

    private static unsafe AFX_MSGMAP* autoStatusGraphMap;

    // AutoStatusGraphCtrl's message map: no entry is shown by the code; the rest goes to StatusGraphCtrl's map.
    internal static unsafe AFX_MSGMAP* AutoStatusGraphCtrlGetThisMessageMap()
    {
        if (autoStatusGraphMap == null)
        {
            // Chains to StatusGraphCtrl's map and adds 0 entries of its own.
            autoStatusGraphMap = AfxNewMessageMap(&StatusGraphCtrlGetThisMessageMap, 0);
        }

        return autoStatusGraphMap;
    }

    private static unsafe CRuntimeClass* wlAppletClass;

    // WlApplet's runtime class (UserApplet's base, UserAppletGetBaseClass); a CCmdTarget. WlApplet: +32 the app, +44 visible,
    // +60/+64 flags (ten/teo), +68 its Session (WlAppletGetSession); 72 bytes.
    internal static unsafe CRuntimeClass* WlAppletGetThisClass()
    {
        if (wlAppletClass == null)
        {
            // Registers no factory, so this class cannot be created through its runtime class. Its
            // base is looked up by the name CCmdTarget.
            wlAppletClass = AfxNewRuntimeClass("WlApplet", 72, 0xFFFFu, AfxClass("CCmdTarget"), null);
        }

        return wlAppletClass;
    }
}
