internal unsafe partial class Module1
{
    internal static void wkj(KeyInputDlg* that)
    {
        int inEditGroupAccept;
        inEditGroupAccept = wkh(
          that,
          (KeyInputDlg._tKeyInEditGroup*)((nint)that + 24));
        if (inEditGroupAccept == 0) {
            *(int*)((nint)that + 192) = 1;
            if (*(int*)((nint)that + 20) != 0) {
                EndDialog(*(HWND__**)((nint)that + 8), 1);
            }

            return;
        }

        wkg(that, inEditGroupAccept);
    }

    internal static void wkk(KeyInputDlg* that)
    {
        *(int*)((nint)that + 192) = 0;
        if (*(int*)((nint)that + 20) != 0) {
            EndDialog(*(HWND__**)((nint)that + 8), 0);
        }
    }

    internal static int wkm(KeyInputDlg* that)
    {
        nint distance;
        short prev;
        short* currChars;
        short curr;
        short* newChars;
        int newCount;
        newCount = *(int*)((nint)that + 48);
        if (newCount != *(int*)((nint)that + 196)) {
            return 1;
        } else if (newCount != 0) {
            return 0;
        } else {
            currChars = (short*)((nint)that + 204);
            newChars = (short*)((nint)that + 56);
            prev = *newChars;
            curr = *currChars;
            distance = (nint)newChars - (nint)currChars;
            while (prev >= curr) {
                if (prev > curr) {
                    return 1;
                }

                if (prev == 0) {
                    return 0;
                }

                currChars++;
                prev = *(short*)((nint)currChars + distance);
                curr = *currChars;
            }

            return 1;
        }
    }

    internal static ATL.cj* wlt(CStringList* that, __POSITION* position)
    {
        if (position == null) {
            AfxThrowInvalidArgException();
        }

        return (ATL.cj*)((nint)position + 8);
    }

    internal static void wlu()
    {
        _atexit_m((delegate*<void>)(&wlv));
    }

    internal static bool wly(
      CComCtlWrapper.ImageList_GetImageCount_Type* that)
    {
        return *(int*)that == 0;
    }

    internal static bool wmd(
      CComCtlWrapper.ImageList_Remove_Type* that)
    {
        return *(int*)that == 0;
    }

    internal static void* wmg(CPlex* that)
    {
        return (void*)((nint)that + 4);
    }

    internal static int wml(CListBox* that)
    {
        return SendMessageW(*(HWND__**)((nint)that + 32), 395, 0, 0);
    }

    internal static int wmm(CListBox* that)
    {
        return SendMessageW(*(HWND__**)((nint)that + 32), 392, 0, 0);
    }

    internal static int wmn(CListBox* that, int nSelect)
    {
        return SendMessageW(
          *(HWND__**)((nint)that + 32),
          390,
          (uint)nSelect,
          0);
    }

