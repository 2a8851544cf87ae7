internal unsafe partial class Module1
{
    /// <summary>
    /// A zero result from KeyInputValidateEditGroup takes the accept path, and any other value is
    /// handed on as the failure code. On acceptance the result field at +192 becomes 1 before any
    /// EndDialog. So it is already set when the dialog closes, and also when the +20 flag leaves
    /// the window open.
    /// </summary>
    internal static void KeyInputOnOK(KeyInputDlg* that)
    {
        int inEditGroupAccept;
        // The edit group is a member embedded at +24, so its address is computed from that+24
        // rather than loaded from a pointer stored there.
        inEditGroupAccept = KeyInputValidateEditGroup(
          that,
          (KeyInputDlg._tKeyInEditGroup*)((nint)that + 24));
        // The early return keeps KeyInputOnValidationFailed from running after a successful
        // validation.
        if (inEditGroupAccept == 0) {
            *(int*)((nint)that + 192) = 1;
            // The flag at +20 gates EndDialog in both KeyInputOnOK and KeyInputOnCancel. When it
            // is zero, only the result field at +192 changes and the window stays open.
            if (*(int*)((nint)that + 20) != 0) {
                EndDialog(*(HWND__**)((nint)that + 8), 1);
            }

            return;
        }

        // The nonzero validation value is passed on unchanged.
        KeyInputOnValidationFailed(that, inEditGroupAccept);
    }

    /// <summary>
    /// Mirrors KeyInputOnOK without any validation: it stores a result of 0 at +192 and calls
    /// EndDialog with 0 only when the +20 flag is set.
    /// </summary>
    internal static void KeyInputOnCancel(KeyInputDlg* that)
    {
        *(int*)((nint)that + 192) = 0;
        if (*(int*)((nint)that + 20) != 0) {
            EndDialog(*(HWND__**)((nint)that + 8), 0);
        }
    }

    /// <summary>
    /// Returns 1 when the new key differs from the current one and 0 otherwise. The counts at +48
    /// (new) and +196 (current) are compared first. Different counts mean changed, and equal
    /// nonzero counts are reported as unchanged without looking at any text. Only when both counts
    /// are zero are the zero-terminated 16-bit strings compared: the new one at +56 and the current
    /// one at +204.
    /// </summary>
    internal static int KeyInputIsKeyChanged(KeyInputDlg* that)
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
            // Only the current-string pointer is advanced. The matching new character is read at
            // the fixed byte distance between the two buffers, so one increment moves through both
            // strings.
            distance = (nint)newChars - (nint)currChars;
            // The loop runs while the new character is not below the current one. A greater
            // character returns 1, and a smaller one ends the loop and returns 1. For example, new
            // "AB" against current "AC": A equals A and is not zero, so both advance; B is below
            // C, so the loop exits with 1.
            while (prev >= curr) {
                if (prev > curr) {
                    return 1;
                }

                // Here the two characters are equal, so a zero means both terminators were reached
                // at the same point and the strings match.
                if (prev == 0) {
                    return 0;
                }

                currChars++;
                prev = *(short*)((nint)currChars + distance);
                curr = *currChars;
            }

            // Only reached when a new character is smaller than the current one at the same
            // position.
            return 1;
        }
    }

    /// <summary>
    /// A position is the list node's own address. The element sits 8 bytes in, after two 4-byte
    /// fields, the first of which is the next link as PtrListGetNext reads it. A null position
    /// throws instead of returning.
    /// </summary>
    internal static CString* StringListGetAt(CStringList* that, __POSITION* position)
    {
        if (position == null) {
            AfxThrowInvalidArgException();
        }

        return (CString*)((nint)position + 8);
    }

    /// <summary>
    /// Registers wlv with _atexit_m so it runs at process exit; nothing else happens here.
    /// </summary>
    internal static void wlu()
    {
        _atexit_m((delegate*<void>)(&wlv));
    }

    /// <summary>
    /// Reports whether the first 32-bit value of the wrapper's entry is zero;
    /// IsImageListRemoveMissing applies the same test to its own entry.
    /// </summary>
    internal static bool IsImageListGetImageCountMissing(
      CComCtlWrapper.ImageList_GetImageCount_Type* that)
    {
        return *(int*)that == 0;
    }

    internal static bool IsImageListRemoveMissing(
      CComCtlWrapper.ImageList_Remove_Type* that)
    {
        return *(int*)that == 0;
    }

    /// <summary>
    /// Returns the address 4 bytes past the block start, where the payload follows the block's
    /// single header field.
    /// </summary>
    internal static void* PlexData(CPlex* that)
    {
        return (void*)((nint)that + 4);
    }

    /// <summary>
    /// The list box, combo box, button and list control wrappers here read the window handle from
    /// +32 of the control object and send one message to it. Message 395 returns the item count;
    /// ContainerMainDlgEnableOrderOptions, ContainerMainDlgUpdateButtons and
    /// ContainerMainDlgMoveSelection send it directly to the list whose handle is at +652.
    /// </summary>
    internal static int ListBoxGetCount(CListBox* that)
    {
        return SendMessageW(*(HWND__**)((nint)that + 32), 395, 0, 0);
    }

    internal static int ListBoxGetCurSel(CListBox* that)
    {
        // Message 392 returns the current selection. ContainerMainDlgUpdateButtons, wxq, wxr and
        // ContainerMainDlgMoveSelection send it directly and compare its result with -1, 0 or the
        // last index.
        return SendMessageW(*(HWND__**)((nint)that + 32), 392, 0, 0);
    }

    internal static int ListBoxSetCurSel(CListBox* that, int nSelect)
    {
        return SendMessageW(
          *(HWND__**)((nint)that + 32),
          390,
          (uint)nSelect,
          0);
    }

    /// <summary>
    /// Sends message 410, the same one ListBoxSetItemDataPtr uses. The uint is reinterpreted as an
    /// int for the lParam, so a value above int.MaxValue arrives with the same bits as a negative
    /// number.
    /// </summary>
    internal static int ListBoxSetItemData(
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

    /// <summary>
    /// The int returned for message 409 becomes the pointer directly, so pointers travel as 32-bit
    /// ints, as in the other int casts in this class.
    /// </summary>
    internal static void* ListBoxGetItemDataPtr(CListBox* that, int nIndex)
    {
        return
          (void*)
          SendMessageW(*(HWND__**)((nint)that + 32), 409,
            (uint)nIndex, 0);
    }

    internal static int ListBoxSetItemDataPtr(
      CListBox* that,
      int nIndex,
      void* pData)
    {
        // The pointer is narrowed to an int for the lParam and stored through the same message as
        // ListBoxSetItemData.
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            410,
            (uint)nIndex,
            (int)pData);
    }

    internal static int ListBoxSetTabStops(
      CListBox* that,
      int* cxEachStop)
    {
        // The wParam count is fixed at 1, so only the first int that cxEachStop points to is used
        // and a single tab stop is set.
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            402,
            1,
            (int)cxEachStop);
    }

    internal static int ListBoxFindStringExact(
      CListBox* that,
      int nIndexStart,
      char* lpszFind)
    {
        // nIndexStart is the index after which the search begins; the text pointer travels as the
        // lParam int.
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            418,
            (uint)nIndexStart,
            (int)lpszFind);
    }

    internal static int ListBoxAddString(
      CListBox* that,
      char* lpszItem)
    {
        // wParam is 0 and the text pointer goes in lParam; the control's answer is returned as is.
        return SendMessageW(*(HWND__**)((nint)that + 32), 384,
          0,
          (int)lpszItem);
    }

    internal static int ListBoxDeleteString(CListBox* that, uint nIndex)
    {
        // nIndex is already unsigned and is passed as wParam without a cast.
        return SendMessageW(*(HWND__**)((nint)that + 32), 386,
          nIndex, 0);
    }

    internal static int ListBoxInsertString(
      CListBox* that,
      int nIndex,
      char* lpszItem)
    {
        // Unlike ListBoxAddString, the position is given. ContainerMainDlgMoveSelection sends this
        // message, 385, directly and uses the index it returns for the data and the selection.
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            385,
            (uint)nIndex,
            (int)lpszItem);
    }

    internal static int ListBoxSelectString(
      CListBox* that,
      int nStartAfter,
      char* lpszItem)
    {
        // Same argument layout as ComboBoxSelectString: the start-after index in wParam and the
        // text in lParam.
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            399,
            (uint)nStartAfter,
            (int)lpszItem);
    }

    /// <summary>
    /// The combo box counterpart of ListBoxSelectString, sending message 333 to the handle at +32.
    /// </summary>
    internal static int ComboBoxSelectString(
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

    /// <summary>
    /// The field at +220 holds a pointer stored as a 32-bit int, so it is loaded and cast rather
    /// than addressed as an embedded member.
    /// </summary>
    internal static ActionData* WlControlPanelAppGetActionData(WlControlPanelApp* that)
    {
        return ((ActionData*)*(int*)((nint)that + 220));
    }

    internal static int ActionDataGetAttribute(
      ActionData* that,
      tagACTION_ATTRIBUTE eAttribute)
    {
        // Attributes form a 4-byte int array that starts at +4, and the enum value is used
        // directly as the index. Attribute 3, for example, is read at +4 + 3*4 = +16.
        return
          *(int*)((nint)(that) + 4 +
            (nint)(int)eAttribute *
              4);
    }

    internal static int wns(
      ActionData* that,
      tagACTION_ATTRIBUTE eAttribute)
    {
        // Returns 1 for every attribute and reads neither argument.
        return 1;
    }

    /// <summary>
    /// Stores the image list pointer as an int at +116; ImageListBoxSetImageList writes the same
    /// offset in its own class.
    /// </summary>
    internal static void ImageComboBoxSetImageList(
      CImageComboBox* that,
      CImageList* imageList)
    {
        *(int*)((nint)that + 116) = (int)(imageList);
    }

    internal static void ImageListBoxSetImageList(
      CImageListBox* that,
      CImageList* imageList)
    {
        *(int*)((nint)that + 116) = (int)(imageList);
    }

    /// <summary>
    /// Always returns 0 and does not read the dialog.
    /// </summary>
    internal static int wof(ActContDlg* that)
    {
        return 0;
    }

    /// <summary>
    /// Returns the address of the CString built at +164 by ActContDlgInit, so callers work on the
    /// member itself.
    /// </summary>
    internal static CString* woh(ActContDlg* that)
    {
        return (CString*)((nint)that + 164);
    }

    /// <summary>
    /// +208 is the field that each ActDlg constructor below resets to 0.
    /// </summary>
    internal static void ActDlgSetWizard(
      ActDlg* that,
      int bWizard)
    {
        *(int*)((nint)that + 208) = bWizard;
    }

    internal static CStrEncList* GenericListDlgGetList(CGenericListDlg* that)
    {
        // The list is embedded at +156, so its address is computed rather than loaded, unlike the
        // pointer read in WlControlPanelAppGetActionData.
        return (CStrEncList*)
          ((nint)(that) +
            156);
    }

    internal static CRuntimeClass* ActContDlgGetBaseClass()
    {
        // This is the same base that ActContDlgGetThisClass passes to MakeRuntimeClass.
        return DialogGetThisClass();
    }

    internal static void ActContDlgDoDataExchange(
      ActContDlg* that,
      CDataExchange* pDX)
    {
    }

    internal static int ActContDlgOnInitDialog(ActContDlg* that)
    {
        // The base call runs the CDialog initialisation and, when +148 is set, the text
        // translation. Its result is dropped and 1 is returned, which under MFC leaves the initial
        // focus to Windows.
        BaseDlgOnInitDialog((CBaseDlg*)that);
        return 1;
    }

    /// <summary>
    /// Forwards a modified flag to the parent kept at +152, but only once +160 is nonzero.
    /// MapDriveActDlgOnInitDialog and ShareActDlgOnInitDialog set that flag as their last step, so
    /// calls made while they fill controls do nothing. ProfilesDlg is tested before ActionPage, and
    /// a parent of any other class is ignored.
    /// </summary>
    internal static void ActContDlgSetModified(
      ActContDlg* that,
      int bEnable)
    {
        // The parent pointer was stored as a 32-bit int by ActContDlgInit; a null parent skips
        // every branch.
        CObject* selData = ((CObject*)*(int*)((nint)that + 152));
        if (selData != null) {
            if (*(int*)((nint)that + 160) != 0) {
                // ObjectIsKindOf follows the base-class chain built by the GetThisClass methods,
                // so a class derived from ProfilesDlg matches here too.
                if (ObjectIsKindOf(
                      selData,
                      ProfilesDlgGetThisClass()) !=
                  0) {
                    ProfilesDlgSetModified(
                      (ProfilesDlg*)selData,
                      bEnable);
                } else if (
                  ObjectIsKindOf(
                    selData,
                    ActionPageGetThisClass()) != 0) {
                    ActionPageSetModified(
                      selData,
                      bEnable);
                }
            }
        }
    }

    internal static AFX_MSGMAP* ActContDlgGetMessageMap(ActContDlg* that)
    {
        // Each dialog class answers with its own static message map; this one goes into the table
        // built by NewActContDlgVtbl.
        return ActContDlgGetThisMessageMap();
    }

    internal static void ActContDlgOnOK(ActContDlg* that)
    {
    }

    internal static void ActContDlgOnCancel(ActContDlg* that)
    {
    }

    internal static CRuntimeClass* ActDlgGetBaseClass()
    {
        // ActDlg and ContDlg both name ActContDlg as their parent, the same link that
        // ActDlgGetThisClass and ContDlgGetThisClass build.
        return ActContDlgGetThisClass();
    }

    internal static tagACT_NODE_DATA*
      wpl(tagACT_NODE_DATA* that)
    {
        // Builds the ActDBInfo member at +4 in place and returns the same pointer;
        // ActNodeDataDestroy tears down that member.
        ActDBInfoConstruct((ActDBInfo*)((nint)that + 4));
        return that;
    }

    internal static void ActNodeDataDestroy(tagACT_NODE_DATA* that)
    {
        ActDBInfoDestroy((ActDBInfo*)((nint)that + 4));
    }

    internal static void ActDlgDoDataExchange(
      ActDlg* that,
      CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* ActDlgGetMessageMap(ActDlg* that)
    {
        return ActDlgGetThisMessageMap();
    }

    internal static CRuntimeClass* ContDlgGetBaseClass()
    {
        return ActContDlgGetThisClass();
    }

    internal static tagCONT_NODE_DATA*
      wpx(tagCONT_NODE_DATA* that)
    {
        // The container-node counterpart of wpl, with a ContDBInfo at +4 that ContNodeDataDestroy
        // undoes.
        ContDBInfoConstruct((ContDBInfo*)((nint)that + 4));
        return that;
    }

    internal static void ContNodeDataDestroy(tagCONT_NODE_DATA* that)
    {
        ContDBInfoDestroy((ContDBInfo*)((nint)that + 4));
    }

    internal static void ContDlgDoDataExchange(
      ContDlg* that,
      CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* ContDlgGetMessageMap(ContDlg* that)
    {
        return ContDlgGetThisMessageMap();
    }

    internal static CRuntimeClass* IntrinsicActDlgGetBaseClass()
    {
        // IntrinsicActDlg, VpnActDlg, HotspotActDlg, PrinterActDlg, ScriptActDlg, MapDriveActDlg
        // and ShareActDlg each report ActDlg as their base.
        return ActDlgGetThisClass();
    }

    /// <summary>
    /// Empty: IntrinsicActDlg binds no controls, although its table points DoDataExchange here.
    /// </summary>
    internal static void IntrinsicActDlgDoDataExchange(
      IntrinsicActDlg* that,
      CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP*
      wql(IntrinsicActDlg* that)
    {
        return IntrinsicActDlgGetThisMessageMap();
    }

    internal static CRuntimeClass* VpnActDlgGetBaseClass()
    {
        return ActDlgGetThisClass();
    }

    internal static void VpnActDlgDoDataExchange(
      VpnActDlg* that,
      CDataExchange* pDX)
    {
        // The control objects sit 116 bytes apart (+212, +328, +448, +568, +684, +800), with the
        // two check values held as ints at +444 and +564 in the gaps. DDX_Control attaches each
        // object to its dialog item, and DDX_Check moves the check state in whichever direction
        // pDX carries.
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

    internal static AFX_MSGMAP* VpnActDlgGetMessageMap(VpnActDlg* that)
    {
        return VpnActDlgGetThisMessageMap();
    }

    internal static void wrd(VpnActDlg* that)
    {
        // wrd through wrj each only mark the dialog modified, which takes effect only once the
        // +160 flag is set.
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wre(VpnActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wrf(VpnActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wrg(VpnActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wrh(VpnActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wri(VpnActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wrj(VpnActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* HotspotActDlgGetBaseClass()
    {
        return ActDlgGetThisClass();
    }

    internal static void HotspotActDlgDoDataExchange(
      HotspotActDlg* that,
      CDataExchange* pDX)
    {
        DDX_Control(
          pDX,
          4253,
          (CWnd*)((nint)(that) + 212));
        // The host text at +328 and the password at +332 are CStrings exchanged with their edit
        // items, each limited to 255 characters.
        CString* host = (CString*)((nint)that + 328);
        DDX_Text(
          pDX,
          4255,
          host);
        // Each DDV_MaxChars call immediately follows the DDX_Text for the same string, because
        // MFC's DDV routines act on the control the previous DDX call prepared.
        DDV_MaxChars(
          pDX,
          host,
          255);
        CString* password = (CString*)((nint)that + 332);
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

    internal static AFX_MSGMAP* HotspotActDlgGetMessageMap(HotspotActDlg* that)
    {
        return HotspotActDlgGetThisMessageMap();
    }

    internal static void wry(HotspotActDlg* that)
    {
        // wry, wrz and wsa each only forward a modified notice, subject to the +160 flag.
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wrz(HotspotActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wsa(HotspotActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* PrinterActDlgGetBaseClass()
    {
        return ActDlgGetThisClass();
    }

    internal static void PrinterActDlgDoDataExchange(
      PrinterActDlg* that,
      CDataExchange* pDX)
    {
        // Binds controls at +212 and +332. Item 4257 is also bound in the Vpn, Hotspot, Script,
        // MapDrive and Share dialogs.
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
        return PrinterActDlgGetThisMessageMap();
    }

    /// <summary>
    /// Returns 1 when the node's current name differs from the copy saved at construction. The node
    /// pointer is read as an int from +172, its name CString sits at +12, and the saved copy is at
    /// +188. A node renamed after the dialog was created gives a nonzero compare and a result of 1.
    /// </summary>
    internal static int PrinterActDlgIsNameChanged(PrinterActDlg* that)
    {
        int matchStatus;
        int result;
        if (CStringCompare(
              (CString*)(*(int*)((nint)that + 172) + 12),
              SimpleStringGetString(
                (ATL.CSimpleString*)((nint)(that) + 188))) == 0) {
            matchStatus = 0;
        } else {
            matchStatus = 1;
        }

        // The two steps collapse the comparison to 0 or 1, so the sign of any nonzero compare
        // result is dropped.
        if (matchStatus != 0) {
            result = 1;
        } else {
            result = 0;
        }

        return result;
    }

    internal static void wso(PrinterActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wsp(PrinterActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* ScriptActDlgGetBaseClass()
    {
        return ActDlgGetThisClass();
    }

    internal static void ScriptActDlgDoDataExchange(
      ScriptActDlg* that,
      CDataExchange* pDX)
    {
        // The check states land in the ints at +220 and +224, which ScriptActDlgOnFirstScriptCheck
        // and ScriptActDlgOnSecondScriptCheck test after UpdateData.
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
        return ScriptActDlgGetThisMessageMap();
    }

    /// <summary>
    /// Same logic and offsets as PrinterActDlgIsNameChanged, since ActContDlgInit lays out +172 and
    /// +188 for every ActContDlg descendant.
    /// </summary>
    internal static int ScriptActDlgIsNameChanged(ScriptActDlg* that)
    {
        int matchStatus;
        int result;
        if (CStringCompare(
              (CString*)(*(int*)((nint)that + 172) + 12),
              SimpleStringGetString(
                (ATL.CSimpleString*)((nint)(that) + 188))) == 0) {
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
        // wtc and wtd differ only in passing 1 or 0 to wte.
        wte(that, 1);
    }

    internal static void wtd(ScriptActDlg* that)
    {
        wte(that, 0);
    }

    /// <summary>
    /// Keeps items 4261 and 4265 in step with the first script check box and drops the first path
    /// at +212 when the box is cleared. ScriptActDlgOnSecondScriptCheck does the same with the box
    /// at +224, items 4264 and 4266, and the path at +216.
    /// </summary>
    internal static void ScriptActDlgOnFirstScriptCheck(ScriptActDlg* that)
    {
        // Reading the controls first puts the box's new state into +220 before it is tested.
        WndUpdateData((CWnd*)that, 1);
        if (*(int*)((nint)that + 220) != 0) {
            WndEnableWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4261),
              1);
            WndEnableWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4265),
              1);
        } else {
            WndEnableWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4261),
              0);
            WndEnableWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4265),
              0);
            // The member is emptied first, and UpdateData(0) then writes the members back into the
            // controls so the field shows the empty path. In the reverse order the old text would
            // be written back.
            StringEmpty(
              (ATL.CSimpleString*)((nint)(that) +
                212));
            WndUpdateData((CWnd*)that, 0);
        }

        // Runs on both branches, subject to the +160 flag.
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void ScriptActDlgOnSecondScriptCheck(ScriptActDlg* that)
    {
        // Same sequence as the first check box, driven by the int at +224.
        WndUpdateData((CWnd*)that, 1);
        if (*(int*)((nint)that + 224) != 0) {
            WndEnableWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4264),
              1);
            WndEnableWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4266),
              1);
        } else {
            WndEnableWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4264),
              0);
            WndEnableWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4266),
              0);
            // The second path member at +216 is cleared before the controls are refreshed.
            StringEmpty(
              (ATL.CSimpleString*)((nint)(that) +
                216));
            WndUpdateData((CWnd*)that, 0);
        }

        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wth(ScriptActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* MapDriveActDlgGetBaseClass()
    {
        return ActDlgGetThisClass();
    }

    internal static void MapDriveActDlgDoDataExchange(
      MapDriveActDlg* that,
      CDataExchange* pDX)
    {
        // Binds the control at +328, whose text MapDriveActDlgOnInitDialog sets to the node name,
        // plus the one at +212 and the check at +444.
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
        return MapDriveActDlgGetThisMessageMap();
    }

    internal static int MapDriveActDlgIsNameChanged(MapDriveActDlg* that)
    {
        int matchStatus;
        int result;
        if (CStringCompare(
              (CString*)(*(int*)((nint)that + 172) + 12),
              SimpleStringGetString(
                (ATL.CSimpleString*)((nint)(that) + 188))) == 0) {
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

    /// <summary>
    /// Runs the base initialisation, optionally reveals item 4283, puts the node name into the
    /// control at +328, calls wtv, and only then sets +160. Because the flag comes last,
    /// ActContDlgSetModified ignores every call made before it, including any made by handlers that
    /// fire while the controls are filled.
    /// </summary>
    internal static int MapDriveActDlgOnInitDialog(MapDriveActDlg* that)
    {
        ActContDlgOnInitDialog((ActContDlg*)that);
        // oqy is a shared static that wxx also tests; when it is nonzero, item 4283 is both shown
        // with command 5 and enabled.
        if (oqy != 0) {
            WndShowWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4283),
              5);
            WndEnableWindow(
              WndGetDlgItem(
                (CWnd*)that,
                4283),
              1);
        }

        // Reads the name CString at +12 through the node pointer at +172, the same string that the
        // IsNameChanged methods compare.
        WndSetWindowText(
          (CWnd*)((nint)(that) + 328),
          SimpleStringGetString(
            (ATL.CSimpleString*)(*(int*)((nint)that + 172) + 12)));
        wtv(that);
        *(int*)((nint)that + 160) = 1;
        return 1;
    }

    internal static void wtz(MapDriveActDlg* that)
    {
        // Enables item 4282; nothing here disables it.
        WndEnableWindow(
          WndGetDlgItem(
            (CWnd*)that,
            4282),
          1);
    }

    internal static void wub(MapDriveActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wuc(MapDriveActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* CreateMappingsDlgGetBaseClass()
    {
        return DialogGetThisClass();
    }

    internal static void CreateMappingsDlgDoDataExchange(
      CreateMappingsDlg* that,
      CDataExchange* pDX)
    {
        // Controls at +172 and +288 sit 116 bytes apart, the check is held at +408, and two more
        // controls follow at +412 and +528.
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
        return CreateMappingsDlgGetThisMessageMap();
    }

    internal static void CreateMappingsDlgOnCheckClicked(CreateMappingsDlg* that)
    {
        WndUpdateData((CWnd*)that, 1);
        // The check value read by UpdateData is passed straight as the enable flag, so items 4198
        // and 4200 follow the box: 1 enables both and 0 disables both.
        WndEnableWindow(
          WndGetDlgItem(
            (CWnd*)that,
            4198),
          *(int*)((nint)that + 408));
        WndEnableWindow(
          WndGetDlgItem(
            (CWnd*)that,
            4200),
          *(int*)((nint)that + 408));
    }

    internal static CRuntimeClass* ShareActDlgGetBaseClass()
    {
        return ActDlgGetThisClass();
    }

    internal static void ShareActDlgDoDataExchange(
      ShareActDlg* that,
      CDataExchange* pDX)
    {
        // Uses the MapDrive layout for +212, +328 and +444, plus controls at +448 and +564 for
        // items 4198 and 4200, the same IDs CreateMappingsDlg toggles.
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
        return ShareActDlgGetThisMessageMap();
    }

    internal static int ShareActDlgIsNameChanged(ShareActDlg* that)
    {
        int matchStatus;
        int result;
        if (CStringCompare(
              (CString*)(*(int*)((nint)that + 172) + 12),
              SimpleStringGetString(
                (ATL.CSimpleString*)((nint)(that) + 188))) == 0) {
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

    internal static int ShareActDlgOnInitDialog(ShareActDlg* that)
    {
        // Same order as MapDriveActDlgOnInitDialog without the oqy branch: base initialisation,
        // the name into +328, wvn and then wvl, and the +160 flag last.
        ActContDlgOnInitDialog((ActContDlg*)that);
        WndSetWindowText(
          (CWnd*)((nint)(that) + 328),
          SimpleStringGetString(
            (ATL.CSimpleString*)(*(int*)((nint)that + 172) + 12)));
        wvn(that);
        wvl(that);
        *(int*)((nint)that + 160) = 1;
        return 1;
    }

    internal static void wvq(ShareActDlg* that)
    {
        WndEnableWindow(
          WndGetDlgItem(
            (CWnd*)that,
            4394),
          1);
    }

    internal static void wvr(ShareActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wvs(ShareActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wvt(ShareActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wvu(ShareActDlg* that)
    {
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static CRuntimeClass* CreateSharesDlgGetBaseClass()
    {
        return DialogGetThisClass();
    }

    internal static void CreateSharesDlgDoDataExchange(
      CreateSharesDlg* that,
      CDataExchange* pDX)
    {
        // The check at +528 lies after the three controls at +176, +296 and +412, rather than
        // between controls.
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
        return CreateSharesDlgGetThisMessageMap();
    }

    internal static void CreateSharesDlgOnDestroy(CreateSharesDlg* that)
    {
        // Only the default CWnd destroy handling runs.
        WndOnDestroy((CWnd*)that);
    }

    internal static void wwi(CreateSharesDlg* that)
    {
        // Delegates entirely to wwm.
        wwm(that);
    }

    internal static CRuntimeClass* ContainerMainDlgGetBaseClass()
    {
        // ContainerMainDlg is the one class here derived through ContDlg.
        return ContDlgGetThisClass();
    }

    internal static void ContainerMainDlgDoDataExchange(
      ContainerMainDlg* that,
      CDataExchange* pDX)
    {
        // The list object is at +620, so its window handle is at +620 + 32 = +652, which the
        // ordering and move methods read. Likewise +380 + 32 = +412 is the handle
        // ContainerMainDlgOnComboSelChange uses.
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
        // DDX_Radio stores the zero-based index of the checked button in the group that begins at
        // item 4277, so +744 is 0 when that first button is checked.
        DDX_Radio(
          pDX,
          4277,
          (int*)((nint)(that) + 744));
    }

    internal static AFX_MSGMAP*
      wwv(ContainerMainDlg* that)
    {
        return ContainerMainDlgGetThisMessageMap();
    }

    internal static void ContainerMainDlgOnComboSelChange(ContainerMainDlg* that)
    {
        // +412 is the handle of the control object at +380. The value it returns for message 327
        // is stored at +756 before the modified notice goes out.
        HWND__* wnd = *(HWND__**)((nint)that + 412);
        *(int*)((nint)that + 756) = SendMessageW(
          wnd,
          327,
          0,
          0);
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wxh(ContainerMainDlg* that)
    {
        WndEnableWindow(
          WndGetDlgItem(
            (CWnd*)that,
            4274),
          1);
    }

    internal static void ContainerMainDlgEnableOrderOptions(ContainerMainDlg* that)
    {
        int enableFirst, enableSecond;
        // Both items 4277 and 4278 are enabled only when the list at +652 holds more than one
        // entry: 1 entry gives 0 and 2 or more give 1. The count is requested separately for each
        // item.
        enableFirst = SendMessageW(
            *(HWND__**)((nint)that + 652),
            395,
            0,
            0) >
            1
          ? 1
          : 0;
        WndEnableWindow(
          WndGetDlgItem(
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
        WndEnableWindow(
          WndGetDlgItem(
            (CWnd*)that,
            4278),
          enableSecond);
    }

    /// <summary>
    /// Refreshes items 4280, 4275 and 4276 from the radio choice and the list selection. 4280 is
    /// always enabled. 4275 needs the first radio (index 0) and a selection other than 0, and 4276
    /// needs the first radio and a selection other than the last index. With 3 entries and entry 2
    /// selected, the last index is 3 - 1 = 2, so 4276 is disabled and 4275 enabled.
    /// </summary>
    internal static void ContainerMainDlgUpdateButtons(ContainerMainDlg* that)
    {
        HWND__* wnd;
        int enable, selection, lastIndex;
        WndEnableWindow(
          WndGetDlgItem(
            (CWnd*)that,
            4280),
          1);
        // UpdateData(1) refreshes +744 from the radio buttons before it is tested.
        WndUpdateData((CWnd*)that, 1);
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

        WndEnableWindow(
          WndGetDlgItem(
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
            // The count is fetched from the control each time, so the last index follows any
            // entries added or removed since the previous refresh. An empty list gives -1, which
            // matches a selection of -1 and leaves 4276 disabled.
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

        WndEnableWindow(
          WndGetDlgItem(
            (CWnd*)that,
            4276),
          enable);
    }

    internal static void wxq(ContainerMainDlg* that)
    {
        // A result of -1 means nothing is selected, and the buttons are left as they are. The
        // modified notice is sent in either case, and wxr behaves the same way.
        if (SendMessageW(
              *(HWND__**)((nint)that + 652),
              392,
              0,
              0) !=
            -1) {
            ContainerMainDlgUpdateButtons(that);
        }

        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void wxr(ContainerMainDlg* that)
    {
        if (SendMessageW(
              *(HWND__**)((nint)that + 652),
              392,
              0,
              0) !=
            -1) {
            ContainerMainDlgUpdateButtons(that);
        }

        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    internal static void ContainerMainDlgOnMoveUp(ContainerMainDlg* that)
    {
        // 1 moves the entry toward the top and 0 toward the bottom.
        ContainerMainDlgMoveSelection(that, 1);
    }

    internal static void ContainerMainDlgOnMoveDown(ContainerMainDlg* that)
    {
        ContainerMainDlgMoveSelection(that, 0);
    }

    /// <summary>
    /// Reads the int at +4 of an item's data object only while oqy is zero. When oqy is set, it
    /// returns 0 without reading through the pointer at all.
    /// </summary>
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
        ActContDlgSetModified((ActContDlg*)that, 1);
    }

    /// <summary>
    /// True when the strings differ. str2 is read as a CSimpleString to get its character buffer,
    /// and any nonzero compare result counts as different.
    /// </summary>
    internal static bool StringNotEquals(
      CString* str1,
      CString* str2)
    {
        int equal;
        if (CStringCompare(
              str1,
              SimpleStringGetString(
                (ATL.CSimpleString*)str2)) ==
            0) {
            equal = 0;
        } else {
            equal = 1;
        }

        return equal != 0;
    }

    internal static __POSITION* MapDriveDataListGetHeadPosition(MapDriveDataList* that)
    {
        // The head node pointer is the int at +4 of the list object, and iteration ends when
        // GetNext leaves the position null.
        return ((__POSITION*)*(int*)((nint)that + 4));
    }

    internal static MapDriveData* MapDriveDataListGetNext(
      MapDriveDataList* that,
      __POSITION** rPosition)
    {
        MapDriveDataList.CNode* position;
        // The node's first field is its next link. Storing it in *rPosition advances the caller's
        // cursor before the element at +8 is returned. Callers must test the position for null
        // before each call, because this method reads through it directly.
        position = ((MapDriveDataList.CNode*)*(int*)(rPosition));
        *rPosition = ((__POSITION*)*(int*)(position));
        return (MapDriveData*)((nint)position + 8);
    }

    internal static __POSITION* ShareDataListGetHeadPosition(ShareDataList* that)
    {
        return ((__POSITION*)*(int*)((nint)that + 4));
    }

    internal static ShareData* ShareDataListGetNext(
      ShareDataList* that,
      __POSITION** rPosition)
    {
        ShareDataList.CNode* position;
        // Same node walk as MapDriveDataListGetNext, returning the ShareData stored 8 bytes into
        // the node.
        position = ((ShareDataList.CNode*)*(int*)(rPosition));
        *rPosition = ((__POSITION*)*(int*)(position));
        return (ShareData*)((nint)position + 8);
    }

    /// <summary>
    /// Copies a raw array of 20-byte MapDriveData records to or from the archive. A clear bit 0 in
    /// the field at +24 selects writing and a set bit selects reading. Blocks hold at most
    /// 107374182 elements, so 107374182 * 20 = 2147483640 bytes stays below int.MaxValue; 5
    /// elements, for example, make one 100-byte block. A zero count does nothing, and a nonzero
    /// count with a null array throws before any transfer.
    /// </summary>
    internal static void SerializeMapDriveDataElements(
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
                    ArchiveWrite(ar, idxCount, cb);
                    remaining -= blockSize;
                    // Advancing by the bytes just handled starts the next block where this one
                    // ended.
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
                    // A read that returns fewer bytes than requested throws the archive exception
                    // with cause 3; the return after it runs only if that call comes back.
                    if (ArchiveRead(ar, idxCount, cb) !=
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

    /// <summary>
    /// Same scheme for 24-byte ShareData records: the cap of 89478485 elements gives 89478485 * 24
    /// = 2147483640 bytes per block, again under int.MaxValue.
    /// </summary>
    internal static void SerializeShareDataElements(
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
                    ArchiveWrite(ar, idxCount, cb);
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
                    if (ArchiveRead(ar, idxCount, cb) !=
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
        // Registers xad to run at process exit.
        _atexit_m((delegate*<void>)(&xad));
    }

    /// <summary>
    /// Sets the byte at +36 of the window object to 1, 4 bytes past the handle field at +32.
    /// </summary>
    internal static void WndEnableActiveAccessibility(CWnd* that)
    {
        *((byte*)((nint)(that) + 32) +
          4) = 1;
    }

    internal static void CheckListBoxDestroy(
      CCheckListBox* that)
    {
        // A check list box is torn down with the plain list box destructor.
        ListBoxDestroy((CListBox*)that);
    }

    internal static CRuntimeClass* CMOptionsGetBaseClass()
    {
        return DialogGetThisClass();
    }

    internal static void CMOptionsDoDataExchange(
      CMOptions* that,
      CDataExchange* pDX)
    {
        // The four check states are ints at +152, +156, +160 and +164, and the control object is
        // at +172.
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

    internal static AFX_MSGMAP* CMOptionsGetMessageMap(CMOptions* that)
    {
        return CMOptionsGetThisMessageMap();
    }

    internal static int CMOptionsOnInitDialog(CMOptions* that)
    {
        BaseDlgOnInitDialog((CBaseDlg*)that);
        // xau runs after the base initialisation, so the dialog's controls and any translated
        // texts already exist.
        xau(that);
        return 1;
    }

    internal static void xcd()
    {
        // Registers xce to run at process exit.
        _atexit_m((delegate*<void>)(&xce));
    }

    internal static tagCommonCurrentPolicyInfo*
      xch(ConnMgmtDataBase* that)
    {
        // Returns the address of the structure embedded at +4, not a pointer loaded from there;
        // xci reads the plain int at +48.
        return
          (tagCommonCurrentPolicyInfo*)((nint)(that) + 4);
    }

    internal static int xci(ConnMgmtDataBase* that)
    {
        return *(int*)((nint)that + 48);
    }

    internal static __POSITION* PtrListGetHeadPosition(CPtrList* that)
    {
        // Uses the same head-at-+4 layout as the MapDrive and Share lists.
        return ((__POSITION*)*(int*)((nint)that + 4));
    }

    internal static void** PtrListGetNext(
      CPtrList* that,
      __POSITION** rPosition)
    {
        CPtrList.CNode* position;
        // A null position throws before it is read. Otherwise the cursor moves to the node's next
        // link, and the slot at +8 is returned by address, so callers can read or replace the
        // stored pointer.
        position = ((CPtrList.CNode*)*(int*)(rPosition));
        if (position == null) {
            AfxThrowInvalidArgException();
        }

        *rPosition = ((__POSITION*)*(int*)(position));
        return (void**)((nint)position + 8);
    }

    internal static void** PtrListGetAt(
      CPtrList* that,
      __POSITION* position)
    {
        if (position == null) {
            AfxThrowInvalidArgException();
        }

        // The position is used as given and not advanced.
        return (void**)((nint)position + 8);
    }

    internal static void xej()
    {
        // Registers xek to run at process exit.
        _atexit_m((delegate*<void>)(&xek));
    }

    internal static void WndOnInitMenuPopup(
      CWnd* that,
      CMenu* pPopupMenu,
      uint nIndex,
      int bSysMenu)
    {
        // All three parameters are ignored, and the message goes to the default window procedure
        // through WndDefault.
        WndDefault(that);
    }

    internal static int ButtonGetCheck(CButton* that)
    {
        // Message 240 reads the check state; ButtonSetCheck sends 241 and discards the reply.
        return SendMessageW(*(HWND__**)((nint)that + 32), 240, 0, 0);
    }

    internal static void ButtonSetCheck(
      CButton* that,
      int nCheck)
    {
        SendMessageW(
          *(HWND__**)((nint)that + 32),
          241,
          (uint)nCheck,
          0);
    }

    internal static int ListCtrlSetItemData(
      CListCtrl* that,
      int nItem,
      uint dwData)
    {
        // Routes through ListCtrlSetItem with item nItem, sub-item 0 and mask 4. Only the mask and
        // dwData are nonzero, so the other item fields are passed empty.
        return
          ListCtrlSetItem(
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

    internal static int ListCtrlDeleteItem(
      CListCtrl* that,
      int nItem)
    {
        // Sends message 4104 with the item index as wParam.
        return
          SendMessageW(
            *(HWND__**)((nint)that + 32),
            4104,
            (uint)nItem, 0);
    }

    internal static int SyncObjectUnlock(
      CSyncObject* that,
      int dwTimeout,
      int* pReserved)
    {
        // Returns 1 without reading its arguments.
        return 1;
    }

    /// <summary>
    /// xey, xez, xfa, xfb, xff, xfg and xfh have empty bodies, xfc always returns -1, and xfe
    /// always returns 0.
    /// </summary>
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
        // Loads the list pointer stored as an int at +324 of the rule dialog.
        return ((CStringList*)*(int*)((nint)that + 324));
    }

    internal static int CMWizardSheetGetResult(
      CMWizardSheet* that)
    {
        // The result is a plain int field at +392 of the sheet.
        return *(int*)((nint)that + 392);
    }

    // ---- the base dialog, class objects and constructors of the action/container dialogs ----

    // CBaseDlg::OnInitDialog: the dialog's own, then the translation of its texts when asked for (+148, BaseDlgSetLocalize).
    internal static int BaseDlgOnInitDialog(CBaseDlg* that)
    {
        // The CDialog result is ignored and 1 is returned. ActContDlgInit sets +148 to 1, so every
        // dialog built through it takes the translation branch.
        DialogOnInitDialog((CDialog*)that);
        if (*(int*)((nint)that + 148) != 0) {
            LocalizeDialog((CWnd*)that, 1);
        }

        return 1;
    }

    /// <summary>
    /// Each int is the slot passed by reference to MakeRuntimeClass for one class; the subclasses
    /// declare their own slots next to their tables.
    /// </summary>
    private static int rcActContDlg, rcActDlg, rcContDlg, rcProfilesDlg;

    // RUNTIME_CLASS(ActContDlg): the base of ActDlg and ContDlg.
    internal static CRuntimeClass* ActContDlgGetThisClass()
    {
        // ActContDlg, ContDlg and ProfilesDlg pass 0 as the size argument, while ActDlg passes
        // 212, the offset just past its +208 field.
        return MakeRuntimeClass(ref rcActContDlg, "ActContDlg", 0, DialogGetThisClass());
    }

    // RUNTIME_CLASS(ActDlg): the base of the action dialogs.
    internal static CRuntimeClass* ActDlgGetThisClass()
    {
        return MakeRuntimeClass(ref rcActDlg, "ActDlg", 212, ActContDlgGetThisClass());
    }

    // RUNTIME_CLASS(ContDlg): the base of ContainerMainDlg.
    internal static CRuntimeClass* ContDlgGetThisClass()
    {
        return MakeRuntimeClass(ref rcContDlg, "ContDlg", 0, ActContDlgGetThisClass());
    }

    // RUNTIME_CLASS(ProfilesDlg): the parent that ActContDlg::ActContDlgSetModified tells from an ActionPage.
    internal static CRuntimeClass* ProfilesDlgGetThisClass()
    {
        return MakeRuntimeClass(ref rcProfilesDlg, "ProfilesDlg", 0, DialogGetThisClass());
    }

    // ActContDlg members: CDialog (148 bytes, the MFC stand-in's AfxConstructDialog), +148 translate texts (CBaseDlg),
    // +152 parent (ProfilesDlg or ActionPage), +160 initialised, +164 CString, +168 mode, +172 node data
    // (tagACT_NODE_DATA / tagCONT_NODE_DATA: name at +12), +188 CString: the name when the dialog was made
    // (PrinterActDlgIsNameChanged, ScriptActDlgIsNameChanged, MapDriveActDlgIsNameChanged, ShareActDlgIsNameChanged compare it). The dialog templates are not in the code: template id 0.
    internal static void ActContDlgInit(
      ActContDlg* that,
      CWnd* pParent,
      void* pData,
      int nMode)
    {
        // The CDialog part is built first, and every field set after it lies beyond its 148 bytes.
        // +160 starts at 0, so ActContDlgSetModified ignores calls until an OnInitDialog override
        // sets it.
        AfxConstructDialog((CDialog*)that, 0, pParent);
        *(int*)((nint)that + 148) = 1;
        *(int*)((nint)that + 152) = (int)pParent;
        *(int*)((nint)that + 160) = 0;
        StringConstruct((CString*)((nint)that + 164));
        *(int*)((nint)that + 168) = nMode;
        *(int*)((nint)that + 172) = (int)pData;
        StringConstruct((CString*)((nint)that + 188));
        // With a null pData, +172 stays null and the saved name at +188 keeps its constructed
        // state.
        if (pData != null) {
            StringAssign(
              (CString*)((nint)that + 188),
              (CString*)((nint)pData + 12));
        }
    }

    // The virtuals of ActContDlg: its map and DDX, OnInitDialog ActContDlgOnInitDialog, and OnOK/OnCancel ActContDlgOnOK/ActContDlgOnCancel, which do nothing
    // (the dialog lives inside its parent and does not end on Enter or Esc).
    internal static AfxVtbl* NewActContDlgVtbl()
    {
        // Builds a fresh table on each call. Each per-class Vtbl method calls it once, overrides
        // some slots and caches the result, so all instances of a class share one table and
        // inherit the slots they do not replace.
        AfxVtbl* v = AfxNewVtbl();
        // The double cast through void* is needed because the slots take CWnd* while each handler
        // takes its own class pointer; the object starts at the same address in both views.
        v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ActContDlg*, AFX_MSGMAP*>)&ActContDlgGetMessageMap;
        v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ActContDlg*, CDataExchange*, void>)&ActContDlgDoDataExchange;
        v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<ActContDlg*, int>)&ActContDlgOnInitDialog;
        v->OnOK = (delegate*<CWnd*, void>)(void*)(delegate*<ActContDlg*, void>)&ActContDlgOnOK;
        v->OnCancel = (delegate*<CWnd*, void>)(void*)(delegate*<ActContDlg*, void>)&ActContDlgOnCancel;
        return v;
    }

    private static int rcIntrinsicActDlg, vtIntrinsicActDlg;

    internal static CRuntimeClass* IntrinsicActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcIntrinsicActDlg, "IntrinsicActDlg", 0, ActDlgGetThisClass());
    }

    internal static AfxVtbl* IntrinsicActDlgVtbl()
    {
        // Zero means the table has not been built yet; after the first call the pointer is kept as
        // an int and returned every time.
        if (vtIntrinsicActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            // Replacing GetRuntimeClass in every subclass table makes ObjectIsKindOf on an
            // instance start from the instance's own class.
            v->GetRuntimeClass = &IntrinsicActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<IntrinsicActDlg*, AFX_MSGMAP*>)&wql;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<IntrinsicActDlg*, CDataExchange*, void>)&IntrinsicActDlgDoDataExchange;
            vtIntrinsicActDlg = (int)v;
        }

        return (AfxVtbl*)vtIntrinsicActDlg;
    }

    private static int rcVpnActDlg, vtVpnActDlg;

    internal static CRuntimeClass* VpnActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcVpnActDlg, "VpnActDlg", 0, ActDlgGetThisClass());
    }

    internal static AfxVtbl* VpnActDlgVtbl()
    {
        // VpnActDlg keeps ActContDlgOnInitDialog, which does not set +160.
        if (vtVpnActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &VpnActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<VpnActDlg*, AFX_MSGMAP*>)&VpnActDlgGetMessageMap;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<VpnActDlg*, CDataExchange*, void>)&VpnActDlgDoDataExchange;
            vtVpnActDlg = (int)v;
        }

        return (AfxVtbl*)vtVpnActDlg;
    }

    private static int rcMapDriveActDlg, vtMapDriveActDlg;

    internal static CRuntimeClass* MapDriveActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcMapDriveActDlg, "MapDriveActDlg", 0, ActDlgGetThisClass());
    }

    internal static AfxVtbl* MapDriveActDlgVtbl()
    {
        if (vtMapDriveActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &MapDriveActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<MapDriveActDlg*, AFX_MSGMAP*>)&wtp;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<MapDriveActDlg*, CDataExchange*, void>)&MapDriveActDlgDoDataExchange;
            // The MapDrive and Share tables are the only ones here that replace OnInitDialog, and
            // those overrides are where +160 gets set.
            v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<MapDriveActDlg*, int>)&MapDriveActDlgOnInitDialog;
            vtMapDriveActDlg = (int)v;
        }

        return (AfxVtbl*)vtMapDriveActDlg;
    }

    private static int rcPrinterActDlg, vtPrinterActDlg;

    internal static CRuntimeClass* PrinterActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcPrinterActDlg, "PrinterActDlg", 0, ActDlgGetThisClass());
    }

    internal static AfxVtbl* PrinterActDlgVtbl()
    {
        if (vtPrinterActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &PrinterActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<PrinterActDlg*, AFX_MSGMAP*>)&wsi;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<PrinterActDlg*, CDataExchange*, void>)&PrinterActDlgDoDataExchange;
            vtPrinterActDlg = (int)v;
        }

        return (AfxVtbl*)vtPrinterActDlg;
    }

    private static int rcScriptActDlg, vtScriptActDlg;

    internal static CRuntimeClass* ScriptActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcScriptActDlg, "ScriptActDlg", 0, ActDlgGetThisClass());
    }

    internal static AfxVtbl* ScriptActDlgVtbl()
    {
        if (vtScriptActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &ScriptActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ScriptActDlg*, AFX_MSGMAP*>)&wsx;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ScriptActDlg*, CDataExchange*, void>)&ScriptActDlgDoDataExchange;
            vtScriptActDlg = (int)v;
        }

        return (AfxVtbl*)vtScriptActDlg;
    }

    private static int rcShareActDlg, vtShareActDlg;

    internal static CRuntimeClass* ShareActDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcShareActDlg, "ShareActDlg", 0, ActDlgGetThisClass());
    }

    internal static AfxVtbl* ShareActDlgVtbl()
    {
        if (vtShareActDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &ShareActDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ShareActDlg*, AFX_MSGMAP*>)&wvf;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ShareActDlg*, CDataExchange*, void>)&ShareActDlgDoDataExchange;
            v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<ShareActDlg*, int>)&ShareActDlgOnInitDialog;
            vtShareActDlg = (int)v;
        }

        return (AfxVtbl*)vtShareActDlg;
    }

    private static int rcContainerMainDlg, vtContainerMainDlg;

    internal static CRuntimeClass* ContainerMainDlgGetRuntimeClass(CObject* that)
    {
        return MakeRuntimeClass(ref rcContainerMainDlg, "ContainerMainDlg", 0, ContDlgGetThisClass());
    }

    internal static AfxVtbl* ContainerMainDlgVtbl()
    {
        if (vtContainerMainDlg == 0) {
            AfxVtbl* v = NewActContDlgVtbl();
            v->GetRuntimeClass = &ContainerMainDlgGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ContainerMainDlg*, AFX_MSGMAP*>)&wwv;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ContainerMainDlg*, CDataExchange*, void>)&ContainerMainDlgDoDataExchange;
            // ContainerMainDlg keeps ActContDlg's OnInitDialog and its empty OnOK and OnCancel.
            vtContainerMainDlg = (int)v;
        }

        return (AfxVtbl*)vtContainerMainDlg;
    }

    internal static IntrinsicActDlg* IntrinsicActDlgConstruct(
      IntrinsicActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        // ActContDlgInit runs before AfxSetVtbl, so the subclass table is the one left in place.
        // Every action dialog passes mode 0.
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, IntrinsicActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        return that;
    }

    internal static VpnActDlg* VpnActDlgConstruct(
      VpnActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, VpnActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        return that;
    }

    internal static MapDriveActDlg* MapDriveActDlgConstruct(
      MapDriveActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, MapDriveActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        return that;
    }

    internal static PrinterActDlg* PrinterActDlgConstruct(
      PrinterActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, PrinterActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        return that;
    }

    // ScriptActDlg: +212 and +216 the two script paths (emptied by ScriptActDlgOnFirstScriptCheck/ScriptActDlgOnSecondScriptCheck), +220/+224 their check boxes.
    internal static ScriptActDlg* ScriptActDlgConstruct(
      ScriptActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData)
    {
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, ScriptActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        // The two path strings at +212 and +216 are built after the shared ActContDlg part.
        StringConstruct((CString*)((nint)that + 212));
        StringConstruct((CString*)((nint)that + 216));
        return that;
    }

    // ShareActDlg (684 bytes): the session value after its controls, at +680.
    internal static ShareActDlg* ShareActDlgConstruct(
      ShareActDlg* that,
      CWnd* pParent,
      tagACT_NODE_DATA* pData,
      int nSession)
    {
        // nSession goes to +680, which is the end of the last control at +564 (564 + 116 = 680).
        ActContDlgInit((ActContDlg*)that, pParent, pData, 0);
        AfxSetVtbl(that, ShareActDlgVtbl());
        *(int*)((nint)that + 208) = 0;
        *(int*)((nint)that + 680) = nSession;
        return that;
    }

    // ContainerMainDlg: the mode (+168) is the edit mode.
    internal static ContainerMainDlg* ContainerMainDlgConstruct(
      ContainerMainDlg* that,
      CWnd* pParent,
      tagCONT_NODE_DATA* pData,
      int bEditMode)
    {
        // bEditMode becomes the +168 mode. No +208 field is set, because ContainerMainDlg does not
        // derive from ActDlg.
        ActContDlgInit((ActContDlg*)that, pParent, pData, bEditMode);
        AfxSetVtbl(that, ContainerMainDlgVtbl());
        return that;
    }

    // ContainerMainDlg: move the selected entry of the list (+620, window +652) one up (1) or down (0).
    internal static void ContainerMainDlgMoveSelection(
      ContainerMainDlg* that,
      int bUp)
    {
        // Moves an entry by deleting and reinserting it: it reads the selected text and item data,
        // deletes the entry, inserts the text at the target, restores the data on the returned
        // index and reselects it. With 4 entries and entry 3 selected, moving up targets 2, while
        // moving down targets 4, which equals the count, so nothing changes.
        HWND__* wnd = *(HWND__**)((nint)that + 652);
        int selection = SendMessageW(wnd, 392, 0, 0);
        int count = SendMessageW(wnd, 395, 0, 0);
        // A selection of -1 (none) stops before any change.
        if (selection < 0) {
            return;
        }

        int target = bUp != 0 ? selection - 1 : selection + 1;
        if (target < 0 || target >= count) {
            return;
        }

        // The text length sizes the copy buffer, and a negative result ends the move.
        int length = SendMessageW(wnd, 394, (uint)selection, 0);
        if (length < 0) {
            return;
        }

        // Makes room for length 16-bit characters plus the terminator, at 2 bytes each: a length
        // of 7 asks for (7 + 1) * 2 = 16 bytes.
        char* text = (char*)@new((uint)(length + 1) * 2u);
        if (text == null) {
            return;
        }

        SendMessageW(wnd, 393, (uint)selection, (int)text);
        // The item data is read before the entry is deleted, because deleting the entry discards
        // it.
        int data = SendMessageW(wnd, 409, (uint)selection, 0);
        SendMessageW(wnd, 386, (uint)selection, 0);
        // The index returned by the insert, not target, is used for the data and the selection.
        int index = SendMessageW(wnd, 385, (uint)target, (int)text);
        SendMessageW(wnd, 410, (uint)index, data);
        SendMessageW(wnd, 390, (uint)index, 0);
        // The buffer from @new is freed with delete once the list box holds its own copy of the
        // text.
        delete(text);
        // The buttons are refreshed for the new position before the modified notice is sent.
        ContainerMainDlgUpdateButtons(that);
        ActContDlgSetModified((ActContDlg*)that, 1);
    }
}
