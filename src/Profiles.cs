internal partial class Module1 {
    /// <summary>
    /// Frees a tree node's data by its first int: kind 0 means an ActDBInfo sits at +4, and any
    /// other kind means a ContDBInfo sits at +4. The inner object is torn down before the block is
    /// freed, because its strings and list own memory of their own. A null pData is ignored.
    /// </summary>
    internal static unsafe void DeleteNodeData(ProfTreeCtrl* tree, tagNODE_DATA* pData) {
        if (pData != null) {
            // The kind is written at +0 by the insert routines. ActTreeInsertItem stores 0 and
            // ContTreeInsertItem stores 1.
            if (*(int*)pData == 0) {
                ActDBInfoDestroy((ActDBInfo*)((nint)pData + 4));
                delete(pData);
            } else {
                ContDBInfoDestroy((ContDBInfo*)((nint)pData + 4));
                delete(pData);
            }
        }
    }
    /// <summary>
    /// Tears down the ActDBInfo at +4 of an action node. The node block itself is freed only when
    /// bit 0 of nFlags is set. For example, nFlags 1 destroys and frees the node, while nFlags 0
    /// only destroys the strings.
    /// </summary>
    internal static unsafe void* DestroyActNodeData(tagACT_NODE_DATA* node, uint nFlags) {
        ActDBInfoDestroy((ActDBInfo*)((nint)node + 4));
        if ((nFlags & 1u) != 0u) {
            delete(node);
        }
        // The same address comes back whether or not it was freed, so the caller must not
        // dereference it after a call with bit 0 set.
        return node;
    }
    /// <summary>
    /// Works like DestroyActNodeData, but for a container node, whose ContDBInfo sits at +4.
    /// </summary>
    internal static unsafe void* DestroyContNodeData(tagCONT_NODE_DATA* node, uint nFlags) {
        ContDBInfoDestroy((ContDBInfo*)((nint)node + 4));
        if ((nFlags & 1u) != 0u) {
            delete(node);
        }
        return node;
    }
    /// <summary>
    /// Shows the window (5 is SW_SHOW), removes every item, and then closes the dialog that was
    /// shown for the selection.
    /// </summary>
    internal static unsafe void ProfTreeShutDown(ProfTreeCtrl* tree) {
        WndShowWindow((CWnd*)tree, 5);
        ProfTreeDeleteAllItems(tree);
        ProfTreeCloseShownDialog(tree);
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ActTreeCtrl* tree) {
        return ActTreeGetThisMessageMap();
    }
    /// <summary>
    /// Maps the base result onto 0 or -1. If ProfTreeOnCreate gives anything but -1, then ~(-1) = 0
    /// is returned. Otherwise -1 is returned and the window creation fails.
    /// </summary>
    internal static unsafe int ActTreeOnCreate(ActTreeCtrl* tree, tagCREATESTRUCTW* lpCreateStruct) {
        int result = -1;
        if (ProfTreeOnCreate((ProfTreeCtrl*)tree, lpCreateStruct) != -1) {
            result = ~result;
        }
        return result;
    }
    /// <summary>
    /// Delegates to ProfTreeInitBase. That clears the shown-dialog slot and applies the image list,
    /// and it always returns 1.
    /// </summary>
    internal static unsafe int ActTreeInitBase(ActTreeCtrl* tree) {
        return ProfTreeInitBase((ProfTreeCtrl*)tree);
    }
    internal static unsafe void ActTreeUpdateBase(ActTreeCtrl* tree) {
        ProfTreeUpdateBase((ProfTreeCtrl*)tree);
    }
    /// <summary>
    /// Stores the bitmap id 4269 in the image-id field at +124 and then reapplies the image list.
    /// ContTreeSetResourceId does the same with 4225.
    /// </summary>
    internal static unsafe void ActTreeSetResourceId(ActTreeCtrl* tree) {
        *(int*)((nint)tree + 124) = 4269;
        ProfTreeSetImageList((ProfTreeCtrl*)tree);
    }
    /// <summary>
    /// Passes the focus loss to the default window handling. pNewWnd is not used.
    /// </summary>
    internal static unsafe void ActTreeOnKillFocus(ActTreeCtrl* tree, CWnd* pNewWnd) {
        WndDefault((CWnd*)tree);
    }
    internal static unsafe void ActTreeOnSetFocus(ActTreeCtrl* tree, CWnd* pOldWnd) {
        WndOnSetFocus((CWnd*)tree, pOldWnd);
    }
    /// <summary>
    /// Adds the action as a new root-level item with its own copy of pInfo (see ActTreeInsertItem).
    /// </summary>
    internal static unsafe _TREEITEM* ActTreeAddItem(ActTreeCtrl* tree, ActDBInfo* pInfo) {
        return ActTreeInsertItem(tree, pInfo);
    }
    /// <summary>
    /// Message 4362 is TVM_GETNEXTITEM and flag 9 is TVGN_CARET, so this reads the currently
    /// selected item. No item means nothing happens.
    /// </summary>
    internal static unsafe void ActTreeOnSelChanged(ActTreeCtrl* tree) {
        _TREEITEM* item = SendMessageW(*(int*)((nint)tree + 32), 4362u, 9u, 0);
        if (item != null) {
            // The old dialog is closed before the new node is read, so that exactly one dialog
            // occupies the placeholder at a time.
            ProfTreeCloseShownDialog((ProfTreeCtrl*)tree);
            tagACT_NODE_DATA* node = TreeCtrlGetItemData((CTreeCtrl*)tree, item);
            if (node != null) {
                ProfilesDlg* dlg;
                // Offset +28 in the node is the int at +24 of the embedded ActDBInfo, because the
                // ActDBInfo starts at +4. A nonzero value selects the action dialog, and zero
                // selects the intrinsic dialog.
                if (*(int*)((nint)node + 28) != 0) {
                    // The parent is looked up again before each call rather than cached. Each
                    // lookup goes through the tree's window handle at +32.
                    dlg = (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
                    ProfilesDlgEnableButtons(dlg, 1, 65808u);
                    dlg = (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
                    ProfilesDlgEnableButtons(dlg, 0, 4097u);
                    // Each branch first sets the parent's button states with one enable mask and
                    // one disable mask, then opens the dialog for the node.
                    ActTreeShowActionDlg(tree, node);
                } else {
                    dlg = (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
                    ProfilesDlgEnableButtons(dlg, 0, 69904u);
                    dlg = (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
                    ProfilesDlgEnableButtons(dlg, 1, 1u);
                    ActTreeShowIntrinsicDlg(tree, node);
                }
            }
        }
    }
    /// <summary>
    /// Allocates a 212-byte IntrinsicActDlg and builds it with the parent ProfilesDlg and the node.
    /// It records the dialog at +128 and creates it over control 4296 of the parent.
    /// </summary>
    internal static unsafe int ActTreeShowIntrinsicDlg(ActTreeCtrl* tree, tagACT_NODE_DATA* pData) {
        IntrinsicActDlg* memory = (IntrinsicActDlg*)@new(212u);
        IntrinsicActDlg* dlg = null;
        bool constructed = false;
        try {
            if (memory != null) {
                ProfilesDlg* parent = (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
                dlg = IntrinsicActDlgConstruct(memory, (CWnd*)parent, pData);
            }
            // The flag becomes true only after construction returns, so the finally block frees
            // the raw memory only when the constructor threw.
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), memory);
            }
        }
        *(int*)((nint)tree + 128) = (int)(dlg);
        return ActContDlgCreate((ActContDlg*)dlg, 4296u);
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ContTreeCtrl* tree) {
        return ContTreeGetThisMessageMap();
    }
    /// <summary>
    /// Same mapping as ActTreeOnCreate: 0 on success and -1 on failure.
    /// </summary>
    internal static unsafe int ContTreeOnCreate(ContTreeCtrl* tree, tagCREATESTRUCTW* lpCreateStruct) {
        int result = -1;
        if (ProfTreeOnCreate((ProfTreeCtrl*)tree, lpCreateStruct) != -1) {
            result = ~result;
        }
        return result;
    }
    internal static unsafe int ContTreeInitBase(ContTreeCtrl* tree) {
        return ProfTreeInitBase((ProfTreeCtrl*)tree);
    }
    internal static unsafe void ContTreeUpdateBase(ContTreeCtrl* tree) {
        ProfTreeUpdateBase((ProfTreeCtrl*)tree);
    }
    /// <summary>
    /// Stores the bitmap id 4225 at +124 and then reapplies the image list through the shared tree
    /// code.
    /// </summary>
    internal static unsafe void ContTreeSetResourceId(ContTreeCtrl* tree) {
        *(int*)((nint)tree + 124) = 4225;
        ProfTreeSetImageList((ProfTreeCtrl*)tree);
    }
    internal static unsafe void ContTreeOnKillFocus(ContTreeCtrl* tree, CWnd* pNewWnd) {
        WndDefault((CWnd*)tree);
    }
    internal static unsafe void ContTreeOnSetFocus(ContTreeCtrl* tree, CWnd* pOldWnd) {
        WndOnSetFocus((CWnd*)tree, pOldWnd);
    }
    /// <summary>
    /// Walks the top level of the tree. TVGN_CHILD (4) of TVI_ROOT (-65536) gives the first root
    /// item, and each TVGN_NEXT (1) step gives its next sibling until null. Each root item is
    /// passed to xwc. Child items are not visited here.
    /// </summary>
    internal static unsafe void ContTreeVisitRootItems(ContTreeCtrl* tree) {
        _TREEITEM* item = SendMessageW(*(int*)((nint)tree + 32), 4362u, 4u, -65536);
        if (item != null) {
            do {
                xwc(tree, item);
                item = SendMessageW(*(int*)((nint)tree + 32), 4362u, 1u, item);
            } while (item != null);
        }
    }
    /// <summary>
    /// Inserts a container item under hParent with its own 84-byte node: a kind int at +0 and a
    /// ContDBInfo copy at +4. The item text is the name CString at +8 of pInfo.
    /// </summary>
    internal static unsafe _TREEITEM* ContTreeInsertItem(ContTreeCtrl* tree, ContDBInfo* pInfo, _TREEITEM* hParent) {
        int image;
        // Offset +56 of ContDBInfo is the flag that selects the image. Nonzero gives image 1, and
        // zero gives image 0, for both the normal and the selected state.
        if (*(int*)((nint)pInfo + 56) != 0) {
            image = 1;
        } else {
            image = 0;
        }
        tagCONT_NODE_DATA* memory = (tagCONT_NODE_DATA*)@new(84u);
        tagCONT_NODE_DATA* node = null;
        bool constructed = false;
        try {
            if (memory != null) {
                // Only the embedded ContDBInfo is constructed. The kind int at +0 is written after
                // the copy.
                ContDBInfoConstruct((ContDBInfo*)((nint)memory + 4));
                node = memory;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        // Copies pInfo into the node, so the tree's node owns its data independently of the
        // caller's object.
        AssignContDBInfo((ContDBInfo*)((nint)node + 4), pInfo);
        *(int*)node = 1;
        return ProfTreeInsertItem((ProfTreeCtrl*)tree, hParent, SimpleStringGetString((ATL.CSimpleString*)((nint)pInfo + 8)), image, image, (tagNODE_DATA*)node);
    }
    /// <summary>
    /// Works like ActTreeOnSelChanged, but the dialog mode depends on the selected item's place in
    /// the tree.
    /// </summary>
    internal static unsafe void ContTreeOnSelChanged(ContTreeCtrl* tree) {
        _TREEITEM* item = SendMessageW(*(int*)((nint)tree + 32), 4362u, 9u, 0);
        if (item != null) {
            ProfTreeCloseShownDialog((ProfTreeCtrl*)tree);
            tagCONT_NODE_DATA* node = TreeCtrlGetItemData((CTreeCtrl*)tree, item);
            if (node != null) {
                ProfilesDlg* dlg;
                // TVGN_PARENT (3) returns null for a top-level item. A root item therefore gets
                // one button set and the container dialog with bEditMode 1. A child item gets
                // another set and mode 0.
                if (SendMessageW(*(int*)((nint)tree + 32), 4362u, 3u, item) == 0) {
                    dlg = (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
                    ProfilesDlgEnableButtons(dlg, 1, 65808u);
                    dlg = (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
                    ProfilesDlgEnableButtons(dlg, 0, 4096u);
                    ContTreeShowContainerDlg(tree, node, 1);
                } else {
                    dlg = (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
                    ProfilesDlgEnableButtons(dlg, 0, 69904u);
                    ContTreeShowContainerDlg(tree, node, 0);
                }
            }
        }
    }
    /// <summary>
    /// Allocates a 760-byte ContainerMainDlg for the node and the mode, with the ProfilesDlg as its
    /// parent. It is recorded at +128 and created over control 4296, following the same pattern as
    /// ActTreeShowIntrinsicDlg.
    /// </summary>
    internal static unsafe int ContTreeShowContainerDlg(ContTreeCtrl* tree, tagCONT_NODE_DATA* pData, int bEditMode) {
        ContainerMainDlg* memory = (ContainerMainDlg*)@new(760u);
        ContainerMainDlg* dlg = null;
        bool constructed = false;
        try {
            if (memory != null) {
                ProfilesDlg* parent = (ProfilesDlg*)WndFromHandle(GetParent(*(int*)((nint)tree + 32)));
                dlg = ContainerMainDlgConstruct(memory, (CWnd*)parent, pData, bEditMode);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), memory);
            }
        }
        *(int*)((nint)tree + 128) = (int)(dlg);
        return ActContDlgCreate((ActContDlg*)dlg, 4296u);
    }
    /// <summary>
    /// Steps a CPtrList position. The current node's +0 holds the next position, which is written
    /// back to rPosition, and the address of the node's data slot at +8 is returned. A null
    /// position throws an invalid-argument exception rather than returning.
    /// </summary>
    internal static unsafe tagPARENT_ATTRIBUTE_ST** GetNextParentAttribute(ParentAttributeList* list, __POSITION** rPosition) {
        CPtrList.CNode* node = ((CPtrList.CNode*)*(int*)(rPosition));
        if (node == null) {
            AfxThrowInvalidArgException();
        }
        *(int*)rPosition = *(int*)node;
        return (tagPARENT_ATTRIBUTE_ST**)((nint)node + 8);
    }
    /// <summary>
    /// Works like GetNextParentAttribute, but for the action attribute list: next at +0 and data at
    /// +8.
    /// </summary>
    internal static unsafe tagACTION_ATTRIBUTE_ST** GetNextActionAttribute(ActionAttributeList* list, __POSITION** rPosition) {
        CPtrList.CNode* node = ((CPtrList.CNode*)*(int*)(rPosition));
        if (node == null) {
            AfxThrowInvalidArgException();
        }
        *(int*)rPosition = *(int*)node;
        return (tagACTION_ATTRIBUTE_ST**)((nint)node + 8);
    }
    /// <summary>
    /// Registers xxz to run when the module exits. The other Register…Statics methods do the same
    /// with their own routines.
    /// </summary>
    internal static unsafe void RegisterProfileWizardBtnStatics() {
        _atexit_m((delegate*<void>)(&xxz));
    }
    internal static unsafe CRuntimeClass* ProfileWizardBtnGetBaseClass() {
        return ButtonGetThisClass();
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ProfileWizardBtn* button) {
        return ProfileWizardBtnGetThisMessageMap();
    }
    /// <summary>
    /// Offset +32 of a 32-bit CREATESTRUCTW is the style field. The bits 12 are ORed in before the
    /// base PreCreateWindow sees the struct.
    /// </summary>
    internal static unsafe int ProfileWizardBtnPreCreateWindow(ProfileWizardBtn* button, tagCREATESTRUCTW* cs) {
        *(int*)((nint)cs + 32) = *(int*)((nint)cs + 32) | 12;
        return WndPreCreateWindow((CWnd*)button, cs);
    }
    internal static unsafe void ProfileWizardBtnPreSubclassWindow(ProfileWizardBtn* button) {
        // The subclass path adds the same 12 bits (remove 0, add 12, no flags), so a button made
        // from a dialog template ends up with the same style as one created at run time.
        WndModifyStyle((CWnd*)button, 0u, 12u, 0u);
        WndPreSubclassWindow((CWnd*)button);
    }
    /// <summary>
    /// Zeroes the 64-bit time value and returns the same pointer for chaining.
    /// </summary>
    internal static unsafe ATL.CTime* InitTime(ATL.CTime* time) {
        *(long*)time = 0L;
        return time;
    }
    internal static unsafe void RegisterRuleCounterStatics() {
        _atexit_m((delegate*<void>)(&yaa));
    }
    /// <summary>
    /// Returns the address of the name at +8, not a copy, so changes through it alter the counter.
    /// </summary>
    internal static unsafe CString* GetRuleCounterName(CRuleCounter* counter) {
        return (CString*)((nint)counter + 8);
    }
    internal static unsafe CRuntimeClass* RuleCounterGetBaseClass() {
        return DialogGetThisClass();
    }
    /// <summary>
    /// Intentionally empty: no controls are bound.
    /// </summary>
    internal static unsafe void DoDataExchange(CRuleCounterDlg* dlg, CDataExchange* pDX) {
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CRuleCounterDlg* dlg) {
        return RuleCounterDlgGetThisMessageMap();
    }
    internal static unsafe void RegisterImageComboStatics() {
        _atexit_m((delegate*<void>)(&ybw));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsImageListGetIconMissing(CComCtlWrapper.ImageList_GetIcon_Type* function) {
        return *(int*)function == 0;
    }
    /// <summary>
    /// Message 320 is CB_GETEDITSEL. With both pointer arguments 0, the return packs the start of
    /// the selection in the low word and the end in the high word.
    /// </summary>
    internal static unsafe uint GetComboEditSel(CComboBox* combo) {
        return (uint)SendMessageW(*(int*)((nint)combo + 32), 320u, 0u, 0);
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CImageComboBox* combo) {
        return ImageComboBoxGetThisMessageMap();
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CImageListBox* listBox) {
        return ImageListBoxGetThisMessageMap();
    }
    /// <summary>
    /// Offset +16 of MEASUREITEMSTRUCT is itemHeight, so every list-box row is 16 pixels tall,
    /// whatever item is measured.
    /// </summary>
    internal static unsafe void ImageListBoxMeasureItem(CImageListBox* listBox, tagMEASUREITEMSTRUCT* lpMeasureItemStruct) {
        *(int*)((nint)lpMeasureItemStruct + 16) = 16;
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CAutoCompletionComboBox* combo) {
        return AutoCompletionComboBoxGetThisMessageMap();
    }
    /// <summary>
    /// Keeps the completion flag at +116. In a MSG, +4 is the message and +8 is wParam. On
    /// WM_KEYDOWN (256) the flag is set to 1, except for Delete (46) or Backspace (8), which set it
    /// to 0. Other messages leave the flag as it was, and every message then goes to the base
    /// handler.
    /// </summary>
    internal static unsafe int AutoCompletionPreTranslateMessage(CAutoCompletionComboBox* combo, tagMSG* pMsg) {
        if (*(int*)((nint)pMsg + 4) == 256) {
            *(int*)((nint)combo + 116) = 1;
            int key = *(int*)((nint)pMsg + 8);
            if (key == 46 || key == 8) {
                *(int*)((nint)combo + 116) = 0;
            }
        }
        return WndPreTranslateMessage((CWnd*)combo, pMsg);
    }
    internal static unsafe void RegisterActionComboStatics() {
        _atexit_m((delegate*<void>)(&yee));
    }
    /// <summary>
    /// The attribute lives at +132. GetAttribute reads the same int back.
    /// </summary>
    internal static unsafe void SetAttribute(ActionCombo* combo, tagACTION_ATTRIBUTE attribute) {
        *(int*)((nint)combo + 132) = (int)attribute;
    }
    internal static unsafe tagACTION_ATTRIBUTE GetAttribute(ActionCombo* combo) {
        return (tagACTION_ATTRIBUTE)(*(int*)((nint)combo + 132));
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ActionCombo* combo) {
        return ActionComboGetThisMessageMap();
    }
    /// <summary>
    /// Returns the int at +16 of the item data, which for an ActDBInfo copy is its kind. It returns
    /// 0 when oqy is nonzero or the pointer is null.
    /// </summary>
    internal static unsafe int ActionItemValue(void* pItemDataPtr) {
        int value = 0;
        if (oqy == 0 && pItemDataPtr != null) {
            value = *(int*)((nint)pItemDataPtr + 16);
        }
        return value;
    }
    internal static unsafe void ActionComboRefresh(ActionCombo* combo) {
        yep(combo);
    }
    /// <summary>
    /// Calls yfb once for each attribute value 0 through 11, which is twelve calls, each with 0 as
    /// the last argument.
    /// </summary>
    internal static unsafe void ActionComboLoadAll(ActionCombo* combo) {
        int attribute = 0;
        do {
            yfb(combo, (tagACTION_ATTRIBUTE)attribute, 0);
            attribute = attribute + 1;
        } while (attribute < 12);
    }
    /// <summary>
    /// Message 323 is CB_ADDSTRING and returns the new item's index. A heap copy of pInfo is then
    /// attached to that index with CB_SETITEMDATA (337). The combo owns these copies until
    /// ActionComboDeleteItemData frees them.
    /// </summary>
    internal static unsafe void ActionComboAddItem(ActionCombo* combo, ActDBInfo* pInfo) {
        char* text = SimpleStringGetString((ATL.CSimpleString*)((nint)pInfo + 8));
        int index = SendMessageW(*(int*)((nint)combo + 32), 323u, 0u, text);
        ActDBInfo* memory = (ActDBInfo*)@new(28u);
        ActDBInfo* copy = null;
        bool constructed = false;
        try {
            if (memory != null) {
                copy = ActDBInfoConstruct(memory, pInfo);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        // If allocation returned null, the item data becomes 0, which ActionComboDeleteItemData
        // skips.
        SendMessageW(*(int*)((nint)combo + 32), 337u, (uint)index, copy);
    }
    /// <summary>
    /// CB_GETCOUNT (326) bounds the index. With 3 items, index 3 returns -1 and changes nothing,
    /// while index 2 is selected through CB_SETCURSEL (334) and 2 is returned.
    /// </summary>
    internal static unsafe int ActionComboSelect(ActionCombo* combo, int index) {
        HWND__* hwnd = *(HWND__**)((nint)combo + 32);
        if (index >= SendMessageW(hwnd, 326u, 0u, 0)) {
            return -1;
        }
        SendMessageW(*(int*)((nint)combo + 32), 334u, (uint)index, 0);
        return index;
    }
    /// <summary>
    /// Runs the base OnDestroy first, then frees the ActDBInfo copies while the window can still
    /// answer item-data queries, then calls yeq.
    /// </summary>
    internal static unsafe void ActionComboOnDestroy(ActionCombo* combo) {
        WndOnDestroy((CWnd*)combo);
        ActionComboDeleteItemData(combo);
        yeq(combo);
    }
    internal static unsafe void RegisterActionPageStatics() {
        _atexit_m((delegate*<void>)(&ygj));
    }
    /// <summary>
    /// Stores the placeholder window pointer at +40. Nothing is copied or owned.
    /// </summary>
    internal static unsafe void SetPlaceHolder(InfoToolsManager* manager, CWnd* pWndPlaceHolder) {
        *(int*)((nint)manager + 40) = (int)(pWndPlaceHolder);
    }
    /// <summary>
    /// The sheet pointer at +188 is the same field that CommitProfile reads.
    /// </summary>
    internal static unsafe WizardSheet* GetSheet(WizardPage* page) {
        return ((WizardSheet*)*(int*)((nint)page + 188));
    }
    internal static unsafe int GetEnabled(WizardPage* page) {
        return *(int*)((nint)page + 200);
    }
    /// <summary>
    /// Writes the flag at +212, which GetFlag reads back.
    /// </summary>
    internal static unsafe void SetFlag(WizardPage* page, int bFlag) {
        *(int*)((nint)page + 212) = bFlag;
    }
    internal static unsafe int GetDlgMode(ActContDlg* dlg) {
        return *(int*)((nint)dlg + 168);
    }
    internal static unsafe tagACTION_ATTRIBUTE GetAttribute(ActionPage* page) {
        return (tagACTION_ATTRIBUTE)(*(int*)((nint)page + 300));
    }
    internal static unsafe ContDBInfo* GetContDBInfo(CMWizardSheet* sheet) {
        return (ContDBInfo*)((nint)sheet + 284);
    }
    internal static unsafe CRuntimeClass* ActionPageGetBaseClass() {
        return WizardPageGetThisClass();
    }
    internal static unsafe void DoDataExchange(ActionPage* page, CDataExchange* pDX) {
        WizardPageDoDataExchange((WizardPage*)page, pDX);
        DDX_Control(pDX, 4466, (CWnd*)((nint)page + 308));
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ActionPage* page) {
        return ActionPageGetThisMessageMap();
    }
    internal static unsafe ActDlg* GetActDlg(ActionPage* page) {
        return null;
    }
    /// <summary>
    /// Zeroes *bBtnChecked first, so a caller sees 0 when button 4457 is missing. That case counts
    /// as valid and returns 1.
    /// </summary>
    internal static unsafe int ValidateSelection(ActionPage* page, int* bBtnChecked) {
        *bBtnChecked = 0;
        CButton* button = (CButton*)WndGetDlgItem((CWnd*)page, 4457);
        if (button == null) {
            return 1;
        }
        int missing = 0;
        // Message 240 is BM_GETCHECK. Any nonzero state, including indeterminate, counts as
        // checked.
        int isChecked = SendMessageW(*(int*)((nint)button + 32), 240u, 0u, 0);
        *bBtnChecked = isChecked;
        // Offset +340 is the window handle (+32) of the control bound at +308. When the button is
        // checked and CB_GETCURSEL (327) returns -1 for no selection, the selection is missing.
        if (isChecked != 0 && SendMessageW(*(int*)((nint)page + 340), 327u, 0u, 0) == -1) {
            missing = 1;
        }
        // When the tools manager at +220 is set, control 4466 gets message 5134 while the
        // selection is missing, or -1 when it is not.
        uint tools = (uint)(*(int*)((nint)page + 220));
        if (tools != 0u) {
            int messageId;
            if (missing == 0) {
                messageId = -1;
            } else {
                messageId = 5134;
            }
            InfoToolsManagerShowMessage(tools, 4466, messageId);
        }
        // Returns 1 when valid and 0 when the checked button has no selection behind it.
        return missing == 0 ? 1 : 0;
    }
    /// <summary>
    /// Returns 0 only when the string at +232 is non-empty and button 4482 reports exactly 1
    /// (checked). An empty string, a missing button or any other state gives 1.
    /// </summary>
    internal static unsafe int ActionPageCanProceed(ActionPage* page) {
        if (StringIsEmpty((ATL.CSimpleString*)((nint)page + 232))) {
            return 1;
        }
        CButton* button = (CButton*)WndGetDlgItem((CWnd*)page, 4482);
        if (button == null || SendMessageW(*(int*)((nint)button + 32), 240u, 0u, 0) != 1) {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Returns the item data of the selected entry in the combo at +340 when button 4457 is checked
    /// and an entry is selected. Otherwise it returns the page's own ActDBInfo at +228. In both
    /// cases the pointer stays owned by the combo or the page.
    /// </summary>
    internal static unsafe ActDBInfo* GetSelectedActInfo(ActionPage* page) {
        CButton* button = (CButton*)WndGetDlgItem((CWnd*)page, 4457);
        if (button != null && SendMessageW(*(int*)((nint)button + 32), 240u, 0u, 0) != 0) {
            int index = SendMessageW(*(int*)((nint)page + 340), 327u, 0u, 0);
            if (index != -1) {
                // Message 336 is CB_GETITEMDATA, so the pointer is the one attached when the item
                // was added.
                return (ActDBInfo*)(void*)SendMessageW(*(int*)((nint)page + 340), 336u, (uint)index, 0);
            }
        }
        return (ActDBInfo*)((nint)page + 228);
    }
    /// <summary>
    /// bEnable 0 checks radio 4457 and anything else checks 4458. CheckRadioButton unchecks the
    /// other one in the range 4457–4458.
    /// </summary>
    internal static unsafe void EnableSelection(ActionPage* page, int bEnable) {
        int buttonId;
        if (bEnable == 0) {
            buttonId = 4457;
        } else {
            buttonId = 4458;
        }
        // The radio change is skipped when the target button is absent, but yhf or yhg still runs.
        if (WndGetDlgItem((CWnd*)page, buttonId) != null) {
            WndCheckRadioButton((CWnd*)page, 4457, 4458, buttonId);
        }
        if (bEnable == 0) {
            yhf(page);
        } else {
            yhg(page);
        }
    }
    internal static unsafe void RegisterChooseProfilePageStatics() {
        _atexit_m((delegate*<void>)(&yjb));
    }
    /// <summary>
    /// nButton 2 is the Finish button, so ID_WIZFINISH is stored at +96 before the press. Message
    /// 1137 is PSM_PRESSBUTTON, sent to the sheet's window.
    /// </summary>
    internal static unsafe void PressButton(CPropertySheet* sheet, int nButton) {
        if (nButton == 2) {
            *(int*)((nint)sheet + 96) = ID_WIZFINISH;
        }
        SendMessageW(*(int*)((nint)sheet + 32), 1137u, (uint)nButton, 0);
    }
    internal static unsafe void SetPosition(WizardPage* page, WizardPage.SheetPos position) {
        *(int*)((nint)page + 196) = (int)position;
    }
    internal static unsafe void SetBackPageId(WizardPage* page, int backPageId) {
        *(int*)((nint)page + 204) = backPageId;
    }
    internal static unsafe void SetFilterOut(ContainerCombo* combo, int bFilterOut) {
        *(int*)((nint)combo + 132) = bFilterOut;
    }
    internal static unsafe void SetResult(CMWizardSheet* sheet, int result) {
        *(int*)((nint)sheet + 392) = result;
    }
    /// <summary>
    /// Returns the session stored at +272 by CMWizardSheetConstruct.
    /// </summary>
    internal static unsafe Session* GetSession(CMWizardSheet* sheet) {
        return ((Session*)*(int*)((nint)sheet + 272));
    }
    /// <summary>
    /// The rule at +280 starts as null in CMWizardSheetConstruct, so callers must check it, as
    /// SetProfileId does.
    /// </summary>
    internal static unsafe ConnRuleInfo* GetConnRuleInfo(CMWizardSheet* sheet) {
        return ((ConnRuleInfo*)*(int*)((nint)sheet + 280));
    }
    internal static unsafe CRuntimeClass* ChooseProfilePageBaseGetBaseClass() {
        return WizardPageGetThisClass();
    }
    /// <summary>
    /// Binds the control with id 4462 to the object at +224 and the one with id 4463 to the object
    /// at +360, after the base page's exchange.
    /// </summary>
    internal static unsafe void DoDataExchange(ChooseProfilePageBase* page, CDataExchange* pDX) {
        WizardPageDoDataExchange((WizardPage*)page, pDX);
        DDX_Control(pDX, 4462, (CWnd*)((nint)page + 224));
        DDX_Control(pDX, 4463, (CWnd*)((nint)page + 360));
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ChooseProfilePageBase* page) {
        return ChooseProfilePageBaseGetThisMessageMap();
    }
    /// <summary>
    /// The base OnSetActive runs first, then yjw, and the base result is what is returned.
    /// </summary>
    internal static unsafe int OnSetActive(ChooseProfilePageBase* page) {
        int result = WizardPageOnSetActive((WizardPage*)page);
        yjw(page);
        return result;
    }
    internal static unsafe CRuntimeClass* ChooseProfilePageGetBaseClass() {
        return ChooseProfilePageBaseGetThisClass();
    }
    internal static unsafe void DoDataExchange(ChooseProfilePage* page, CDataExchange* pDX) {
        DoDataExchange((ChooseProfilePageBase*)page, pDX);
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ChooseProfilePage* page) {
        return ChooseProfilePageGetThisMessageMap();
    }
    /// <summary>
    /// Unlike the edit and remove pages, this page passes on the base OnInitDialog result instead
    /// of forcing 1.
    /// </summary>
    internal static unsafe int OnInitDialog(ChooseProfilePage* page) {
        return ChooseProfilePageBaseOnInitDialog((ChooseProfilePageBase*)page);
    }
    internal static unsafe int OnSetActive(ChooseProfilePage* page) {
        return OnSetActive((ChooseProfilePageBase*)page);
    }
    internal static unsafe CRuntimeClass* ChooseEditProfilePageGetBaseClass() {
        return ChooseProfilePageBaseGetThisClass();
    }
    internal static unsafe void DoDataExchange(ChooseEditProfilePage* page, CDataExchange* pDX) {
        DoDataExchange((ChooseProfilePageBase*)page, pDX);
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ChooseEditProfilePage* page) {
        return ChooseEditProfilePageGetThisMessageMap();
    }
    /// <summary>
    /// Returns 1 whatever the base gives. A nonzero OnInitDialog result lets Windows set the focus
    /// to the first control.
    /// </summary>
    internal static unsafe int OnInitDialog(ChooseEditProfilePage* page) {
        ChooseProfilePageBaseOnInitDialog((ChooseProfilePageBase*)page);
        return 1;
    }
    internal static unsafe int OnSetActive(ChooseEditProfilePage* page) {
        return OnSetActive((ChooseProfilePageBase*)page);
    }
    internal static unsafe CRuntimeClass* ChooseRemoveProfilePageGetBaseClass() {
        return ChooseProfilePageBaseGetThisClass();
    }
    internal static unsafe void DoDataExchange(ChooseRemoveProfilePage* page, CDataExchange* pDX) {
        DoDataExchange((ChooseProfilePageBase*)page, pDX);
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ChooseRemoveProfilePage* page) {
        return ChooseRemoveProfilePageGetThisMessageMap();
    }
    internal static unsafe int OnInitDialog(ChooseRemoveProfilePage* page) {
        ChooseProfilePageBaseOnInitDialog((ChooseProfilePageBase*)page);
        return 1;
    }
    internal static unsafe int OnSetActive(ChooseRemoveProfilePage* page) {
        return OnSetActive((ChooseProfilePageBase*)page);
    }
    internal static unsafe void RegisterProfWizardSheetStatics() {
        _atexit_m((delegate*<void>)(&yms));
    }
    /// <summary>
    /// Reads the wizard style from +204 of the sheet.
    /// </summary>
    internal static unsafe WizardSheet.WizardStyle GetWizardStyle(WizardSheet* sheet) {
        return (WizardSheet.WizardStyle)(*(int*)((nint)sheet + 204));
    }
    internal static unsafe void SetShowFlag(CMWizardSheet* sheet, int bShow) {
        *(int*)((nint)sheet + 268) = bShow;
    }
    internal static unsafe CRuntimeClass* ProfWizardSheetGetBaseClass() {
        return CMWizardSheetGetThisClass();
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CMProfWizardSheet* sheet) {
        return CMProfWizardSheetGetThisMessageMap();
    }
    /// <summary>
    /// Builds the edit/remove wizard. The CMWizardSheet base is built first and then its vtable is
    /// replaced, because the base construction installs its own vtable.
    /// </summary>
    internal static unsafe void InitProfWizardSheet(CMProfWizardSheet* sheet, Session* pSession) {
        CMWizardSheetConstruct((CMWizardSheet*)sheet, pSession);
        AfxSetVtbl(sheet, CMProfWizardSheetVtbl());
        // Each page is allocated, constructed, stored in its slot and added, in this order: start
        // (+396), edit (+400), remove (+404). Because of this order the start page is the sheet's
        // first page.
        ProfWizardStartUpPage* startMemory = (ProfWizardStartUpPage*)@new(232u);
        ProfWizardStartUpPage* startPage = null;
        bool startConstructed = false;
        try {
            if (startMemory != null) {
                startPage = ProfWizardStartUpPageConstruct(startMemory);
            }
            // As in the other constructions, the memory is freed only if the page constructor
            // threw.
            startConstructed = true;
        } finally {
            if (!startConstructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), startMemory);
            }
        }
        *(int*)((nint)sheet + 396) = (int)(startPage);
        WizardSheetAddPage((WizardSheet*)sheet, (WizardPage*)startPage);
        ChooseEditProfilePage* editMemory = (ChooseEditProfilePage*)@new(496u);
        ChooseEditProfilePage* editPage = null;
        bool editConstructed = false;
        try {
            if (editMemory != null) {
                editPage = ChooseEditProfilePageConstruct(editMemory);
            }
            editConstructed = true;
        } finally {
            if (!editConstructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), editMemory);
            }
        }
        *(int*)((nint)sheet + 400) = (int)(editPage);
        WizardSheetAddPage((WizardSheet*)sheet, (WizardPage*)editPage);
        ChooseRemoveProfilePage* removeMemory = (ChooseRemoveProfilePage*)@new(496u);
        ChooseRemoveProfilePage* removePage = null;
        bool removeConstructed = false;
        try {
            if (removeMemory != null) {
                removePage = ChooseRemoveProfilePageConstruct(removeMemory);
            }
            removeConstructed = true;
        } finally {
            if (!removeConstructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), removeMemory);
            }
        }
        *(int*)((nint)sheet + 404) = (int)(removePage);
        WizardSheetAddPage((WizardSheet*)sheet, (WizardPage*)removePage);
        // The style is set after all pages are added, as InitWizardSheet also does.
        WizardSheetSetStyle((WizardSheet*)sheet, (WizardSheet.WizardStyle)2, 0u, 0u);
    }
    /// <summary>
    /// m_nSize of the array lives at +8.
    /// </summary>
    internal static unsafe int GetSize(CPtrArray* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// Setting the size to 0 with a grow step of -1 empties the array and keeps the default growth.
    /// </summary>
    internal static unsafe void RemoveAll(CPtrArray* array) {
        PtrArraySetSize(array, 0, -1);
    }
    /// <summary>
    /// Appends at the current size. With size 3, the element lands at index 3, the size becomes 4
    /// and 3 is returned.
    /// </summary>
    internal static unsafe int Add(CPtrArray* array, void* newElement) {
        int index = *(int*)((nint)array + 8);
        PtrArraySetAtGrow(array, index, newElement);
        return index;
    }
    internal static unsafe void RegisterWizardSheetStatics() {
        _atexit_m((delegate*<void>)(&yor));
    }
    internal static unsafe int GetSheetState(WizardSheet* sheet) {
        return *(int*)((nint)sheet + 140);
    }
    internal static unsafe int GetFlag(WizardPage* page) {
        return *(int*)((nint)page + 212);
    }
    /// <summary>
    /// Returns the address of the page array embedded at +248, not a copy.
    /// </summary>
    internal static unsafe CPtrArray* GetPageArray(CMWizardSheet* sheet) {
        return (CPtrArray*)((nint)sheet + 248);
    }
    internal static unsafe CRuntimeClass* WizardSheetRuntimeClass() {
        return WizardSheetGetThisClass();
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CMWizardSheet* sheet) {
        return CMWizardSheetGetThisMessageMap();
    }
    /// <summary>
    /// Constructs the base sheet, lets CMWizardSheetAddPages add its pages, and then applies style
    /// 2.
    /// </summary>
    internal static unsafe void InitWizardSheet(CMWizardSheet* sheet, Session* pSession) {
        CMWizardSheetConstruct(sheet, pSession);
        CMWizardSheetAddPages(sheet);
        WizardSheetSetStyle((WizardSheet*)sheet, (WizardSheet.WizardStyle)2, 0u, 0u);
    }
    /// <summary>
    /// Writes the id into the CString at +52 of the rule. When no rule is attached, the call does
    /// nothing.
    /// </summary>
    internal static unsafe void SetProfileId(CMWizardSheet* sheet, CString* strProfileID) {
        ConnRuleInfo* rule = ((ConnRuleInfo*)*(int*)((nint)sheet + 280));
        if (rule != null) {
            StringAssign((CString*)((nint)rule + 52), strProfileID);
        }
    }
    /// <summary>
    /// Returns null for an empty profile list (count at +376 ≤ 0). Otherwise it returns a new heap
    /// CStringList, with block size 10, that the caller owns.
    /// </summary>
    internal static unsafe CStringList* CloneProfileList(CMWizardSheet* sheet) {
        if (*(int*)((nint)sheet + 376) <= 0) {
            return null;
        }
        CStringList* memory = (CStringList*)@new(28u);
        CStringList* list = null;
        bool constructed = false;
        try {
            if (memory != null) {
                list = StringListConstruct(memory, 10);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&delete), memory);
            }
        }
        // The walk starts at the head (+368). The next pointer (+0) is read before the node's
        // CString (+8) is copied, in the same way as StringListAppend.
        __POSITION* position = ((__POSITION*)*(int*)((nint)sheet + 368));
        while (position != null) {
            CStringList.CNode* node = (CStringList.CNode*)position;
            position = ((__POSITION*)*(int*)(position));
            StringListAddTailCString(list, (CString*)((nint)node + 8));
        }
        return list;
    }
    /// <summary>
    /// Runs the sheet modally and returns the DoModal result.
    /// </summary>
    internal static unsafe int ShowWizard(CMWizardSheet* sheet) {
        return DialogDoModal((CWnd*)sheet);
    }
    internal static unsafe void RegisterCommitPageStatics() {
        _atexit_m((delegate*<void>)(&yrb));
    }
    /// <summary>
    /// Returns the address of the ActDBInfo embedded at +464.
    /// </summary>
    internal static unsafe ActDBInfo* GetActDBInfo(CreateNewProfilePage* page) {
        return (ActDBInfo*)((nint)page + 464);
    }
    internal static unsafe CRuntimeClass* CommitNewProfilePageGetBaseClass() {
        return WizardPageGetThisClass();
    }
    internal static unsafe void DoDataExchange(CommitNewProfilePage* page, CDataExchange* pDX) {
        WizardPageDoDataExchange((WizardPage*)page, pDX);
        DDX_Control(pDX, 4463, (CWnd*)((nint)page + 224));
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CommitNewProfilePage* page) {
        return CommitNewProfilePageGetThisMessageMap();
    }
    /// <summary>
    /// After the base initialization, zin runs on the list box bound at +224 with 0. The method
    /// always returns 1.
    /// </summary>
    internal static unsafe int OnInitDialog(CommitNewProfilePage* page) {
        WizardPageOnInitDialog((WizardPage*)page);
        zin((ProfileActionListBox*)((nint)page + 224), 0);
        return 1;
    }
    /// <summary>
    /// A -1 return keeps the wizard on this page when committing fails. Only after a successful
    /// commit does the base OnWizardNext pick the next page.
    /// </summary>
    internal static unsafe int OnWizardNext(CommitNewProfilePage* page) {
        if (CommitProfile(page) == 0) {
            return -1;
        }
        return WizardPageOnWizardNext((WizardPage*)page);
    }
    /// <summary>
    /// The base activation runs first, then yru, then yrs with 0.
    /// </summary>
    internal static unsafe int OnSetActive(CommitNewProfilePage* page) {
        int result = WizardPageOnSetActive((WizardPage*)page);
        yru(page);
        yrs(page, 0);
        return result;
    }
    /// <summary>
    /// Commits only when the sheet has a page with id 3 and that page is of the
    /// CreateNewProfilePage runtime class. Every failed step returns 0.
    /// </summary>
    internal static unsafe int CommitProfile(CommitNewProfilePage* page) {
        CMWizardSheet* sheet = ((CMWizardSheet*)*(int*)((nint)page + 188));
        if (sheet == null) {
            return 0;
        }
        WizardPage* createPage = WizardSheetGetPageById((WizardSheet*)sheet, 3);
        if (createPage != null && ObjectIsKindOf((CObject*)createPage, CreateNewProfilePageGetThisClass()) != 0) {
            // The new profile's ContDBInfo is embedded in the sheet at +284, as
            // CMWizardSheetConstruct lays it out.
            ContDBInfo* info = (ContDBInfo*)((nint)sheet + 284);
            if (info == null) {
                return 0;
            }
            // yrz must succeed before ysa runs, and the result of ysa becomes the commit result.
            if (yrz(page, info) == 0) {
                return 0;
            }
            return ysa(page, info);
        }
        return 0;
    }
    internal static unsafe void RegisterContainerComboStatics() {
        _atexit_m((delegate*<void>)(&yti));
    }
    internal static unsafe int GetFilterOut(ContainerCombo* combo) {
        return *(int*)((nint)combo + 132);
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(ContainerCombo* combo) {
        return ContainerComboGetThisMessageMap();
    }
    /// <summary>
    /// Returns 1 when oqy is 0 and the int at +56 of the item data is nonzero. When oqy is 0 the
    /// pointer is dereferenced, so it must not be null.
    /// </summary>
    internal static unsafe int ContainerItemFlag(void* pItemDataPtr) {
        int flag = 0;
        if (oqy == 0 && *(int*)((nint)pItemDataPtr + 56) != 0) {
            flag = 1;
        }
        return flag;
    }
    /// <summary>
    /// Works like ActionComboAddItem, but attaches an 80-byte ContDBInfo copy that the combo owns
    /// until ContainerComboDeleteItemData runs.
    /// </summary>
    internal static unsafe void ContainerComboAddItem(ContainerCombo* combo, ContDBInfo* pInfo) {
        char* text = SimpleStringGetString((ATL.CSimpleString*)((nint)pInfo + 8));
        int index = SendMessageW(*(int*)((nint)combo + 32), 323u, 0u, text);
        ContDBInfo* memory = (ContDBInfo*)@new(80u);
        ContDBInfo* copy = null;
        bool constructed = false;
        try {
            if (memory != null) {
                copy = ContDBInfoConstruct(memory, pInfo);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        SendMessageW(*(int*)((nint)combo + 32), 337u, (uint)index, copy);
    }
    /// <summary>
    /// Works like ActionComboSelect: -1 when the index is at or past CB_GETCOUNT, otherwise the
    /// index is selected and returned.
    /// </summary>
    internal static unsafe int ContainerComboSelect(ContainerCombo* combo, int index) {
        HWND__* hwnd = *(HWND__**)((nint)combo + 32);
        if (index >= SendMessageW(hwnd, 326u, 0u, 0)) {
            return -1;
        }
        SendMessageW(*(int*)((nint)combo + 32), 334u, (uint)index, 0);
        return index;
    }
    /// <summary>
    /// Runs the base OnDestroy and then frees the ContDBInfo copies held as item data.
    /// </summary>
    internal static unsafe void ContainerComboOnDestroy(ContainerCombo* combo) {
        WndOnDestroy((CWnd*)combo);
        ContainerComboDeleteItemData(combo);
    }
    internal static unsafe void RegisterCreatePageStatics() {
        _atexit_m((delegate*<void>)(&yvh));
    }
    /// <summary>
    /// Message 388 is LB_RESETCONTENT, which removes every item of the list box.
    /// </summary>
    internal static unsafe void ResetContent(CListBox* listBox) {
        SendMessageW(*(int*)((nint)listBox + 32), 388u, 0u, 0);
    }
    internal static unsafe void SetNextPageId(WizardPage* page, int nextPageId) {
        *(int*)((nint)page + 208) = nextPageId;
    }
    /// <summary>
    /// Writes the flag at +200 that GetEnabled reads.
    /// </summary>
    internal static unsafe void SetEnabled(WizardPage* page, int bEnabled) {
        *(int*)((nint)page + 200) = bEnabled;
    }
    internal static unsafe uint GetActionFlags(ActionPage* page) {
        return (uint)(*(int*)((nint)page + 304));
    }
    internal static unsafe CRuntimeClass* CreateNewProfilePageGetBaseClass() {
        return WizardPageGetThisClass();
    }
    /// <summary>
    /// Binds the control with id 4466 to +224 and the one with id 4465 to +348, after the base
    /// exchange.
    /// </summary>
    internal static unsafe void DoDataExchange(CreateNewProfilePage* page, CDataExchange* pDX) {
        WizardPageDoDataExchange((WizardPage*)page, pDX);
        DDX_Control(pDX, 4466, (CWnd*)((nint)page + 224));
        DDX_Control(pDX, 4465, (CWnd*)((nint)page + 348));
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CreateNewProfilePage* page) {
        return CreateNewProfilePageGetThisMessageMap();
    }
    /// <summary>
    /// Returns 1 for any nonzero BM_GETCHECK state of button 4467. It returns 0 when the button is
    /// unchecked or absent.
    /// </summary>
    internal static unsafe int IsOptionChecked(CreateNewProfilePage* page) {
        CButton* button = (CButton*)WndGetDlgItem((CWnd*)page, 4467);
        if (button != null) {
            int isChecked;
            if (SendMessageW(*(int*)((nint)button + 32), 240u, 0u, 0) != 0) {
                isChecked = 1;
            } else {
                isChecked = 0;
            }
            return isChecked;
        }
        return 0;
    }
    /// <summary>
    /// Offset +4 of ContDBInfo is the id string. A container with an empty id is not passed to ywh.
    /// </summary>
    internal static unsafe void AddContainer(CreateNewProfilePage* page, ContDBInfo* pContDBInfo) {
        if (!StringIsEmpty((ATL.CSimpleString*)((nint)pContDBInfo + 4))) {
            ywh(page, pContDBInfo);
        }
    }
    internal static unsafe void CopyFrom(CRect* rect, tagRECT* lpSrcRect) {
        CopyRect((tagRECT*)rect, lpSrcRect);
    }
    internal static unsafe void RegisterDrawStatics() {
        _atexit_m((delegate*<void>)(&yxs));
    }
    /// <summary>
    /// Offset +4 of the CDC is its device-context handle, which is passed on to DrawIcon.
    /// </summary>
    internal static unsafe int DrawIconAt(CDC* dc, int x, int y, HICON__* hIcon) {
        return DrawIcon(*(int*)((nint)dc + 4), x, y, hIcon);
    }

    // ---- members of the profiles dialogs, trees, combos and wizard sheets ----

    // A class object of the project (RUNTIME_CLASS), made once through the MFC stand-in; slot keeps its address.
    internal static unsafe CRuntimeClass* MakeRuntimeClass(ref int slot, string name, int objectSize, CRuntimeClass* baseClass, delegate*<CObject*> create = null) {
        // A zero slot means the class object has not been made yet. The address is kept as an int,
        // which fits only the 32-bit layout used throughout.
        if (slot == 0) {
            slot = (int)AfxNewRuntimeClass(name, objectSize, 65535u, baseClass, create);
        }
        return (CRuntimeClass*)slot;
    }
    private static int rcWizardPage, rcWizardSheet, rcCMWizardSheet, rcChooseProfilePageBase, rcCreateNewProfilePage;
    // RUNTIME_CLASS(WizardPage): the base of ActionPage, ChooseProfilePageBase, CommitNewProfilePage, CreateNewProfilePage, StartUpPageBase.
    internal static unsafe CRuntimeClass* WizardPageGetThisClass() {
        // The base class object is resolved first, so asking for any derived class also makes its
        // whole chain of bases. Only this class gets a creation function.
        return MakeRuntimeClass(ref rcWizardPage, "WizardPage", 224, PropertyPageGetThisClass(), &WizardPageCreateObject);
    }
    // RUNTIME_CLASS(ChooseProfilePageBase): the base of the three choose pages.
    internal static unsafe CRuntimeClass* ChooseProfilePageBaseGetThisClass() {
        return MakeRuntimeClass(ref rcChooseProfilePageBase, "ChooseProfilePageBase", 496, WizardPageGetThisClass());
    }
    // RUNTIME_CLASS(CreateNewProfilePage): page 3 of the create wizard (CommitProfile).
    internal static unsafe CRuntimeClass* CreateNewProfilePageGetThisClass() {
        // The size is 0 here. CommitProfile uses this class only to check a page's kind.
        return MakeRuntimeClass(ref rcCreateNewProfilePage, "CreateNewProfilePage", 0, WizardPageGetThisClass());
    }
    // RUNTIME_CLASS(WizardSheet): the base of CMWizardSheet.
    internal static unsafe CRuntimeClass* WizardSheetGetThisClass() {
        return MakeRuntimeClass(ref rcWizardSheet, "WizardSheet", 0, PropertySheetGetThisClass());
    }
    // RUNTIME_CLASS(CMWizardSheet): the base of CMProfWizardSheet (whose pages live at +396..+404).
    internal static unsafe CRuntimeClass* CMWizardSheetGetThisClass() {
        return MakeRuntimeClass(ref rcCMWizardSheet, "CMWizardSheet", 396, WizardSheetGetThisClass());
    }

    // ActDBInfo (28 bytes): +4 CString, +8 CString name, +16 int kind, +20 CString, +24 int.
    internal static unsafe ActDBInfo* ActDBInfoConstruct(ActDBInfo* info) {
        StringConstruct((CString*)((nint)info + 4));
        StringConstruct((CString*)((nint)info + 8));
        *(int*)((nint)info + 16) = 0;
        StringConstruct((CString*)((nint)info + 20));
        *(int*)((nint)info + 24) = 0;
        return info;
    }
    /// <summary>
    /// The target is built empty first, so CopyActDBInfo always assigns into constructed strings.
    /// </summary>
    internal static unsafe ActDBInfo* ActDBInfoConstruct(ActDBInfo* info, ActDBInfo* Info) {
        ActDBInfoConstruct(info);
        CopyActDBInfo(info, Info);
        return info;
    }
    internal static unsafe void ActDBInfoDestroy(ActDBInfo* info) {
        StringDestroy((CString*)((nint)info + 20));
        StringDestroy((CString*)((nint)info + 8));
        StringDestroy((CString*)((nint)info + 4));
    }

    // ContDBInfo (80 bytes): +4 CString id, +8 CString name, +12 flags, +16 CStringList, +44..+80 plain values
    // (+56 read-only flag, +72, +76).
    internal static unsafe ContDBInfo* ContDBInfoConstruct(ContDBInfo* info) {
        // The strings and the list are constructed in place, and the loop zeroes the nine ints at
        // offsets 44, 48, …, 76.
        StringConstruct((CString*)((nint)info + 4));
        StringConstruct((CString*)((nint)info + 8));
        *(int*)((nint)info + 12) = 0;
        StringListConstruct((CStringList*)((nint)info + 16), 10);
        for (int offset = 44; offset < 80; offset += 4) {
            *(int*)((nint)info + offset) = 0;
        }
        return info;
    }
    /// <summary>
    /// Builds the target empty and then copies Info into it. This is the form used for the combo
    /// item copies.
    /// </summary>
    internal static unsafe ContDBInfo* ContDBInfoConstruct(ContDBInfo* info, ContDBInfo* Info) {
        ContDBInfoConstruct(info);
        CopyContDBInfo(info, Info);
        return info;
    }
    internal static unsafe void CopyContDBInfo(ContDBInfo* info, ContDBInfo* Info) {
        StringAssign((CString*)((nint)info + 4), (CString*)((nint)Info + 4));
        StringAssign((CString*)((nint)info + 8), (CString*)((nint)Info + 8));
        *(int*)((nint)info + 12) = *(int*)((nint)Info + 12);
        // The destination's list is emptied before the source's strings are appended, so it ends
        // up with the same entries in the same order instead of accumulating them.
        StringListClear((CStringList*)((nint)info + 16));
        StringListAppend((CStringList*)((nint)info + 16), (CStringList*)((nint)Info + 16));
        // The same nine ints from 44 to 76 are copied one by one, including the flag at +56.
        for (int offset = 44; offset < 80; offset += 4) {
            *(int*)((nint)info + offset) = *(int*)((nint)Info + offset);
        }
    }
    /// <summary>
    /// Empties the list of strings and then destroys the two CStrings, in the reverse of their
    /// construction order.
    /// </summary>
    internal static unsafe void ContDBInfoDestroy(ContDBInfo* info) {
        StringListClear((CStringList*)((nint)info + 16));
        StringDestroy((CString*)((nint)info + 8));
        StringDestroy((CString*)((nint)info + 4));
    }
    // CStringList nodes: +0 next, +4 prev, +8 CString; the list: +4 head, +8 tail, +12 count.
    internal static unsafe void StringListAppend(CStringList* list, CStringList* source) {
        // Starts at the source's head (+4) and reads the next pointer before appending, so nodes
        // are visited from head to tail.
        __POSITION* position = (__POSITION*)*(int*)((nint)source + 4);
        while (position != null) {
            CStringList.CNode* node = (CStringList.CNode*)position;
            position = ((__POSITION*)*(int*)(position));
            StringListAddTailCString(list, (CString*)((nint)node + 8));
        }
    }
    // CStringList::RemoveAll (the MFC collections stand-in).
    internal static unsafe void StringListClear(CStringList* list) {
        ListRemoveAllNodes(list, true);
    }

    // ProfTreeCtrl (180 bytes): +32 window, +124 bitmap id of the item images, +128 the dialog shown for the selected node.
    internal static unsafe int ProfTreeOnCreate(ProfTreeCtrl* tree, tagCREATESTRUCTW* lpCreateStruct) {
        // Default creation handling runs first. A -1 from it is returned unchanged, and any other
        // result becomes 0.
        if (WndDefault((CWnd*)tree) == -1) {
            return -1;
        }
        return 0;
    }
    internal static unsafe int ProfTreeInitBase(ProfTreeCtrl* tree) {
        *(int*)((nint)tree + 128) = 0;
        ProfTreeSetImageList(tree);
        return 1;
    }
    // Update: drop the shown dialog and every item (with its node data); the derived tree refills.
    internal static unsafe void ProfTreeUpdateBase(ProfTreeCtrl* tree) {
        // The dialog is closed before the items go, because it was built with a pointer to the
        // selected node's data, which the deletion frees.
        ProfTreeCloseShownDialog(tree);
        ProfTreeDeleteAllItems(tree);
    }
    // The item images come from the bitmap at +124; bitmaps are missing (blank placeholders): the tree keeps no image list.
    internal static unsafe void ProfTreeSetImageList(ProfTreeCtrl* tree) {
        // TVM_SETIMAGELIST, TVSIL_NORMAL
        HWND__* hwnd = *(HWND__**)((nint)tree + 32);
        // Nothing is sent while the tree has no window. The message clears the normal image list
        // (list handle 0).
        if (hwnd != null) {
            SendMessageW(hwnd, 4361u, 0u, 0);
        }
    }
    // TVM_INSERTITEMW with a TVINSERTSTRUCTW in the 32-bit layout.
    internal static unsafe _TREEITEM* ProfTreeInsertItem(ProfTreeCtrl* tree, _TREEITEM* hParent, char* text, int image, int selectedImage, tagNODE_DATA* data) {
        // The 48-byte block holds 12 ints: hParent, hInsertAfter, then the TVITEMW with mask [2],
        // pszText [6], iImage [8], iSelectedImage [9] and lParam [11]. The fields left unset are
        // outside the mask and are not read.
        int* insert = (int*)@new(48u);
        if (insert == null) {
            return null;
        }
        insert[0] = (int)hParent;
        insert[1] = -65534; // TVI_LAST
        insert[2] = 39; // TVIF_TEXT | TVIF_IMAGE | TVIF_PARAM | TVIF_SELECTEDIMAGE
        insert[6] = (int)text;
        insert[8] = image;
        insert[9] = selectedImage;
        insert[11] = (int)data;
        // The tree copies the text during the insert, so the block is freed right after the send.
        // The result is the new item handle, or null on failure.
        _TREEITEM* item = (_TREEITEM*)SendMessageW(*(HWND__**)((nint)tree + 32), 4402u, 0u, (int)insert);
        delete(insert);
        return item;
    }
    // Close the dialog shown for the previous selection: destroy its window, then delete it (its virtual destructor).
    internal static unsafe void ProfTreeCloseShownDialog(ProfTreeCtrl* tree) {
        // The slot holds the dialog recorded by the Show…Dlg methods, or 0 when none is shown.
        CWnd* dlg = (CWnd*)*(int*)((nint)tree + 128);
        if (dlg != null) {
            *(int*)((nint)tree + 128) = 0;
            HWND__* hwnd = *(HWND__**)((nint)dlg + 32);
            if (hwnd != null) {
                DestroyWindow(hwnd);
            }
            // Destructor flag 1 destroys the object and also frees its memory.
            AfxVtblOf(dlg)->Destructor((CObject*)dlg, 1u);
        }
    }
    // An action node: tagACT_NODE_DATA (32 bytes) = +0 kind 0, +4 ActDBInfo; the image is the action kind.
    internal static unsafe _TREEITEM* ActTreeInsertItem(ActTreeCtrl* tree, ActDBInfo* pInfo) {
        // The 32-byte node is the 4-byte kind plus a 28-byte ActDBInfo copy. On allocation failure
        // null is returned and nothing is inserted.
        tagACT_NODE_DATA* node = (tagACT_NODE_DATA*)@new(32u);
        if (node == null) {
            return null;
        }
        ActDBInfoConstruct((ActDBInfo*)((nint)node + 4), pInfo);
        *(int*)node = 0;
        int image = *(int*)((nint)pInfo + 16);
        // The parent is always TVI_ROOT (-65536), so action items form a flat list. The item image
        // is the kind at +16 of pInfo.
        return ProfTreeInsertItem((ProfTreeCtrl*)tree, (_TREEITEM*)(nint)(-65536), SimpleStringGetString((ATL.CSimpleString*)((nint)pInfo + 8)), image, image, (tagNODE_DATA*)node);
    }
    // Create the modeless action/container dialog (template id in CDialog at +116) as a child of its parent (+152),
    // over the placeholder control.
    internal static unsafe int ActContDlgCreate(ActContDlg* dlg, uint idPlaceHolder) {
        // Returns 0 for a null dialog or a failed creation. Otherwise it returns the nonzero
        // DialogCreate result.
        if (dlg == null) {
            return 0;
        }
        CWnd* parent = (CWnd*)*(int*)((nint)dlg + 152);
        int created = DialogCreate((CDialog*)dlg, (uint)*(int*)((nint)dlg + 116), parent);
        if (created == 0) {
            return 0;
        }
        if (parent != null) {
            CWnd* holder = WndGetDlgItem(parent, (int)idPlaceHolder);
            if (holder != null) {
                // The four ints hold left, top, right, bottom. Each corner is converted separately
                // as a POINT.
                int* rect = stackalloc int[4];
                WndGetWindowRect(holder, (tagRECT*)rect);
                WndScreenToClient(parent, (tagPOINT*)rect);
                WndScreenToClient(parent, (tagPOINT*)(rect + 2));
                // For example, a placeholder at screen (110,220)–(410,520) in a parent whose
                // client origin is at screen (100,200) gives client (10,20)–(310,320). The dialog
                // is then moved to (10,20) with size 300×300 and repainted.
                MoveWindow(*(HWND__**)((nint)dlg + 32), rect[0], rect[1], rect[2] - rect[0], rect[3] - rect[1], 1);
            }
        }
        // The dialog is shown (5 is SW_SHOW) only after it has been moved, so it appears straight
        // over the placeholder.
        WndShowWindow((CWnd*)dlg, 5);
        return created;
    }

    // OnDestroy of the combos: free the copies kept as item data (ActionComboAddItem, ContainerComboAddItem).
    internal static unsafe void ActionComboDeleteItemData(ActionCombo* combo) {
        // Walks every item. The values 0 and -1 (CB_ERR) are skipped, so an item whose copy failed
        // to allocate is left alone.
        HWND__* hwnd = *(HWND__**)((nint)combo + 32);
        int count = SendMessageW(hwnd, 326u, 0u, 0);
        for (int i = 0; i < count; i++) {
            int data = SendMessageW(hwnd, 336u, (uint)i, 0);
            if (data != 0 && data != -1) {
                ActDBInfoDestroy((ActDBInfo*)(nint)data);
                delete((void*)(nint)data);
                // The item data is reset to 0 after the free, so a second pass skips the item
                // instead of freeing it again.
                SendMessageW(hwnd, 337u, (uint)i, 0);
            }
        }
    }
    /// <summary>
    /// Works like ActionComboDeleteItemData, but each item holds a ContDBInfo.
    /// </summary>
    internal static unsafe void ContainerComboDeleteItemData(ContainerCombo* combo) {
        HWND__* hwnd = *(HWND__**)((nint)combo + 32);
        int count = SendMessageW(hwnd, 326u, 0u, 0);
        for (int i = 0; i < count; i++) {
            int data = SendMessageW(hwnd, 336u, (uint)i, 0);
            if (data != 0 && data != -1) {
                ContDBInfoDestroy((ContDBInfo*)(nint)data);
                delete((void*)(nint)data);
                SendMessageW(hwnd, 337u, (uint)i, 0);
            }
        }
    }

    // CMWizardSheet set-up (InitWizardSheet, InitProfWizardSheet): the CPropertySheet base (MFC stand-in) and the
    // WizardSheet members, +272 session, +280 rule, +284 ContDBInfo of the new profile, +364 CStringList of profiles
    // (head +368, count +376), +392 result.
    internal static unsafe void CMWizardSheetConstruct(CMWizardSheet* sheet, Session* pSession) {
        // The property sheet base is constructed before the vtable is set, so the sheet's own
        // vtable replaces the one installed by the base.
        AfxConstructPropertySheet((CPropertySheet*)sheet, null, null, 0u);
        AfxSetVtbl(sheet, CMWizardSheetVtbl());
        WizardSheetInit((WizardSheet*)sheet);
        *(int*)((nint)sheet + 268) = 0;
        *(int*)((nint)sheet + 272) = (int)pSession;
        *(int*)((nint)sheet + 280) = 0;
        // The new profile's ContDBInfo and the profile list are constructed in place, and the
        // result at +392 starts at 0.
        ContDBInfoConstruct((ContDBInfo*)((nint)sheet + 284));
        StringListConstruct((CStringList*)((nint)sheet + 364), 10);
        *(int*)((nint)sheet + 392) = 0;
    }
    private static int vtCMWizardSheet;
    internal static unsafe CRuntimeClass* CMWizardSheetGetRuntimeClass(CObject* sheet) => CMWizardSheetGetThisClass();
    /// <summary>
    /// Built on the first call and then shared by every CMWizardSheet. Only the runtime class, the
    /// message map and PreCreateWindow are set here, and the other slots keep what AfxNewVtbl
    /// gives.
    /// </summary>
    internal static unsafe AfxVtbl* CMWizardSheetVtbl() {
        if (vtCMWizardSheet == 0) {
            AfxVtbl* v = AfxNewVtbl();
            v->GetRuntimeClass = &CMWizardSheetGetRuntimeClass;
            // The function-pointer casts only retype the first parameter, which receives the sheet
            // as a CWnd pointer.
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<CMWizardSheet*, AFX_MSGMAP*>)&GetMessageMap;
            v->PreCreateWindow = (delegate*<CWnd*, tagCREATESTRUCTW*, int>)(void*)(delegate*<WizardSheet*, tagCREATESTRUCTW*, int>)&WizardSheetPreCreateWindow;
            vtCMWizardSheet = (int)v;
        }
        return (AfxVtbl*)vtCMWizardSheet;
    }
    private static int vtCMProfWizardSheet, rcCMProfWizardSheet;
    /// <summary>
    /// The class size of 408 covers the three page pointers at +396, +400 and +404.
    /// </summary>
    internal static unsafe CRuntimeClass* CMProfWizardSheetGetRuntimeClass(CObject* sheet) =>
        MakeRuntimeClass(ref rcCMProfWizardSheet, "CMProfWizardSheet", 408, ProfWizardSheetGetBaseClass());
    /// <summary>
    /// The base table is copied whole before the two slots are overridden, so PreCreateWindow and
    /// every other slot come from CMWizardSheet. Copying after setting the slots would undo the
    /// overrides.
    /// </summary>
    internal static unsafe AfxVtbl* CMProfWizardSheetVtbl() {
        if (vtCMProfWizardSheet == 0) {
            AfxVtbl* v = AfxNewVtbl();
            *v = *CMWizardSheetVtbl();
            v->GetRuntimeClass = &CMProfWizardSheetGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<CMProfWizardSheet*, AFX_MSGMAP*>)&GetMessageMap;
            vtCMProfWizardSheet = (int)v;
        }
        return (AfxVtbl*)vtCMProfWizardSheet;
    }

    // Pages of the edit/remove wizard (CMProfWizardSheet): ids as the start page's options name them (12 edit,
    // 13 remove); the start page is the first (id 11, its pages' back page).
    private static int rcProfWizardStartUpPage, rcChooseEditProfilePage, rcChooseRemoveProfilePage;
    private static int vtProfWizardStartUpPage, vtChooseEditProfilePage, vtChooseRemoveProfilePage;
    internal static unsafe CRuntimeClass* ProfWizardStartUpPageGetRuntimeClass(CObject* page) =>
        MakeRuntimeClass(ref rcProfWizardStartUpPage, "ProfWizardStartUpPage", 232, StartUpPageBaseGetThisClass());
    internal static unsafe CRuntimeClass* ChooseEditProfilePageGetRuntimeClass(CObject* page) =>
        MakeRuntimeClass(ref rcChooseEditProfilePage, "ChooseEditProfilePage", 496, ChooseProfilePageBaseGetThisClass());
    internal static unsafe CRuntimeClass* ChooseRemoveProfilePageGetRuntimeClass(CObject* page) =>
        MakeRuntimeClass(ref rcChooseRemoveProfilePage, "ChooseRemoveProfilePage", 496, ChooseProfilePageBaseGetThisClass());

    /// <summary>
    /// Constructs the page as id 11 with position 1. The vtable is built once and then shared by
    /// all start pages, and OnSetActive comes from StartUpPageBase.
    /// </summary>
    internal static unsafe ProfWizardStartUpPage* ProfWizardStartUpPageConstruct(ProfWizardStartUpPage* page) {
        WizardPageConstruct((WizardPage*)page, 11, (WizardPage.SheetPos)1, 0u, 0u, 0u, 0u);
        if (vtProfWizardStartUpPage == 0) {
            AfxVtbl* v = NewWizardPageVtbl();
            v->GetRuntimeClass = &ProfWizardStartUpPageGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ProfWizardStartUpPage*, AFX_MSGMAP*>)&ProfWizardStartUpPageGetMessageMap;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ProfWizardStartUpPage*, CDataExchange*, void>)&ProfWizardStartUpPageDoDataExchange;
            v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<ProfWizardStartUpPage*, int>)&ProfWizardStartUpPageOnInitDialog;
            v->OnSetActive = (delegate*<CWnd*, int>)(void*)(delegate*<StartUpPageBase*, int>)&StartUpPageBaseOnSetActive;
            vtProfWizardStartUpPage = (int)v;
        }
        // The vtable is set after WizardPageConstruct, which installs the base page's table.
        AfxSetVtbl(page, (AfxVtbl*)vtProfWizardStartUpPage);
        return page;
    }
    /// <summary>
    /// Constructs the page as id 12, placed last, with back page 11 written to +204, the field that
    /// SetBackPageId also writes. Its vtable is built on first use and shared after that.
    /// </summary>
    internal static unsafe ChooseEditProfilePage* ChooseEditProfilePageConstruct(ChooseEditProfilePage* page) {
        WizardPageConstruct((WizardPage*)page, 12, WizardPage.SheetPos.Last, 0u, 0u, 0u, 0u);
        *(int*)((nint)page + 204) = 11;
        if (vtChooseEditProfilePage == 0) {
            AfxVtbl* v = NewWizardPageVtbl();
            v->GetRuntimeClass = &ChooseEditProfilePageGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ChooseEditProfilePage*, AFX_MSGMAP*>)&GetMessageMap;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ChooseEditProfilePage*, CDataExchange*, void>)&DoDataExchange;
            v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<ChooseEditProfilePage*, int>)&OnInitDialog;
            v->OnSetActive = (delegate*<CWnd*, int>)(void*)(delegate*<ChooseEditProfilePage*, int>)&OnSetActive;
            vtChooseEditProfilePage = (int)v;
        }
        AfxSetVtbl(page, (AfxVtbl*)vtChooseEditProfilePage);
        return page;
    }
    /// <summary>
    /// Works like the edit page, but with id 13 and the remove page's overrides, and with back page
    /// 11 at +204.
    /// </summary>
    internal static unsafe ChooseRemoveProfilePage* ChooseRemoveProfilePageConstruct(ChooseRemoveProfilePage* page) {
        WizardPageConstruct((WizardPage*)page, 13, WizardPage.SheetPos.Last, 0u, 0u, 0u, 0u);
        *(int*)((nint)page + 204) = 11;
        if (vtChooseRemoveProfilePage == 0) {
            AfxVtbl* v = NewWizardPageVtbl();
            v->GetRuntimeClass = &ChooseRemoveProfilePageGetRuntimeClass;
            v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<ChooseRemoveProfilePage*, AFX_MSGMAP*>)&GetMessageMap;
            v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<ChooseRemoveProfilePage*, CDataExchange*, void>)&DoDataExchange;
            v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<ChooseRemoveProfilePage*, int>)&OnInitDialog;
            v->OnSetActive = (delegate*<CWnd*, int>)(void*)(delegate*<ChooseRemoveProfilePage*, int>)&OnSetActive;
            vtChooseRemoveProfilePage = (int)v;
        }
        AfxSetVtbl(page, (AfxVtbl*)vtChooseRemoveProfilePage);
        return page;
    }
}