    internal static int wmo(
      CListBox* that,
      int nIndex,
      uint dwItemData)
    {
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            410,
            (uint)nIndex,
            (int)dwItemData);
    }

    internal static void* wmp(CListBox* that, int nIndex)
    {
        return
          (void*)
          SendMessageW(*(HWND__**)((nint)that + 32), 409,
            (uint)nIndex, 0);
    }

    internal static int wmq(
      CListBox* that,
      int nIndex,
      void* pData)
    {
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            410,
            (uint)nIndex,
            (int)pData);
    }

    internal static int wmr(
      CListBox* that,
      int* cxEachStop)
    {
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            402,
            1,
            (int)cxEachStop);
    }

    internal static int wms(
      CListBox* that,
      int nIndexStart,
      char* lpszFind)
    {
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            418,
            (uint)nIndexStart,
            (int)lpszFind);
    }

    internal static int wmt(
      CListBox* that,
      char* lpszItem)
    {
        return SendMessageW(*(HWND__**)((nint)that + 32), 384,
          0,
          (int)lpszItem);
    }

    internal static int wmu(CListBox* that, uint nIndex)
    {
        return SendMessageW(*(HWND__**)((nint)that + 32), 386,
          nIndex, 0);
    }

    internal static int wmv(
      CListBox* that,
      int nIndex,
      char* lpszItem)
    {
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            385,
            (uint)nIndex,
            (int)lpszItem);
    }

    internal static int wmw(
      CListBox* that,
      int nStartAfter,
      char* lpszItem)
    {
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            399,
            (uint)nStartAfter,
            (int)lpszItem);
    }

    internal static int wmx(
      CComboBox* that,
      int nStartAfter,
      char* lpszString)
    {
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            333,
            (uint)nStartAfter,
            (int)lpszString);
    }

    internal static ActionData* wna(WlControlPanelApp* that)
    {
        return ((ActionData*)*(int*)((nint)that + 220));
    }

    internal static int wnr(
      ActionData* that,
      tagACTION_ATTRIBUTE eAttribute)
    {
        return
          *(int*)((nint)(that) + 4 +
            (nint)(int)eAttribute *
              4);
    }

    internal static int wns(
      ActionData* that,
      tagACTION_ATTRIBUTE eAttribute)
    {
        return 1;
    }

    internal static void wny(
      CImageComboBox* that,
      CImageList* imageList)
    {
        *(int*)((nint)that + 116) = (int)(imageList);
    }

    internal static void woa(
      CImageListBox* that,
      CImageList* imageList)
    {
        *(int*)((nint)that + 116) = (int)(imageList);
    }

    internal static int wof(ActContDlg* that)
    {
        return 0;
    }

    internal static ATL.cj* woh(ActContDlg* that)
    {
        return (ATL.cj*)((nint)that + 164);
    }

    internal static void woi(
      ActDlg* that,
      int bWizard)
    {
        *(int*)((nint)that + 208) = bWizard;
    }

    internal static CStrEncList* wok(CGenericListDlg* that)
    {
        return (CStrEncList*)
          ((nint)(that) +
            156);
    }

    internal static CRuntimeClass* woq()
    {
        return aeeg();
    }

    internal static void wow(
      ActContDlg* that,
      CDataExchange* pDX)
    {
    }

    internal static int woy(ActContDlg* that)
    {
        qzx((CBaseDlg*)that);
        return 1;
    }

    internal static void woz(
      ActContDlg* that,
      int bEnable)
    {
        CObject* selData = ((CObject*)*(int*)((nint)that + 152));
        if (selData != null) {
            if (*(int*)((nint)that + 160) != 0) {
                if (aend(
                      selData,
                      xrt()) !=
                  0) {
                    ProfilesDlgSetModified(
                      (ProfilesDlg*)selData,
                      bEnable);
                } else if (
                  aend(
                    selData,
                    ActionPageGetThisClass()) != 0) {
                    yhs(
                      selData,
                      bEnable);
                }
            }
        }
    }

    internal static AFX_MSGMAP* wpb(ActContDlg* that)
    {
        return wpc();
    }

    internal static void wpd(ActContDlg* that)
    {
    }

    internal static void wpe(ActContDlg* that)
    {
    }

    internal static CRuntimeClass* wpg()
    {
        return wor();
    }

    internal static tagACT_NODE_DATA*
      wpl(tagACT_NODE_DATA* that)
    {
        abyn((ActDBInfo*)((nint)that + 4));
        return that;
    }

    internal static void wpm(tagACT_NODE_DATA* that)
    {
        wnt((ActDBInfo*)((nint)that + 4));
    }

    internal static void wpp(
      ActDlg* that,
      CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* wpq(ActDlg* that)
    {
        return wpr();
    }

    internal static CRuntimeClass* wps()
    {
        return wor();
    }

    internal static tagCONT_NODE_DATA*
      wpx(tagCONT_NODE_DATA* that)
    {
        abys((ContDBInfo*)((nint)that + 4));
        return that;
    }

    internal static void wpy(tagCONT_NODE_DATA* that)
    {
        wnw((ContDBInfo*)((nint)that + 4));
    }

    internal static void wqb(
      ContDlg* that,
      CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* wqc(ContDlg* that)
    {
        return wqd();
    }

    internal static CRuntimeClass* wqe()
    {
        return wph();
    }

    internal static void wqk(
      IntrinsicActDlg* that,
      CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP*
      wql(IntrinsicActDlg* that)
    {
        return wqm();
    }

    internal static CRuntimeClass* wqo()
    {
        return wph();
    }

    internal static void wqu(
      VpnActDlg* that,
      CDataExchange* pDX)
    {
        DDX_Control(
          pDX,
          4254,
          (CWnd*)((nint)(that) + 212));
        DDX_Control(
          pDX,
          4252,
          (CWnd*)((nint)(that) + 328));
        DDX_Check(
          pDX,
          4249,
          (int*)((nint)(that) + 444));
        DDX_Control(
          pDX,
          4257,
          (CWnd*)((nint)(that) + 448));
        DDX_Check(
          pDX,
          4250,
          (int*)((nint)(that) + 564));
        DDX_Control(
          pDX,
          4443,
          (CWnd*)((nint)(that) + 568));
        DDX_Control(
          pDX,
          4450,
          (CWnd*)((nint)(that) + 684));
        DDX_Control(
          pDX,
          4452,
          (CWnd*)((nint)(that) + 800));
    }

    internal static AFX_MSGMAP* wqv(VpnActDlg* that)
    {
        return wqw();
    }

    internal static void wrd(VpnActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wre(VpnActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wrf(VpnActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wrg(VpnActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wrh(VpnActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wri(VpnActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wrj(VpnActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* wrk()
    {
        return wph();
    }

    internal static void wrq(
      HotspotActDlg* that,
      CDataExchange* pDX)
    {
        DDX_Control(
          pDX,
          4253,
          (CWnd*)((nint)(that) + 212));
        ATL.cj* host = (ATL.cj*)((nint)that + 328);
        DDX_Text(
          pDX,
          4255,
          host);
        DDV_MaxChars(
          pDX,
          host,
          255);
        ATL.cj* password = (ATL.cj*)((nint)that + 332);
        DDX_Text(
          pDX,
          4256,
          password);
        DDV_MaxChars(
          pDX,
          password,
          255);
        DDX_Check(
          pDX,
          4251,
          (int*)((nint)(that) + 336));
        DDX_Control(
          pDX,
          4257,
          (CWnd*)((nint)(that) + 340));
    }

    internal static AFX_MSGMAP* wrr(HotspotActDlg* that)
    {
        return wrs();
    }

    internal static void wry(HotspotActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wrz(HotspotActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wsa(HotspotActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* wsb()
    {
        return wph();
    }

    internal static void wsh(
      PrinterActDlg* that,
      CDataExchange* pDX)
    {
        DDX_Control(
          pDX,
          4260,
          (CWnd*)((nint)(that) + 212));
        DDX_Control(
          pDX,
          4257,
          (CWnd*)((nint)(that) + 332));
    }

    internal static AFX_MSGMAP*
      wsi(PrinterActDlg* that)
    {
        return wsj();
    }

    internal static int wsk(PrinterActDlg* that)
    {
        int matchStatus;
        int result;
        if (aedz(
              (ATL.cj*)(*(int*)((nint)that + 172) + 12),
              aedf(
                (ATL.et*)((nint)(that) + 188))) == 0) {
            matchStatus = 0;
        } else {
            matchStatus = 1;
        }

        if (matchStatus != 0) {
            result = 1;
        } else {
            result = 0;
        }

        return result;
    }

    internal static void wso(PrinterActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wsp(PrinterActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* wsq()
    {
        return wph();
    }

    internal static void wsw(
      ScriptActDlg* that,
      CDataExchange* pDX)
    {
        DDX_Check(
          pDX,
          4262,
          (int*)((nint)(that) + 220));
        DDX_Check(
          pDX,
          4263,
          (int*)((nint)(that) + 224));
        DDX_Control(
          pDX,
          4257,
          (CWnd*)((nint)(that) + 228));
    }

    internal static AFX_MSGMAP*
      wsx(ScriptActDlg* that)
    {
        return wsy();
    }

    internal static int wsz(ScriptActDlg* that)
    {
        int matchStatus;
        int result;
        if (aedz(
              (ATL.cj*)(*(int*)((nint)that + 172) + 12),
              aedf(
                (ATL.et*)((nint)(that) + 188))) == 0) {
            matchStatus = 0;
        } else {
            matchStatus = 1;
        }

        if (matchStatus != 0) {
            result = 1;
        } else {
            result = 0;
        }

        return result;
    }

    internal static void wtc(ScriptActDlg* that)
    {
        wte(that, 1);
    }

    internal static void wtd(ScriptActDlg* that)
    {
        wte(that, 0);
    }

    internal static void wtf(ScriptActDlg* that)
    {
        aeir((CWnd*)that, 1);
        if (*(int*)((nint)that + 220) != 0) {
            aeed(
              aeeb(
                (CWnd*)that,
                4261),
              1);
            aeed(
              aeeb(
                (CWnd*)that,
                4265),
              1);
        } else {
            aeed(
              aeeb(
                (CWnd*)that,
                4261),
              0);
            aeed(
              aeeb(
                (CWnd*)that,
                4265),
              0);
            aedn(
              (ATL.et*)((nint)(that) +
                212));
            aeir((CWnd*)that, 0);
        }

        woz((ActContDlg*)that, 1);
    }

    internal static void wtg(ScriptActDlg* that)
    {
        aeir((CWnd*)that, 1);
        if (*(int*)((nint)that + 224) != 0) {
            aeed(
              aeeb(
                (CWnd*)that,
                4264),
              1);
            aeed(
              aeeb(
                (CWnd*)that,
                4266),
              1);
        } else {
            aeed(
              aeeb(
                (CWnd*)that,
                4264),
              0);
            aeed(
              aeeb(
                (CWnd*)that,
                4266),
              0);
            aedn(
              (ATL.et*)((nint)(that) +
                216));
            aeir((CWnd*)that, 0);
        }

        woz((ActContDlg*)that, 1);
    }

    internal static void wth(ScriptActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* wti()
    {
        return wph();
    }

    internal static void wto(
      MapDriveActDlg* that,
      CDataExchange* pDX)
    {
        DDX_Control(
          pDX,
          4257,
          (CWnd*)((nint)(that) + 328));
        DDX_Control(
          pDX,
          4284,
          (CWnd*)((nint)(that) + 212));
        DDX_Check(
          pDX,
          4289,
          (int*)((nint)(that) + 444));
    }

    internal static AFX_MSGMAP*
      wtp(MapDriveActDlg* that)
    {
        return wtq();
    }

    internal static int wts(MapDriveActDlg* that)
    {
        int matchStatus;
        int result;
        if (aedz(
              (ATL.cj*)(*(int*)((nint)that + 172) + 12),
              aedf(
                (ATL.et*)((nint)(that) + 188))) == 0) {
            matchStatus = 0;
        } else {
            matchStatus = 1;
        }

        if (matchStatus != 0) {
            result = 1;
        } else {
            result = 0;
        }

        return result;
    }

    internal static int wtu(MapDriveActDlg* that)
    {
        woy((ActContDlg*)that);
        if (oqy != 0) {
            aeec(
              aeeb(
                (CWnd*)that,
                4283),
              5);
            aeed(
              aeeb(
                (CWnd*)that,
                4283),
              1);
        }

        aedg(
          (CWnd*)((nint)(that) + 328),
          aedf(
            (ATL.et*)(*(int*)((nint)that + 172) + 12)));
        wtv(that);
        *(int*)((nint)that + 160) = 1;
        return 1;
    }

    internal static void wtz(MapDriveActDlg* that)
    {
        aeed(
          aeeb(
            (CWnd*)that,
            4282),
          1);
    }

    internal static void wub(MapDriveActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wuc(MapDriveActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* wud()
    {
        return aeeg();
    }

    internal static void wuj(
      CreateMappingsDlg* that,
      CDataExchange* pDX)
    {
        DDX_Control(
          pDX,
          4285,
          (CWnd*)((nint)(that) + 172));
        DDX_Control(
          pDX,
          4286,
          (CWnd*)((nint)(that) + 288));
        DDX_Check(
          pDX,
          4288,
          (int*)((nint)(that) + 408));
        DDX_Control(
          pDX,
          4198,
          (CWnd*)((nint)(that) + 412));
        DDX_Control(
          pDX,
          4200,
          (CWnd*)((nint)(that) + 528));
    }

    internal static AFX_MSGMAP*
      wuk(CreateMappingsDlg* that)
    {
        return wul();
    }

    internal static void wur(CreateMappingsDlg* that)
    {
        aeir((CWnd*)that, 1);
        aeed(
          aeeb(
            (CWnd*)that,
            4198),
          *(int*)((nint)that + 408));
        aeed(
          aeeb(
            (CWnd*)that,
            4200),
          *(int*)((nint)that + 408));
    }

    internal static CRuntimeClass* wuy()
    {
        return wph();
    }

    internal static void wve(
      ShareActDlg* that,
      CDataExchange* pDX)
    {
        DDX_Control(
          pDX,
          4257,
          (CWnd*)((nint)(that) + 328));
        DDX_Control(
          pDX,
          4392,
          (CWnd*)((nint)(that) + 212));
        DDX_Check(
          pDX,
          4395,
          (int*)((nint)(that) + 444));
        DDX_Control(
          pDX,
          4198,
          (CWnd*)((nint)(that) + 448));
        DDX_Control(
          pDX,
          4200,
          (CWnd*)((nint)(that) + 564));
    }

    internal static AFX_MSGMAP*
      wvf(ShareActDlg* that)
    {
        return wvg();
    }

    internal static int wvi(ShareActDlg* that)
    {
        int matchStatus;
        int result;
        if (aedz(
              (ATL.cj*)(*(int*)((nint)that + 172) + 12),
              aedf(
                (ATL.et*)((nint)(that) + 188))) == 0) {
            matchStatus = 0;
        } else {
            matchStatus = 1;
        }

        if (matchStatus != 0) {
            result = 1;
        } else {
            result = 0;
        }

        return result;
    }

    internal static int wvk(ShareActDlg* that)
    {
        woy((ActContDlg*)that);
        aedg(
          (CWnd*)((nint)(that) + 328),
          aedf(
            (ATL.et*)(*(int*)((nint)that + 172) + 12)));
        wvn(that);
        wvl(that);
        *(int*)((nint)that + 160) = 1;
        return 1;
    }

    internal static void wvq(ShareActDlg* that)
    {
        aeed(
          aeeb(
            (CWnd*)that,
            4394),
          1);
    }

    internal static void wvr(ShareActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wvs(ShareActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wvt(ShareActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static void wvu(ShareActDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* wvv()
    {
        return aeeg();
    }

    internal static void wwb(
      CreateSharesDlg* that,
      CDataExchange* pDX)
    {
        DDX_Control(
          pDX,
          4286,
          (CWnd*)((nint)(that) + 176));
        DDX_Check(
          pDX,
          4389,
          (int*)((nint)(that) + 528));
        DDX_Control(
          pDX,
          4390,
          (CWnd*)((nint)(that) + 296));
        DDX_Control(
          pDX,
          4391,
          (CWnd*)((nint)(that) + 412));
    }

    internal static AFX_MSGMAP*
      wwc(CreateSharesDlg* that)
    {
        return wwd();
    }

    internal static void wwe(CreateSharesDlg* that)
    {
        aegw((CWnd*)that);
    }

    internal static void wwi(CreateSharesDlg* that)
    {
        wwm(that);
    }

    internal static CRuntimeClass* wwo()
    {
        return wpt();
    }

    internal static void wwu(
      ContainerMainDlg* that,
      CDataExchange* pDX)
    {
        DDX_Control(
          pDX,
          4279,
          (CWnd*)((nint)(that) + 264));
        DDX_Control(
          pDX,
          4271,
          (CWnd*)((nint)(that) + 380));
        DDX_Control(
          pDX,
          4272,
          (CWnd*)((nint)(that) + 496));
        DDX_Control(
          pDX,
          4273,
          (CWnd*)((nint)(that) + 620));
        DDX_Radio(
          pDX,
          4277,
          (int*)((nint)(that) + 744));
    }

    internal static AFX_MSGMAP*
      wwv(ContainerMainDlg* that)
    {
        return www();
    }

    internal static void wxg(ContainerMainDlg* that)
    {
        HWND__* wnd = *(HWND__**)((nint)that + 412);
        *(int*)((nint)that + 756) = SendMessageW(
          wnd,
          327,
          0,
          0);
        woz((ActContDlg*)that, 1);
    }

    internal static void wxh(ContainerMainDlg* that)
    {
        aeed(
          aeeb(
            (CWnd*)that,
            4274),
          1);
    }

    internal static void wxn(ContainerMainDlg* that)
    {
        int enableFirst, enableSecond;
        enableFirst = SendMessageW(
            *(HWND__**)((nint)that + 652),
            395,
            0,
            0) >
            1
          ? 1
          : 0;
        aeed(
          aeeb(
            (CWnd*)that,
            4277),
          enableFirst);
        enableSecond = SendMessageW(
            *(HWND__**)((nint)that + 652),
            395,
            0,
            0) >
            1
          ? 1
          : 0;
        aeed(
          aeeb(
            (CWnd*)that,
            4278),
          enableSecond);
    }

    internal static void wxo(ContainerMainDlg* that)
    {
        HWND__* wnd;
        int enable, selection, lastIndex;
        aeed(
          aeeb(
            (CWnd*)that,
            4280),
          1);
        aeir((CWnd*)that, 1);
        if (*(int*)((nint)that + 744) == 0 &&
          SendMessageW(
            *(HWND__**)((nint)that + 652),
            392,
            0,
            0) !=
            0) {
            enable = 1;
        } else {
            enable = 0;
        }

        aeed(
          aeeb(
            (CWnd*)that,
            4275),
          enable);
        if (*(int*)((nint)that + 744) == 0) {
            selection = SendMessageW(
              *(HWND__**)((nint)that + 652),
              392,
              0,
              0);
            wnd = *(HWND__**)((nint)that + 652);
            lastIndex = SendMessageW(
                wnd,
                395,
                0,
                0) -
              1;
            if (selection != lastIndex) {
                enable = 1;
            } else {
                enable = 0;
            }
        } else {
            enable = 0;
        }

        aeed(
          aeeb(
            (CWnd*)that,
            4276),
          enable);
    }

    internal static void wxq(ContainerMainDlg* that)
    {
        if (SendMessageW(
              *(HWND__**)((nint)that + 652),
              392,
              0,
              0) !=
            -1) {
            wxo(that);
        }

        woz((ActContDlg*)that, 1);
    }

    internal static void wxr(ContainerMainDlg* that)
    {
        if (SendMessageW(
              *(HWND__**)((nint)that + 652),
              392,
              0,
              0) !=
            -1) {
            wxo(that);
        }

        woz((ActContDlg*)that, 1);
    }

    internal static void wxt(ContainerMainDlg* that)
    {
        wxs(that, 1);
    }

    internal static void wxu(ContainerMainDlg* that)
    {
        wxs(that, 0);
    }

    internal static int wxx(void* pItemDataPtr)
    {
        int itemData = 0;
        if (oqy == 0) {
            itemData = *(int*)((nint)(pItemDataPtr) + 4);
        }

        return itemData;
    }

    internal static void wyb(ContainerMainDlg* that)
    {
        woz((ActContDlg*)that, 1);
    }

    internal static bool StringNotEquals(
      ATL.cj* str1,
      ATL.cj* str2)
    {
        int equal;
        if (aedz(
              str1,
              aedf(
                (ATL.et*)str2)) ==
            0) {
            equal = 0;
        } else {
            equal = 1;
        }

        return equal != 0;
    }

    internal static __POSITION* wyd(xy* that)
    {
        return ((__POSITION*)*(int*)((nint)that + 4));
    }

    internal static MapDriveData* wye(
      xy* that,
      __POSITION** rPosition)
    {
        xy.CNode* position;
        position = ((xy.CNode*)*(int*)(rPosition));
        *rPosition = ((__POSITION*)*(int*)(position));
        return (MapDriveData*)((nint)position + 8);
    }

    internal static __POSITION* wyh(xz* that)
    {
        return ((__POSITION*)*(int*)((nint)that + 4));
    }

    internal static ShareData* wyi(
      xz* that,
      __POSITION** rPosition)
    {
        xz.CNode* position;
        position = ((xz.CNode*)*(int*)(rPosition));
        *rPosition = ((__POSITION*)*(int*)(position));
        return (ShareData*)((nint)position + 8);
    }

    internal static void wyq(
      CArchive* ar,
      MapDriveData* pElements,
      int nCount)
    {
        void* idxCount;
        uint cb;
        uint remaining;
        uint blockSize;
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }

        if ((*(uint*)((nint)(ar) + 24) & 1) == 0) {
            remaining = (uint)nCount;
            idxCount = pElements;
            if (nCount != 0)
                do {
                    if (remaining < 107374182) {
                        blockSize = remaining;
                    } else {
                        blockSize = 107374182;
                    }

                    cb = blockSize * 20;
                    aeil(ar, idxCount, cb);
                    remaining -= blockSize;
                    idxCount = (void*)((nint)(idxCount) +
                      (nint)(cb));
                } while (0 < remaining);
        } else {
            remaining = (uint)nCount;
            idxCount = pElements;
            if (nCount != 0)
                do {
                    if (remaining < 107374182) {
                        blockSize = remaining;
                    } else {
                        blockSize = 107374182;
                    }

                    cb = blockSize * 20;
                    if (aeik(ar, idxCount, cb) !=
                      cb) {
                        AfxThrowArchiveException(
                          3,
                          0);
                        return;
                    }

                    remaining -= blockSize;
                    idxCount = (void*)((nint)(idxCount) +
                      (nint)(cb));
                } while (0 < remaining);
        }
    }

    internal static void wyt(
      CArchive* ar,
      ShareData* pElements,
      int nCount)
    {
        void* idxCount;
        uint cb;
        uint remaining;
        uint blockSize;
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }

        if ((*(uint*)((nint)(ar) + 24) & 1) == 0) {
            remaining = (uint)nCount;
            idxCount = pElements;
            if (nCount != 0)
                do {
                    if (remaining < 89478485) {
                        blockSize = remaining;
                    } else {
                        blockSize = 89478485;
                    }

                    cb = blockSize *
                      24;
                    aeil(ar, idxCount, cb);
                    remaining -= blockSize;
                    idxCount = (void*)((nint)(idxCount) +
                      (nint)(cb));
                } while (0 < remaining);
        } else {
            remaining = (uint)nCount;
            idxCount = pElements;
            if (nCount != 0)
                do {
                    if (remaining < 89478485) {
                        blockSize = remaining;
                    } else {
                        blockSize = 89478485;
                    }

                    cb = blockSize * 24;
                    if (aeik(ar, idxCount, cb) !=
                      cb) {
                        AfxThrowArchiveException(
                          3,
                          0);
                        return;
                    }

                    remaining -= blockSize;
                    idxCount = (void*)((nint)(idxCount) +
                      (nint)(cb));
                } while (0 < remaining);
        }
    }

    internal static void xac()
    {
        _atexit_m((delegate*<void>)(&xad));
    }

    internal static void xae(CWnd* that)
    {
        *((byte*)((nint)(that) + 32) +
          4) = 1;
    }

    internal static void xah(
      CCheckListBox* that)
    {
        aena((CListBox*)that);
    }

    internal static CRuntimeClass* xak()
    {
        return aeeg();
    }

    internal static void xaq(
      CMOptions* that,
      CDataExchange* pDX)
    {
        DDX_Check(
          pDX,
          4361,
          (int*)((nint)(that) + 152));
        DDX_Check(
          pDX,
          4362,
          (int*)((nint)(that) + 156));
        DDX_Control(
          pDX,
          4363,
          (CWnd*)((nint)(that) + 172));
        DDX_Check(
          pDX,
          4364,
          (int*)((nint)(that) + 160));
        DDX_Check(
          pDX,
          4476,
          (int*)((nint)(that) + 164));
    }

    internal static AFX_MSGMAP* xar(CMOptions* that)
    {
        return xas();
    }

    internal static int xat(CMOptions* that)
    {
        qzx((CBaseDlg*)that);
        xau(that);
        return 1;
    }

    internal static void xcd()
    {
        _atexit_m((delegate*<void>)(&xce));
    }

    internal static tagCommonCurrentPolicyInfo*
      xch(ConnMgmtDataBase* that)
    {
        return
          (tagCommonCurrentPolicyInfo*)((nint)(that) + 4);
    }

    internal static int xci(ConnMgmtDataBase* that)
    {
        return *(int*)((nint)that + 48);
    }

    internal static __POSITION* xeg(CPtrList* that)
    {
        return ((__POSITION*)*(int*)((nint)that + 4));
    }

    internal static void** xeh(
      CPtrList* that,
      __POSITION** rPosition)
    {
        CPtrList.CNode* position;
        position = ((CPtrList.CNode*)*(int*)(rPosition));
        if (position == null) {
            AfxThrowInvalidArgException();
        }

        *rPosition = ((__POSITION*)*(int*)(position));
        return (void**)((nint)position + 8);
    }

    internal static void** xei(
      CPtrList* that,
      __POSITION* position)
    {
        if (position == null) {
            AfxThrowInvalidArgException();
        }

        return (void**)((nint)position + 8);
    }

    internal static void xej()
    {
        _atexit_m((delegate*<void>)(&xek));
    }

    internal static void xel(
      CWnd* that,
      CMenu* pPopupMenu,
      uint nIndex,
      int bSysMenu)
    {
        aeef(that);
    }

    internal static int xem(CButton* that)
    {
        return SendMessageW(*(HWND__**)((nint)that + 32), 240, 0, 0);
    }

    internal static void xen(
      CButton* that,
      int nCheck)
    {
        SendMessageW(
          *(HWND__**)((nint)that + 32),
          241,
          (uint)nCheck,
          0);
    }

    internal static int xeo(
      CListCtrl* that,
      int nItem,
      uint dwData)
    {
        return
          aenr(
            that,
            nItem,
            0,
            4,
            0,
            0,
            0,
            0,
            (int)
            dwData);
    }

    internal static int xep(
      CListCtrl* that,
      int nItem)
    {
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            4104,
            (uint)nItem, 0);
    }

    internal static int xeq(
      CSyncObject* that,
      int dwTimeout,
      int* pReserved)
    {
        return 1;
    }

    internal static void xey(
      ConnMgmtDataBase* that)
    {
    }

    internal static void xez(
      ConnMgmtDataBase* that)
    {
    }

    internal static void xfa(
      ConnMgmtDataBase* that)
    {
    }

    internal static void xfb(
      ConnMgmtDataBase* that,
      int bConnect)
    {
    }

    internal static int xfc(
      ConnMgmtDataBase* that)
    {
        return -1;
    }

    internal static ulong xfe(
      ConnMgmtDataBase* that)
    {
        return 0;
    }

    internal static void xff(
      ConnMgmtDataBase* that,
      int bSet,
      int bNotify)
    {
    }

    internal static void xfg(
      ConnMgmtDataBase* that,
      CStringList* pList)
    {
    }

    internal static void xfh(
      ConnMgmtDataBase* that,
      WLRemoting.CMOptionsInfo pOptions)
    {
    }

    internal static CStringList* xfi(NewRuleDlg* that)
    {
        return ((CStringList*)*(int*)((nint)that + 324));
    }

    internal static int xfj(
      CMWizardSheet* that)
    {
        return *(int*)((nint)that + 392);
    }

    // ---- the base dialog, class objects and constructors of the action/container dialogs ----

    // CBaseDlg::OnInitDialog: the dialog's own, then the translation of its texts when asked for (+148, BaseDlgSetLocalize).
    internal static int qzx(CBaseDlg* that)
    {
        DialogOnInitDialog((CDialog*)that);
        if (*(int*)((nint)that + 148) != 0) {
            LocalizeDialog((CWnd*)that, 1);
        }

        return 1;
    }

    private static int rcActContDlg, rcActDlg, rcContDlg, rcProfilesDlg;

    // RUNTIME_CLASS(ActContDlg): the base of ActDlg and ContDlg.
    internal static CRuntimeClass* wor()
    {
        return MakeRuntimeClass(ref rcActContDlg, "ActContDlg", 0, aeeg());
    }

    // RUNTIME_CLASS(ActDlg): the base of the action dialogs.
    internal static CRuntimeClass* wph()
    {
        return MakeRuntimeClass(ref rcActDlg, "ActDlg", 212, wor());
    }

    // RUNTIME_CLASS(ContDlg): the base of ContainerMainDlg.
    internal static CRuntimeClass* wpt()
    {
        return MakeRuntimeClass(ref rcContDlg, "ContDlg", 0, wor());
    }

    // RUNTIME_CLASS(ProfilesDlg): the parent that ActContDlg::woz tells from an ActionPage.
    internal static CRuntimeClass* xrt()
    {
        return MakeRuntimeClass(ref rcProfilesDlg, "ProfilesDlg", 0, aeeg());
    }

    // ActContDlg members: CDialog (148 bytes, the MFC stand-in's AfxConstructDialog), +148 translate texts (CBaseDlg),
    // +152 parent (ProfilesDlg or ActionPage), +160 initialised, +164 CString, +168 mode, +172 node data
    // (tagACT_NODE_DATA / tagCONT_NODE_DATA: name at +12), +188 CString: the name when the dialog was made
    // (wsk, wsz, wts, wvi compare it). The dialog templates are not in the first commit: template id 0.
    internal static void ActContDlgInit(
      ActContDlg* that,
      CWnd* pParent,
      void* pData,
      int nMode)
    {
        AfxConstructDialog((CDialog*)that, 0, pParent);
        *(int*)((nint)that + 148) = 1;
        *(int*)((nint)that + 152) = (int)pParent;
        *(int*)((nint)that + 160) = 0;
        aedc((ATL.cj*)((nint)that + 164));
        *(int*)((nint)that + 168) = nMode;
        *(int*)((nint)that + 172) = (int)pData;
        aedc((ATL.cj*)((nint)that + 188));
        if (pData != null) {
            aedq(
              (ATL.cj*)((nint)that + 188),
              (ATL.cj*)((nint)pData + 12));
        }
    }

    // The virtuals of ActContDlg: its map and DDX, OnInitDialog woy, and OnOK/OnCancel wpd/wpe, which do nothing
    // (the dialog lives inside its parent and does not end on Enter or Esc).
    internal static AfxVtbl* NewActContDlgVtbl()
    {
        AfxVtbl* v = AfxNewVtbl();
        v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ActContDlg*, AFX_MSGMAP*>)&wpb;
        v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ActContDlg*, CDataExchange*, void>)&wow;
        v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<ActContDlg*, int>)&woy;
        v->OnOK = (delegate*<CWnd*, void>)(void*)(delegate*<ActContDlg*, void>)&wpd;
        v->OnCancel = (delegate*<CWnd*, void>)(void*)(delegate*<ActContDlg*, void>)&wpe;
        return v;
    }

    private static int rcIntrinsicActDlg, vtIntrinsicActDlg;

    internal static CRuntimeClass* IntrinsicActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcIntrinsicActDlg, "IntrinsicActDlg", 0, wph());
    }

    internal static AfxVtbl* IntrinsicActDlgVtbl()
    {
        if (vtIntrinsicActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &IntrinsicActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<IntrinsicActDlg*, AFX_MSGMAP*>)&wql;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<IntrinsicActDlg*, CDataExchange*, void>)&wqk;
            vtIntrinsicActDlg = (int)v;
        }

        return (AfxVtbl*)vtIntrinsicActDlg;
    }

    private static int rcVpnActDlg, vtVpnActDlg;

    internal static CRuntimeClass* VpnActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcVpnActDlg, "VpnActDlg", 0, wph());
    }

    internal static AfxVtbl* VpnActDlgVtbl()
    {
        if (vtVpnActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &VpnActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<VpnActDlg*, AFX_MSGMAP*>)&wqv;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<VpnActDlg*, CDataExchange*, void>)&wqu;
            vtVpnActDlg = (int)v;
        }

        return (AfxVtbl*)vtVpnActDlg;
    }

    private static int rcMapDriveActDlg, vtMapDriveActDlg;

    internal static CRuntimeClass* MapDriveActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcMapDriveActDlg, "MapDriveActDlg", 0, wph());
    }

    internal static AfxVtbl* MapDriveActDlgVtbl()
    {
        if (vtMapDriveActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &MapDriveActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<MapDriveActDlg*, AFX_MSGMAP*>)&wtp;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<MapDriveActDlg*, CDataExchange*, void>)&wto;
            v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<MapDriveActDlg*, int>)&wtu;
            vtMapDriveActDlg = (int)v;
        }

        return (AfxVtbl*)vtMapDriveActDlg;
    }

    private static int rcPrinterActDlg, vtPrinterActDlg;

    internal static CRuntimeClass* PrinterActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcPrinterActDlg, "PrinterActDlg", 0, wph());
    }

    internal static AfxVtbl* PrinterActDlgVtbl()
    {
        if (vtPrinterActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &PrinterActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<PrinterActDlg*, AFX_MSGMAP*>)&wsi;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<PrinterActDlg*, CDataExchange*, void>)&wsh;
            vtPrinterActDlg = (int)v;
        }

        return (AfxVtbl*)vtPrinterActDlg;
    }

    private static int rcScriptActDlg, vtScriptActDlg;

    internal static CRuntimeClass* ScriptActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcScriptActDlg, "ScriptActDlg", 0, wph());
    }

    internal static AfxVtbl* ScriptActDlgVtbl()
    {
        if (vtScriptActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &ScriptActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ScriptActDlg*, AFX_MSGMAP*>)&wsx;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ScriptActDlg*, CDataExchange*, void>)&wsw;
            vtScriptActDlg = (int)v;
        }

        return (AfxVtbl*)vtScriptActDlg;
    }

    private static int rcShareActDlg, vtShareActDlg;

    internal static CRuntimeClass* ShareActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcShareActDlg, "ShareActDlg", 0, wph());
    }

    internal static AfxVtbl* ShareActDlgVtbl()
    {
        if (vtShareActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &ShareActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ShareActDlg*, AFX_MSGMAP*>)&wvf;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ShareActDlg*, CDataExchange*, void>)&wve;
            v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<ShareActDlg*, int>)&wvk;
            vtShareActDlg = (int)v;
        }

        return (AfxVtbl*)vtShareActDlg;
    }

    private static int rcContainerMainDlg, vtContainerMainDlg;

    internal static CRuntimeClass* ContainerMainDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcContainerMainDlg, "ContainerMainDlg", 0, wpt());
    }

    internal static AfxVtbl* ContainerMainDlgVtbl()
    {
        if (vtContainerMainDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &ContainerMainDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ContainerMainDlg*, AFX_MSGMAP*>)&wwv;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ContainerMainDlg*, CDataExchange*, void>)&wwu;
            vtContainerMainDlg = (int)v;
        }

        return (AfxVtbl*)vtContainerMainDlg;
    }

    internal static IntrinsicActDlg* wqh(
      IntrinsicActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, IntrinsicActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        return that;
    }

    internal static VpnActDlg* wqr(
      VpnActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, VpnActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        return that;
    }

    internal static MapDriveActDlg* wtl(
      MapDriveActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, MapDriveActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        return that;
    }

    internal static PrinterActDlg* wse(
      PrinterActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, PrinterActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        return that;
    }

    // ScriptActDlg: +212 and +216 the two script paths (emptied by wtf/wtg), +220/+224 their check boxes.
    internal static ScriptActDlg* wst(
      ScriptActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, ScriptActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        aedc((ATL.cj*)((nint)that + 212));
        aedc((ATL.cj*)((nint)that + 216));
        return that;
    }

    // ShareActDlg (684 bytes): the session value after its controls, at +680.
    internal static ShareActDlg* wvb(
      ShareActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData,
      int nSession)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, ShareActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        *(int*)((nint)that + 680) = nSession;
        return that;
    }

    // ContainerMainDlg: the mode (+168) is the edit mode.
    internal static ContainerMainDlg* wwr(
      ContainerMainDlg* that,
      CWnd* pParent,
      tagCONT_NODE_DATA* pData,
      int bEditMode)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, bEditMode);
        AfxSetVtbl(that, ContainerMainDlgVtbl());
        return that;
    }

    // ContainerMainDlg: move the selected entry of the list (+620, window +652) one up (1) or down (0).
    internal static void wxs(
      ContainerMainDlg* that,
      int bUp)
    {
        HWND__* wnd = *(HWND__**)((nint)that + 652);
        int selection = SendMessageW(wnd, 392, 0, 0);
        int count = SendMessageW(wnd, 395, 0, 0);
        if (selection < 0) {
            return;
        }

        int target = bUp != 0 ? selection - 1 : selection + 1;
        if (target < 0 || target >= count) {
            return;
        }

        int length = SendMessageW(wnd, 394, (uint)selection, 0);
        if (length < 0) {
            return;
        }

        char* text = (char*)@new((uint)(length + 1) * 2u);
        if (text == null) {
            return;
        }

        SendMessageW(wnd, 393, (uint)selection, (int)text);
        int data = SendMessageW(wnd, 409, (uint)selection, 0);
        SendMessageW(wnd, 386, (uint)selection, 0);
        int index = SendMessageW(wnd, 385, (uint)target, (int)text);
        SendMessageW(wnd, 410, (uint)index, data);
        SendMessageW(wnd, 390, (uint)index, 0);
        delete((void*)text);
        wxo(that);
        woz((ActContDlg*)that, 1);
    }
}
