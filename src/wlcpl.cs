internal partial class Module1
{
    internal static unsafe uint teq(WlPropPage* a)
    {
        return (uint)(*(int*)((nint)a + 200));
    }

    internal static unsafe void ter(WlPropPage* a, int bEnabled)
    {
        *(int*)((nint)a + 204) = bEnabled;
    }

    internal static unsafe CRuntimeClass* tes()
    {
        return tkq();
    }

    internal static unsafe int tey(UserApplet* a, tagBRAND_CPLINFO* brandInfo)
    {
        *(int*)brandInfo = 4;
        *(int*)((nint)brandInfo + 4) = 5;
        *(int*)((nint)brandInfo + 8) = -1;
        return 2;
    }

    internal static unsafe CObject* tfb()
    {
        UserSheet* ptr = (UserSheet*)@new(392u);
        bool flag = false;
        UserSheet* result;
        try
        {
            if (ptr != null)
            {
                result = tff(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&rjk), (void*)ptr);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* tfc()
    {
        return smy();
    }

    internal static unsafe AFX_MSGMAP* tfi(UserSheet* a)
    {
        return tfj();
    }

    internal static unsafe void tfk(UserSheet* a)
    {
        CStatusPage* ptr2;
        CStatusPage* ptr = (CStatusPage*)@new(1976u);
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                ptr2 = wiq(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&rjk), (void*)ptr);
            }
        }

        *(int*)((nint)a + 252) = (int)ptr2;
        aehw((CPropertySheet*)a, (CPropertyPage*)ptr2);
        StatisticsPage* ptr4;
        StatisticsPage* ptr3 = (StatisticsPage*)@new(800u);
        bool flag2 = false;
        try
        {
            if (ptr3 != null)
            {
                ptr4 = wcd(ptr3);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&rjk), (void*)ptr3);
            }
        }

        *(int*)((nint)a + 272) = (int)ptr4;
        aehw((CPropertySheet*)a, (CPropertyPage*)ptr4);
        SiteMonPage* ptr6;
        SiteMonPage* ptr5 = (SiteMonPage*)@new(2192u);
        bool flag3 = false;
        try
        {
            if (ptr5 != null)
            {
                ptr6 = vrx(ptr5);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&rjk), (void*)ptr5);
            }
        }

        *(int*)((nint)a + 256) = (int)ptr6;
        aehw((CPropertySheet*)a, (CPropertyPage*)ptr6);
        CDiagsPage* ptr8;
        CDiagsPage* ptr7 = (CDiagsPage*)@new(568u);
        bool flag4 = false;
        try
        {
            if (ptr7 != null)
            {
                ptr8 = txh(ptr7);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&rjk), (void*)ptr7);
            }
        }

        *(int*)((nint)a + 260) = (int)ptr8;
        aehw((CPropertySheet*)a, (CPropertyPage*)ptr8);
        CInfoPage* ptr10;
        CInfoPage* ptr9 = (CInfoPage*)@new(364u);
        bool flag5 = false;
        try
        {
            if (ptr9 != null)
            {
                ptr10 = uio(ptr9);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&rjk), (void*)ptr9);
            }
        }

        *(int*)((nint)a + 264) = (int)ptr10;
        aehw((CPropertySheet*)a, (CPropertyPage*)ptr10);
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
                    ptr13 = xfu(ptr12, (CWnd*)a);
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
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&rjk), (void*)ptr12);
                }
            }

            *(int*)((nint)a + 268) = (int)ptr13;
            aehw((CPropertySheet*)a, (CPropertyPage*)ptr13);
        }
        else
        {
            *(int*)((nint)a + 268) = 0;
        }

        *(int*)((nint)a + 208) = 0;
        snd((WlPropSheet*)a);
    }

    internal static unsafe int tfo(UserSheet* a)
    {
        int result = 0;
        WlApplet* ptr = (WlApplet*)(*(int*)((nint)a + 212));
        if (ptr != null)
        {
            Session* ptr2 = tlh(ptr);
            if (ptr2 != null)
            {
                result = svl(ptr2);
            }
        }

        return result;
    }

    internal static unsafe void tfp(UserSheet* a, int bIncrement)
    {
        WlApplet* ptr = (WlApplet*)(*(int*)((nint)a + 212));
        if (ptr != null)
        {
            Session* ptr2 = tlh(ptr);
            if (ptr2 != null)
            {
                svm(ptr2, bIncrement);
            }
        }
    }

    internal static unsafe int tfr(UserSheet* a, uint wParam, int lParam)
    {
        if (aehe((CPropertySheet*)a) != null)
        {
            uint num = (uint)(*(int*)((nint)a + 268));
            if (num != 0)
            {
                aehg((CPropertySheet*)a, num);
            }
        }

        return 1;
    }

    internal static unsafe int tfs(UserSheet* a, tagMSG* pMsg)
    {
        return rvr((CTabCtrlWithDisable*)((nint)a + 276), pMsg) switch
        {
            0 => aehy((CPropertySheet*)a, pMsg),
            _ => 1,
        };
    }

    internal static unsafe int tgb(UserSheet* a, uint wParam, int lParam)
    {
        return 1;
    }

    internal static unsafe int tgf(UserSheet* a, uint wParam, int lParam)
    {
        if (lParam != 0)
        {
            delete(lParam);
        }

        return 1;
    }

    internal static unsafe int tgg(UserSheet* a, CStringList* pAdapterList)
    {
        return sij((WlMenuBar*)((nint)a + 216), pAdapterList);
    }

    internal static unsafe void thr()
    {
        _atexit_m((delegate*<void>)(&ths));
    }

    internal static unsafe CWlanBase* thv(CWlanBase* a, DiagsProcDataBase* pAdapter)
    {
        *(int*)((nint)a + 8) = (int)pAdapter;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void thw(CWlanBase* a)
    {
    }

    internal static unsafe void thy(CWlanGetProfileList* a)
    {
        tiv((sb*)((nint)a + 12));
    }

    internal static unsafe int tia(CWlanGetProfileList* a)
    {
        return *(int*)((nint)a + 20);
    }

    internal static unsafe int tib(CWlanGetProfileList* a)
    {
        return *(int*)((nint)a + 36);
    }

    internal static unsafe CWlanCurrentConnection* tid(CWlanCurrentConnection* a, DiagsProcDataBase* pAdapter)
    {
        thv((CWlanBase*)a, pAdapter);
        return a;
    }

    internal static unsafe void tie(CWlanCurrentConnection* a)
    {
    }

    internal static unsafe CWlanGetProfile* tig(CWlanGetProfile* a, DiagsProcDataBase* pAdapter)
    {
        thv((CWlanBase*)a, pAdapter);
        aedc((ATL.cj*)((nint)a + 12));
        return a;
    }

    internal static unsafe void tih(CWlanGetProfile* a)
    {
        aedd((ATL.cj*)((nint)a + 12));
    }

    internal static unsafe CWlanIHVControl* tij(CWlanIHVControl* a, DiagsProcDataBase* pAdapter)
    {
        thv((CWlanBase*)a, pAdapter);
        return a;
    }

    internal static unsafe void tik(CWlanIHVControl* a)
    {
    }

    internal static unsafe CWlanRegisterNotification* tim(CWlanRegisterNotification* a, DiagsProcDataBase* pAdapter)
    {
        thv((CWlanBase*)a, pAdapter);
        return a;
    }

    internal static unsafe void tin(CWlanRegisterNotification* a)
    {
    }

    internal static unsafe uint tio(CWlanRegisterNotification* a)
    {
        return (uint)(*(int*)((nint)a + 4));
    }

    internal static unsafe uint tip(CWlanRegisterNotification* a)
    {
        return (uint)(*(int*)((nint)a + 4));
    }

    internal static unsafe int tir(sb* a)
    {
        return *(int*)((nint)a + 8);
    }

    internal static unsafe void tis(sb* a)
    {
        tiy(a, 0, -1);
    }

    internal static unsafe int tit(sb* a, ATL.cj* newElement)
    {
        int num = *(int*)((nint)a + 8);
        tja(a, num, newElement);
        return num;
    }

    internal static unsafe ATL.cj* tiu(sb* a, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
        {
            return (ATL.cj*)(nIndex * 4 + *(int*)((nint)a + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe void tiw(sb* a, CArchive* b)
    {
        if (((*(int*)((nint)b + 24)) & 1) == 0)
        {
            aeii(b, (uint)(*(int*)((nint)a + 8)));
        }
        else
        {
            uint num = aeih(b);
            tiy(a, (int)num, -1);
        }

        aeij(b, *(int*)((nint)a + 4), *(int*)((nint)a + 8));
    }

    internal static unsafe ATL.cj* tiz(sb* a, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
        {
            return (ATL.cj*)(nIndex * 4 + *(int*)((nint)a + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe void tja(sb* a, int nIndex, ATL.cj* newElement)
    {
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }

        if (nIndex >= *(int*)((nint)a + 8))
        {
            tiy(a, nIndex + 1, -1);
        }

        aedq(nIndex * 4 + *(int*)((nint)a + 4), newElement);
    }

    internal static unsafe int tkh(CArchive* a)
    {
        return ((~(*(int*)((nint)a + 24))) & 1);
    }

    internal static unsafe void tki(CArchive* a, void* lpBuf, uint nCount)
    {
        if (aeik(a, lpBuf, nCount) != nCount)
        {
            AfxThrowArchiveException(3, 0);
        }
    }

    internal static unsafe void tkj()
    {
        _atexit_m((delegate*<void>)(&tkk));
    }

    internal static unsafe CWnd* tkl(char* lpszClassName, char* lpszWindowName)
    {
        return aefd(FindWindowW(lpszClassName, lpszWindowName));
    }

    internal static unsafe void ten(WlApplet* a, int bFlag)
    {
        *(int*)((nint)a + 60) = bFlag;
    }

    internal static unsafe void teo(WlApplet* a, int bFlag)
    {
        *(int*)((nint)a + 64) = bFlag;
    }

    internal static unsafe void tko(WlDialog* a, WlApplet* pApplet)
    {
        *(int*)((nint)a + 160) = (int)pApplet;
    }

    internal static unsafe CRuntimeClass* tkp()
    {
        return aeim();
    }

    internal static unsafe int tky(WlApplet* a)
    {
        return 1;
    }

    internal static unsafe int tlk(WlApplet* a, tagBRAND_CPLINFO* brandInfo)
    {
        *(int*)brandInfo = -1;
        *(int*)((nint)brandInfo + 4) = -1;
        *(int*)((nint)brandInfo + 8) = -1;
        return 0;
    }

    internal static unsafe int tlm(gi* a)
    {
        return *(int*)((nint)a + 8);
    }

    internal static unsafe CRuntimeClass** tln(gi* a, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
        {
            return (CRuntimeClass**)(nIndex * 4 + *(int*)((nint)a + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe int tlo(gi* a, CRuntimeClass* newElement)
    {
        int num = *(int*)((nint)a + 8);
        tlt(a, num, newElement);
        return num;
    }

    internal static unsafe void tlq(gi* a, CArchive* b)
    {
        if (((*(int*)((nint)b + 24)) & 1) == 0)
        {
            aeii(b, (uint)(*(int*)((nint)a + 8)));
        }
        else
        {
            uint num = aeih(b);
            tls(a, (int)num, -1);
        }

        tlu(b, (CRuntimeClass**)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
    }

    internal static unsafe void tlu(CArchive* ar, CRuntimeClass** pElements, int nCount)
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
                uint num2 = ((num >= 536870911) ? 536870911u : num);
                aeil(ar, ptr, num2 * 4u);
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
                if (aeik(ar, ptr2, num5) != num5)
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

    internal static unsafe int toq(WlDialog* a)
    {
        return *(int*)((nint)a + 148);
    }

    internal static unsafe CObject* tor()
    {
        WlDialog* ptr = (WlDialog*)@new(164u);
        bool flag = false;
        WlDialog* result;
        try
        {
            if (ptr != null)
            {
                result = tov(ptr, 0u, 0);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&rjk), (void*)ptr);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* tos()
    {
        return aeeg();
    }

    internal static unsafe void toy(WlDialog* a)
    {
    }

    internal static unsafe AFX_MSGMAP* toz(WlDialog* a)
    {
        return tpa();
    }

    internal static unsafe int tpc(WlDialog* a, uint nIDTemplate, CWnd* pParentWnd)
    {
        *(int*)((nint)a + 148) = 1;
        CWnd* ptr = (CWnd*)(*(int*)((nint)a + 152));
        uint num = (uint)(*(int*)((nint)a + 156));
        return qzp((CDialog*)a, (ushort)num, ptr);
    }

    internal static unsafe void tpg(void* _S1, uint _S1max, void* _S2, uint _N)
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

    internal static unsafe CRect* qzb(CRect* a, int l, int t, int r, int b)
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

    internal static unsafe void* tqp(CGdiObject* a)
    {
        if (a == null)
        {
            return null;
        }

        return (void*)(*(int*)((nint)a + 4));
    }

    internal static unsafe int tqw(CPen* a, int nPenStyle, int nWidth, uint crColor)
    {
        return aeiy((CGdiObject*)a, (void*)CreatePen(nPenStyle, nWidth, crColor));
    }

    internal static unsafe int trc(CBitmap* a, CDC* pDC, int nWidth, int nHeight)
    {
        return aeiy((CGdiObject*)a, (void*)CreateCompatibleBitmap(*(int*)((nint)pDC + 4), nWidth, nHeight));
    }

    internal static unsafe int trd(CDC* a, CDC* pDC)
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

        return aefz(a, CreateCompatibleDC(pDC2));
    }

    internal static unsafe CBitmap* tre(CDC* a, CBitmap* pBitmap)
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

        return (CBitmap*)aejc(*(int*)((nint)a + 4), ptr);
    }

    internal static unsafe int trf(CDC* a, int x, int y)
    {
        return PtVisible(*(int*)((nint)a + 4), x, y);
    }

    internal static unsafe int trg(CDC* a, tagRECT* lpRect)
    {
        return RectVisible(*(int*)((nint)a + 4), lpRect);
    }

    internal static unsafe void trh(CDC* a, tagRECT* lpRect, CBrush* pBrush)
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

    internal static unsafe int tri(CDC* a, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop)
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

    internal static unsafe int trj(CDC* a, int x, int y, char* lpszString, int nCount)
    {
        return TextOutW(*(int*)((nint)a + 4), x, y, lpszString, nCount);
    }

    internal static unsafe int trk(CDC* a, int x, int y, uint nOptions, tagRECT* lpRect, char* lpszString, uint nCount, int* lpDxWidths)
    {
        return ExtTextOutW(*(int*)((nint)a + 4), x, y, nOptions, lpRect, lpszString, nCount, lpDxWidths);
    }

    internal static unsafe CSize* trl(CDC* a, CSize* b, int x, int y, char* lpszString, int nCount, int nTabPositions, int* lpnTabStopPositions, int nTabOrigin)
    {
        uint num = (uint)TabbedTextOutW(*(int*)((nint)a + 4), x, y, lpszString, nCount, nTabPositions, lpnTabStopPositions, nTabOrigin);
        *(int*)b = (short)num;
        *(int*)((nint)b + 4) = (short)(num >> 16);
        return b;
    }

    internal static unsafe int run(CDC* a, char* lpszString, int nCount, tagRECT* lpRect, uint nFormat)
    {
        return DrawTextW(*(int*)((nint)a + 4), lpszString, nCount, lpRect, nFormat);
    }

    internal static unsafe int trm(CDC* a, char* lpszString, int nCount, tagRECT* lpRect, uint nFormat, tagDRAWTEXTPARAMS* lpDTParams)
    {
        return DrawTextExW(*(int*)((nint)a + 4), lpszString, nCount, lpRect, nFormat, lpDTParams);
    }

    internal static unsafe int tro(CDC* a, int nEscape, int nCount, sbyte* lpszInData, void* lpOutData)
    {
        return Escape(*(int*)((nint)a + 4), nEscape, nCount, lpszInData, lpOutData);
    }

    internal static unsafe int trp(CDC* a)
    {
        return BeginPath(*(int*)((nint)a + 4));
    }

    internal static unsafe int trq(CDC* a)
    {
        return EndPath(*(int*)((nint)a + 4));
    }

    internal static unsafe int trr(CDC* a)
    {
        return StrokePath(*(int*)((nint)a + 4));
    }

    internal static unsafe void trs(CWnd* a, tagRECT* lpRect)
    {
        GetClientRect(*(int*)((nint)a + 32), lpRect);
    }

    internal static unsafe void trt(CWnd* a, int bErase)
    {
        InvalidateRect(*(int*)((nint)a + 32), null, bErase);
    }

    internal static unsafe int tru(CWinThread* a, int nPriority)
    {
        return SetThreadPriority(*(int*)((nint)a + 44), nPriority);
    }

    internal static unsafe uint trv(CWinThread* a)
    {
        return ResumeThread(*(int*)((nint)a + 44));
    }

    internal static float ceilf(float _X)
    {
        return (float)ceil((double)_X);
    }

    internal static float ceil(float _X)
    {
        return (float)ceil((double)_X);
    }

    internal static unsafe void* trw(CSyncObject* a)
    {
        return (void*)(*(int*)((nint)a + 4));
    }

    internal static unsafe int trx(CEvent* a)
    {
        return SetEvent(*(int*)((nint)a + 4));
    }

    internal static unsafe int trz(CEvent* a)
    {
        return ResetEvent(*(int*)((nint)a + 4));
    }

    internal static unsafe CRuntimeClass* tsf()
    {
        return aeit();
    }

    internal static unsafe AFX_MSGMAP* tsi(StatusGraphCtrl* a)
    {
        return tsj();
    }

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

    internal static unsafe int tss(StatusGraphCtrl* a)
    {
        return *(int*)((nint)a + 124);
    }

    internal static unsafe void tst(StatusGraphCtrl* a, int ptr)
    {
        *(int*)((nint)a + 124) = ptr;
    }

    internal static unsafe StatusGraphType tsu(StatusGraphCtrl* a)
    {
        return (StatusGraphType)(*(int*)((nint)a + 128));
    }

    internal static unsafe void tsv(StatusGraphCtrl* a, StatusGraphType b)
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

    internal static unsafe void tsy(StatusGraphCtrl* a)
    {
        adp* ptr = (adp*)((nint)a + 140);
        tuk(ptr, *(int*)((nint)ptr + 8), *(int*)((nint)a + 124));
        tug(ptr, 0, 1);
        tte(a, tss(a));
        RedrawWindow(*(int*)((nint)a + 32), null, 0, 261u);
    }

    internal static unsafe void tsz(StatusGraphCtrl* a)
    {
    }

    internal static unsafe int tta(StatusGraphCtrl* a)
    {
        return 1;
    }

    internal static unsafe void ttb(StatusGraphCtrl* a)
    {
        tuc((adp*)((nint)a + 140), 0, -1);
        InvalidateRect(*(int*)((nint)a + 32), null, 1);
    }

    internal static unsafe int ttc(StatusGraphCtrl* a, uint wParam, int lParam)
    {
        tsy(a);
        return 1;
    }

    internal static unsafe void tte(StatusGraphCtrl* a, int value)
    {
        tte(a, *(int*)((nint)a + 136), value);
    }

    internal static unsafe void tti(StatusGraphCtrl* a, uint nFlags, CPoint point)
    {
        switch (tsu(a))
        {
            case StatusGraphType.StatusGraphVertical:
            {
                tsv(a, StatusGraphType.StatusGraphPieChart);
                break;
            }
            case StatusGraphType.StatusGraphPieChart:
            {
                tsv(a, StatusGraphType.StatusGraphHorizontal);
                break;
            }
            case StatusGraphType.StatusGraphHorizontal:
            {
                tsv(a, StatusGraphType.StatusGraphVertical);
                break;
            }
        }
    }

    internal static unsafe CRuntimeClass* ttk()
    {
        return tsg();
    }

    internal static unsafe AFX_MSGMAP* ttn(AutoStatusGraphCtrl* a)
    {
        return tto();
    }

    internal static unsafe int ttv(AutoStatusGraphCtrl* a)
    {
        return *(int*)((nint)a + 172);
    }

    internal static unsafe void ttw(AutoStatusGraphCtrl* a, int nDelay)
    {
        *(int*)((nint)a + 172) = nDelay;
    }

    internal static unsafe void ttx(AutoStatusGraphCtrl* a)
    {
        ttd((StatusGraphCtrl*)a);
    }

    internal static unsafe void tty(AutoStatusGraphCtrl* a, uint nFlags, CPoint point)
    {
        tti((StatusGraphCtrl*)a, nFlags, point);
    }

    internal static unsafe void ttz(AutoStatusGraphCtrl* a)
    {
        ttj((StatusGraphCtrl*)a);
    }

    internal static unsafe int tub(adp* a)
    {
        return *(int*)((nint)a + 8);
    }

    internal static unsafe void tud(adp* a)
    {
        tuc(a, 0, -1);
    }

    internal static unsafe int* tue(adp* a)
    {
        return (int*)(*(int*)((nint)a + 4));
    }

    internal static unsafe int tuf(adp* a, int newElement)
    {
        int num = *(int*)((nint)a + 8);
        tuk(a, num, newElement);
        return num;
    }

    internal static unsafe void tug(adp* a, int nIndex, int nCount)
    {
        int num = nIndex + nCount;
        if (nIndex >= 0 && nCount >= 0)
        {
            int num2 = *(int*)((nint)a + 8);
            if (num <= num2 && num >= nIndex && num >= nCount)
            {
                int num3 = num2 - num;
                if (num3 != 0)
                {
                    uint num4 = (uint)(num3 * 4);
                    int num5 = *(int*)((nint)a + 4);
                    tpg((void*)(nIndex * 4 + num5), num4, (void*)(num * 4 + num5), num4);
                }

                *(int*)((nint)a + 8) = *(int*)((nint)a + 8) - nCount;
                return;
            }
        }

        AfxThrowInvalidArgException();
    }

    internal static unsafe void tui(adp* a, CArchive* b)
    {
        if (((*(int*)((nint)b + 24)) & 1) == 0)
        {
            aeii(b, (uint)(*(int*)((nint)a + 8)));
        }
        else
        {
            uint num = aeih(b);
            tuc(a, (int)num, -1);
        }

        tul(b, (int*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
    }

    internal static unsafe void tul(CArchive* ar, int* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        if (((*(int*)((nint)ar + 24)) & 1) == 0)
        {
            uint num = (uint)nCount;
            int* ptr = pElements;
            while (num > 0)
            {
                uint num2 = ((num >= 536870911) ? 536870911u : num);
                aeil(ar, ptr, num2 * 4u);
                num -= num2;
                ptr = (int*)((int)(num2 * 4) + (nint)ptr);
            }
        }
        else
        {
            uint num3 = (uint)nCount;
            int* ptr2 = pElements;
            while (num3 > 0)
            {
                uint num4 = ((num3 >= 536870911) ? 536870911u : num3);
                uint num5 = num4 * 4u;
                if (aeik(ar, ptr2, num5) != num5)
                {
                    AfxThrowArchiveException(3, 0);
                    return;
                }

                num3 -= num4;
                ptr2 = (int*)((int)(num4 * 4) + (nint)ptr2);
            }
        }
    }

    internal static unsafe void tvs()
    {
        _atexit_m((delegate*<void>)(&tvt));
    }

    internal static unsafe int tvw(CComboBox* a)
    {
        return SendMessageW(*(int*)((nint)a + 32), 326u, 0u, 0);
    }

    internal static unsafe uint tvx(CComboBox* a, int nIndex)
    {
        return (uint)SendMessageW(*(int*)((nint)a + 32), 336u, (uint)nIndex, 0);
    }

    internal static unsafe int tvy(CComboBox* a, int nIndex, uint dwItemData)
    {
        return SendMessageW(*(int*)((nint)a + 32), 337u, (uint)nIndex, (int)dwItemData);
    }

    internal static unsafe void* tvz(CComboBox* a, int nIndex)
    {
        return (void*)SendMessageW(*(int*)((nint)a + 32), 336u, (uint)nIndex, 0);
    }

    internal static unsafe int twa(CComboBox* a, int nIndex, void* pData)
    {
        return SendMessageW(*(int*)((nint)a + 32), 337u, (uint)nIndex, pData);
    }

    internal static unsafe int twf(CListCtrl* a)
    {
        return SendMessageW(*(int*)((nint)a + 32), 4100u, 0u, 0);
    }

    // The applet's session with the WLAN service (WlApplet+68), made on first use.
    internal static unsafe Session* tlh(WlApplet* a)
    {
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

    internal static unsafe void ArrayConstructString(void* p)
    {
        aedc((ATL.cj*)p);
    }

    internal static unsafe void ArrayDestroyString(void* p)
    {
        aedd((ATL.cj*)p);
    }

    // CArray<CString> (sb): destructor and SetSize.
    internal static unsafe void tiv(sb* a)
    {
        ArraySetSize(a, 0, -1, 4, &ArrayConstructString, &ArrayDestroyString);
    }

    internal static unsafe void tiy(sb* a, int nNewSize, int nGrowBy)
    {
        ArraySetSize(a, nNewSize, nGrowBy, 4, &ArrayConstructString, &ArrayDestroyString);
    }

    // CArray<CRuntimeClass*> (gi): SetSize and SetAtGrow.
    internal static unsafe void tls(gi* a, int nNewSize, int nGrowBy)
    {
        ArraySetSize(a, nNewSize, nGrowBy, 4);
    }

    internal static unsafe void tlt(gi* a, int nIndex, CRuntimeClass* newElement)
    {
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }

        if (nIndex >= *(int*)((nint)a + 8))
        {
            tls(a, nIndex + 1, -1);
        }

        *(int*)(nIndex * 4 + *(int*)((nint)a + 4)) = (int)newElement;
    }

    // The sheet's tab bar (PropTab at +276) is a CTabCtrlWithDisable: the Ctrl+Tab/PgUp/PgDn keys.
    internal static unsafe int rvr(CTabCtrlWithDisable* a, tagMSG* pMsg) => TabWithDisableTranslateKeys(a, pMsg);

    internal static unsafe int qzp(CDialog* a, uint nIDTemplate, CWnd* pParentWnd) => DialogCreate(a, nIDTemplate, pParentWnd);

    // IsTabEnabled of the sheet's tab iTab: the tabs are the pages in the order tfk adds them; a page's
    // enabled flag is WlPropPage+204 (ter/smu).
    internal static unsafe int tft(UserSheet* a, int iTab)
    {
        if (a == null)
        {
            return 1;
        }

        int offset;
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

        return smu(page);
    }

    // ---- UserSheet (392 bytes): WlPropSheet, the pages +252 status, +256 site monitor, +260 diagnostics, +264 information,
    // +268 connection management, +272 statistics (tfk), and the tab bar PropTab (a CTabCtrlWithDisable) at +276.
    internal static unsafe UserSheet* tff(UserSheet* a)
    {
        sna((WlPropSheet*)a);
        AfxSetVtbl((void*)((nint)a + 276), PropTabVtbl());
        AfxSetVtbl(a, UserSheetVtbl());
        return a;
    }

    private static unsafe AfxVtbl* userSheetVtbl;

    internal static unsafe AfxVtbl* UserSheetVtbl()
    {
        if (userSheetVtbl == null)
        {
            AfxVtbl* v = AfxNewVtbl();
            *v = *WlPropSheetVtbl();
            v->GetRuntimeClass = &UserSheetGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<UserSheet*, AFX_MSGMAP*>)(&tfi);
            v->PreTranslateMessage = (delegate*<CWnd*, tagMSG*, int>)(delegate*<UserSheet*, tagMSG*, int>)(&tfs);
            v->OnInitDialog = (delegate*<CWnd*, int>)(delegate*<UserSheet*, int>)(&UserSheetOnInitDialog);
            userSheetVtbl = v;
        }

        return userSheetVtbl;
    }

    // UserSheet::OnInitDialog: the sheet's own, then the tab bar PropTab (+276) subclasses the sheet's tab control
    // (AFX_IDC_TAB_CONTROL), so that tfs hands it the keys.
    internal static unsafe int UserSheetOnInitDialog(UserSheet* a)
    {
        int result = WlPropSheetVtbl()->OnInitDialog((CWnd*)a);
        aekw((CWnd*)((nint)a + 276), GetDlgItem(((CWnd*)a)->m_hWnd, AFX_IDC_TAB_CONTROL));
        return result;
    }

    internal static unsafe CRuntimeClass* UserSheetGetRuntimeClass(CObject* obj) => UserSheetGetThisClass();

    private static unsafe CRuntimeClass* userSheetClass;

    // UserSheet's runtime class (CreateObject tfb, base WlPropSheet).
    internal static unsafe CRuntimeClass* UserSheetGetThisClass()
    {
        if (userSheetClass == null)
        {
            userSheetClass = AfxNewRuntimeClass("UserSheet", 392, 0xFFFFu, tfc(), &tfb);
        }

        return userSheetClass;
    }

    private static unsafe AFX_MSGMAP* userSheetMap;

    // UserSheet's message map: no entry is shown by the code (tfr, tgb, tgf answer messages whose ids it does not name);
    // the rest goes to WlPropSheet's map.
    internal static unsafe AFX_MSGMAP* tfj()
    {
        if (userSheetMap == null)
        {
            userSheetMap = AfxNewMessageMap(&snf, 0);
        }

        return userSheetMap;
    }

    private static unsafe AfxVtbl* propTabVtbl;

    // PropTab / CTabCtrlWithDisable: its map and its arrow keys (TabWithDisablePreTranslateMessage).
    internal static unsafe AfxVtbl* PropTabVtbl()
    {
        if (propTabVtbl == null)
        {
            AfxVtbl* v = AfxNewVtbl();
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<CTabCtrlWithDisable*, AFX_MSGMAP*>)(&TabWithDisableGetMessageMap);
            v->PreTranslateMessage = (delegate*<CWnd*, tagMSG*, int>)(delegate*<CTabCtrlWithDisable*, tagMSG*, int>)(&TabWithDisablePreTranslateMessage);
            propTabVtbl = v;
        }

        return propTabVtbl;
    }

    // ---- WlDialog (164 bytes): CDialog, +148 created (tpc), +152 parent window, +156 template id, +160 applet (tko).
    internal static unsafe WlDialog* tov(WlDialog* a, uint nIDTemplate, int pParentWnd)
    {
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
            AfxVtbl* v = AfxNewVtbl();
            v->GetRuntimeClass = &WlDialogGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<WlDialog*, AFX_MSGMAP*>)(&toz);
            wlDialogVtbl = v;
        }

        return wlDialogVtbl;
    }

    internal static unsafe CRuntimeClass* WlDialogGetRuntimeClass(CObject* obj) => WlDialogGetThisClass();

    private static unsafe CRuntimeClass* wlDialogClass;

    // WlDialog's runtime class (CreateObject tor, base CDialog).
    internal static unsafe CRuntimeClass* WlDialogGetThisClass()
    {
        if (wlDialogClass == null)
        {
            wlDialogClass = AfxNewRuntimeClass("WlDialog", 164, 0xFFFFu, tos(), &tor);
        }

        return wlDialogClass;
    }

    private static unsafe AFX_MSGMAP* wlDialogMap;

    // WlDialog's message map: no entry is shown by the code.
    internal static unsafe AFX_MSGMAP* tpa()
    {
        if (wlDialogMap == null)
        {
            wlDialogMap = AfxNewMessageMap(null, 0);
        }

        return wlDialogMap;
    }

    private static unsafe AFX_MSGMAP* statusGraphMap;

    // StatusGraphCtrl's message map: its handlers (ttc a message, tti a mouse message) do not show which message.
    internal static unsafe AFX_MSGMAP* tsj()
    {
        if (statusGraphMap == null)
        {
            statusGraphMap = AfxNewMessageMap(null, 0);
        }

        return statusGraphMap;
    }

    private static unsafe AFX_MSGMAP* autoStatusGraphMap;

    // AutoStatusGraphCtrl's message map: no entry is shown by the code; the rest goes to StatusGraphCtrl's map.
    internal static unsafe AFX_MSGMAP* tto()
    {
        if (autoStatusGraphMap == null)
        {
            autoStatusGraphMap = AfxNewMessageMap(&tsj, 0);
        }

        return autoStatusGraphMap;
    }

    private static unsafe CRuntimeClass* wlAppletClass;

    // WlApplet's runtime class (UserApplet's base, tes); a CCmdTarget. WlApplet: +32 the app, +44 visible,
    // +60/+64 flags (ten/teo), +68 its Session (tlh); 72 bytes.
    internal static unsafe CRuntimeClass* tkq()
    {
        if (wlAppletClass == null)
        {
            wlAppletClass = AfxNewRuntimeClass("WlApplet", 72, 0xFFFFu, AfxClass("CCmdTarget"), null);
        }

        return wlAppletClass;
    }
}
