internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the window handle that sits at byte offset 32 of a window object. Every SendMessageW
    /// and PostMessageW call in this class gets its target window from this method.
    /// </summary>
    private static HWND__* WindowHandle(void* window)
    {
        return *(HWND__**)((byte*)window + 32);
    }

    /// <summary>
    /// These four plain mouse handlers ignore the flags and the point. Each one passes the current
    /// message on to WndDefault.
    /// </summary>
    internal static void CWndOnLButtonDown(CWnd* window, uint nFlags, CPoint point)
    {
        WndDefault(window);
    }

    internal static void CWndOnLButtonUp(CWnd* window, uint nFlags, CPoint point)
    {
        WndDefault(window);
    }

    internal static void CWndOnRButtonDown(CWnd* window, uint nFlags, CPoint point)
    {
        WndDefault(window);
    }

    internal static void CWndOnRButtonUp(CWnd* window, uint nFlags, CPoint point)
    {
        WndDefault(window);
    }

    /// <summary>
    /// The icon goes in wParam. STM_SETICON returns the icon that was set before, so the caller
    /// gets back the previous handle.
    /// </summary>
    internal static HICON__* StaticSetIcon(CStatic* control, HICON__* hIcon)
    {
        // STM_SETICON
        return (HICON__*)SendMessageW(WindowHandle(control), 368u, (uint)hIcon, 0);
    }

    /// <summary>
    /// A nonzero bActivate turns the tooltip on and zero turns it off. The value is passed through
    /// as wParam without being changed to 0 or 1.
    /// </summary>
    internal static void ToolTipActivate(CToolTipCtrl* toolTip, int bActivate)
    {
        // TTM_ACTIVATE
        SendMessageW(WindowHandle(toolTip), 1025u, (uint)bActivate, 0);
    }

    /// <summary>
    /// The message pointer travels in lParam as a 4-byte int, the same way every pointer in this
    /// class is passed.
    /// </summary>
    internal static void ToolTipRelayEvent(CToolTipCtrl* toolTip, tagMSG* lpMsg)
    {
        // TTM_RELAYEVENT
        SendMessageW(WindowHandle(toolTip), 1031u, 0u, (int)lpMsg);
    }

    internal static int ToolTipGetToolCount(CToolTipCtrl* toolTip)
    {
        // TTM_GETTOOLCOUNT
        return SendMessageW(WindowHandle(toolTip), 1037u, 0u, 0);
    }

    /// <summary>
    /// iTime is cut to its low 16 bits before it goes into lParam. For example, iTime 70000 is sent
    /// as 4464, because 70000 minus 65536 is 4464.
    /// </summary>
    internal static void ToolTipSetDelayTime(CToolTipCtrl* toolTip, uint dwDuration, int iTime)
    {
        // TTM_SETDELAYTIME
        SendMessageW(WindowHandle(toolTip), 1027u, dwDuration, (ushort)iTime);
    }

    /// <summary>
    /// The tooltip's text is a CSimpleString at offset 148. The method returns 1 when that text is
    /// empty and 0 otherwise. InfoToolIsTextEmpty reads the same offset through a tool's tooltip
    /// pointer.
    /// </summary>
    internal static int InfoToolTipIsTextEmpty(InfoToolTipCtrl* toolTip)
    {
        return StringIsEmpty((ATL.CSimpleString*)((byte*)toolTip + 148)) ? 1 : 0;
    }

    /// <summary>
    /// Stores both flags at +152 and +156 exactly as given, without changing them to 0 or 1.
    /// InfoToolSetStyle writes the same two offsets when it has a tooltip.
    /// </summary>
    internal static void InfoToolTipSetStyle(InfoToolTipCtrl* toolTip, int bHasTitleAndIcon, int bAutoAdjustVisib)
    {
        *(int*)((byte*)toolTip + 152) = bHasTitleAndIcon;
        *(int*)((byte*)toolTip + 156) = bAutoAdjustVisib;
    }

    /// <summary>
    /// The runtime class of the tooltip control's base is the CToolTipCtrl class returned by
    /// ToolTipCtrlGetThisClass.
    /// </summary>
    internal static CRuntimeClass* InfoToolTipGetBaseClass()
    {
        return ToolTipCtrlGetThisClass();
    }

    internal static AFX_MSGMAP* InfoToolTipGetMessageMap(InfoToolTipCtrl* toolTip)
    {
        return InfoToolTipGetThisMessageMap();
    }

    /// <summary>
    /// Hands the message being handled to the default window procedure.
    /// </summary>
    internal static void InfoToolTipCallDefault(InfoToolTipCtrl* toolTip)
    {
        WndDefault((CWnd*)toolTip);
    }

    /// <summary>
    /// BitmapInfoTool is based on the bitmap button runtime class.
    /// </summary>
    internal static CRuntimeClass* BitmapInfoToolGetBaseClass()
    {
        return BitmapButtonGetThisClass();
    }

    internal static AFX_MSGMAP* BitmapInfoToolGetMessageMap(BitmapInfoTool* tool)
    {
        return BitmapInfoToolGetThisMessageMap();
    }

    /// <summary>
    /// Returns 0 and changes nothing unless the object is a kind of CBitmapButton. Otherwise it
    /// stores the new tooltip at +148, loads bitmap 4485 from the module's resource instance
    /// (module state +12), and swaps that bitmap into +116. It then sizes the button and returns 1,
    /// even when the bitmap could not be loaded.
    /// </summary>
    internal static int BitmapInfoToolInit(BitmapInfoTool* tool)
    {
        if (ObjectIsKindOf((CObject*)tool, BitmapButtonGetThisClass()) == 0)
        {
            return 0;
        }
        *(int*)((byte*)tool + 148) = (int)(InfoToolTipCreate((CWnd*)tool, 0, 1));
        // IMAGE_BITMAP, LR_CREATEDIBSECTION | LR_SHARED
        HBITMAP__* bitmap = (HBITMAP__*)LoadImageW(*(HINSTANCE__**)((byte*)AfxGetModuleState() + 12), (char*)4485, 0u, 0, 0, 40960u);
        // If LoadImageW returns null, the bitmap already held at +116 stays in place. The button
        // is still sized to whatever it holds.
        if (bitmap != null)
        {
            CGdiObject* image = (CGdiObject*)((byte*)tool + 116);
            // The old handle is released before the new bitmap is attached, so the object at +116
            // holds only the newly loaded image.
            GdiObjectDeleteObject(image);
            GdiObjectAttach(image, bitmap);
        }
        // Fits the button to the bitmap now held at +116.
        BitmapButtonSizeToContent((CBitmapButton*)tool);
        return 1;
    }

    /// <summary>
    /// The text goes to the tooltip stored at +148 by BitmapInfoToolInit. While that pointer is
    /// null, the text is dropped.
    /// </summary>
    internal static void BitmapInfoToolSetText(BitmapInfoTool* tool, char* lpStrText)
    {
        InfoToolTipCtrl* toolTip = ((InfoToolTipCtrl*)*(int*)((byte*)tool + 148));
        if (toolTip != null)
        {
            InfoToolTipSetText(toolTip, lpStrText);
        }
    }

    /// <summary>
    /// This is the resource-id form of the setter above, with the same null guard on the tooltip at
    /// +148.
    /// </summary>
    internal static void BitmapInfoToolSetText(BitmapInfoTool* tool, uint idString)
    {
        InfoToolTipCtrl* toolTip = ((InfoToolTipCtrl*)*(int*)((byte*)tool + 148));
        if (toolTip != null)
        {
            InfoToolTipSetText(toolTip, idString);
        }
    }

    /// <summary>
    /// Every mouse handler of this tool first relays the message to its tooltip through
    /// BitmapInfoToolRelayEvent, then lets default processing run. This way the tooltip sees each
    /// press, release, double click and move.
    /// </summary>
    internal static void BitmapInfoToolOnLButtonDown(BitmapInfoTool* tool, uint nFlags, CPoint point)
    {
        BitmapInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void BitmapInfoToolOnLButtonUp(BitmapInfoTool* tool, uint nFlags, CPoint point)
    {
        BitmapInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void BitmapInfoToolOnLButtonDblClk(BitmapInfoTool* tool, uint nFlags, CPoint point)
    {
        BitmapInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void BitmapInfoToolOnRButtonDown(BitmapInfoTool* tool, uint nFlags, CPoint point)
    {
        BitmapInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void BitmapInfoToolOnRButtonUp(BitmapInfoTool* tool, uint nFlags, CPoint point)
    {
        BitmapInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void BitmapInfoToolOnRButtonDblClk(BitmapInfoTool* tool, uint nFlags, CPoint point)
    {
        BitmapInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    /// <summary>
    /// Mouse moves are relayed just like clicks, so the tooltip can follow the pointer over the
    /// button.
    /// </summary>
    internal static void BitmapInfoToolOnMouseMove(BitmapInfoTool* tool, uint nFlags, CPoint point)
    {
        BitmapInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    /// <summary>
    /// IconInfoTool is based on the CStatic runtime class.
    /// </summary>
    internal static CRuntimeClass* IconInfoToolGetBaseClass()
    {
        return StaticGetThisClass();
    }

    internal static AFX_MSGMAP* IconInfoToolGetMessageMap(IconInfoTool* tool)
    {
        return IconInfoToolGetThisMessageMap();
    }

    /// <summary>
    /// Follows the same pattern as BitmapInfoToolInit, but the tooltip pointer is kept at +116
    /// instead of +148. The icon is the shared system information icon, loaded with a null
    /// instance. The method returns 1 even if LoadImageW returns null.
    /// </summary>
    internal static int IconInfoToolInit(IconInfoTool* tool)
    {
        if (ObjectIsKindOf((CObject*)tool, StaticGetThisClass()) == 0)
        {
            return 0;
        }
        *(int*)((byte*)tool + 116) = (int)(InfoToolTipCreate((CWnd*)tool, 0, 1));
        // IDI_INFORMATION, IMAGE_ICON, LR_SHARED
        HICON__* icon = (HICON__*)LoadImageW(null, (char*)32516, 1u, 0, 0, 32768u);
        // Message 368 is the same STM_SETICON that StaticSetIcon sends. The previous icon handle
        // it returns is thrown away.
        SendMessageW(WindowHandle(tool), 368u, (uint)icon, 0);
        return 1;
    }

    /// <summary>
    /// Like BitmapInfoToolSetText, except the tooltip is read from +116, the offset
    /// IconInfoToolInit writes.
    /// </summary>
    internal static void IconInfoToolSetText(IconInfoTool* tool, char* lpStrText)
    {
        InfoToolTipCtrl* toolTip = ((InfoToolTipCtrl*)*(int*)((byte*)tool + 116));
        if (toolTip != null)
        {
            InfoToolTipSetText(toolTip, lpStrText);
        }
    }

    internal static void IconInfoToolSetText(IconInfoTool* tool, uint idString)
    {
        InfoToolTipCtrl* toolTip = ((InfoToolTipCtrl*)*(int*)((byte*)tool + 116));
        if (toolTip != null)
        {
            InfoToolTipSetText(toolTip, idString);
        }
    }

    /// <summary>
    /// Returns 1 for any point, so every point counts as inside the tool.
    /// </summary>
    internal static int IconInfoToolContainsPoint(IconInfoTool* tool, CPoint point)
    {
        return 1;
    }

    /// <summary>
    /// As with the bitmap tool, each handler relays to the tooltip first and then calls WndDefault.
    /// </summary>
    internal static void IconInfoToolOnLButtonDown(IconInfoTool* tool, uint nFlags, CPoint point)
    {
        IconInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void IconInfoToolOnLButtonUp(IconInfoTool* tool, uint nFlags, CPoint point)
    {
        IconInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void IconInfoToolOnLButtonDblClk(IconInfoTool* tool, uint nFlags, CPoint point)
    {
        IconInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void IconInfoToolOnRButtonDown(IconInfoTool* tool, uint nFlags, CPoint point)
    {
        IconInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void IconInfoToolOnRButtonUp(IconInfoTool* tool, uint nFlags, CPoint point)
    {
        IconInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void IconInfoToolOnRButtonDblClk(IconInfoTool* tool, uint nFlags, CPoint point)
    {
        IconInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void IconInfoToolOnMouseMove(IconInfoTool* tool, uint nFlags, CPoint point)
    {
        IconInfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    /// <summary>
    /// InfoTool is based directly on CWnd's runtime class.
    /// </summary>
    internal static CRuntimeClass* InfoToolGetBaseClass()
    {
        return WndGetThisClass();
    }

    internal static AFX_MSGMAP* InfoToolGetMessageMap(InfoTool* tool)
    {
        return InfoToolGetThisMessageMap();
    }

    /// <summary>
    /// The flag is stored at +148 even when no window exists yet, so the choice is remembered. The
    /// window itself is shown or hidden only when it has a handle.
    /// </summary>
    internal static void InfoToolSetVisible(InfoTool* tool, int bVisib)
    {
        *(int*)((byte*)tool + 148) = bVisib;
        if (WindowHandle(tool) != null)
        {
            // Any nonzero bVisib becomes show command 1, and zero becomes 0. For example, bVisib 5
            // gives 1.
            int showCommand = bVisib == 0 ? 0 : 1;
            WndShowWindow((CWnd*)tool, showCommand);
        }
    }

    /// <summary>
    /// InfoTool keeps its tooltip pointer at +120. All of its text and style methods do nothing
    /// when that pointer is null.
    /// </summary>
    internal static void InfoToolSetText(InfoTool* tool, char* lpStrText)
    {
        InfoToolTipCtrl* toolTip = ((InfoToolTipCtrl*)*(int*)((byte*)tool + 120));
        if (toolTip != null)
        {
            InfoToolTipSetText(toolTip, lpStrText);
        }
    }

    internal static void InfoToolSetText(InfoTool* tool, uint idString)
    {
        InfoToolTipCtrl* toolTip = ((InfoToolTipCtrl*)*(int*)((byte*)tool + 120));
        if (toolTip != null)
        {
            InfoToolTipSetText(toolTip, idString);
        }
    }

    /// <summary>
    /// Returns 1 when the tool has no tooltip. A tool without a tooltip therefore counts as having
    /// empty text, and InfoToolsManagerUpdateVisibility hides it.
    /// </summary>
    internal static int InfoToolIsTextEmpty(InfoTool* tool)
    {
        InfoToolTipCtrl* toolTip = ((InfoToolTipCtrl*)*(int*)((byte*)tool + 120));
        if (toolTip != null)
        {
            return StringIsEmpty((ATL.CSimpleString*)((byte*)toolTip + 148)) ? 1 : 0;
        }
        return 1;
    }

    /// <summary>
    /// Writes the same two tooltip flags as InfoToolTipSetStyle, at +152 and +156, through the
    /// tool's tooltip pointer.
    /// </summary>
    internal static void InfoToolSetStyle(InfoTool* tool, int bHasTitleAndIcon, int bAutoAdjustVisib)
    {
        InfoToolTipCtrl* toolTip = ((InfoToolTipCtrl*)*(int*)((byte*)tool + 120));
        if (toolTip != null)
        {
            *(int*)((byte*)toolTip + 152) = bHasTitleAndIcon;
            *(int*)((byte*)toolTip + 156) = bAutoAdjustVisib;
        }
    }

    /// <summary>
    /// Like IconInfoToolContainsPoint, it accepts any point.
    /// </summary>
    internal static int InfoToolContainsPoint(InfoTool* tool, CPoint point)
    {
        return 1;
    }

    /// <summary>
    /// Each InfoTool mouse handler relays through InfoToolRelayEvent before default processing.
    /// </summary>
    internal static void InfoToolOnLButtonDown(InfoTool* tool, uint nFlags, CPoint point)
    {
        InfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void InfoToolOnLButtonUp(InfoTool* tool, uint nFlags, CPoint point)
    {
        InfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void InfoToolOnLButtonDblClk(InfoTool* tool, uint nFlags, CPoint point)
    {
        InfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void InfoToolOnRButtonDown(InfoTool* tool, uint nFlags, CPoint point)
    {
        InfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void InfoToolOnRButtonUp(InfoTool* tool, uint nFlags, CPoint point)
    {
        InfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void InfoToolOnRButtonDblClk(InfoTool* tool, uint nFlags, CPoint point)
    {
        InfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    internal static void InfoToolOnMouseMove(InfoTool* tool, uint nFlags, CPoint point)
    {
        InfoToolRelayEvent(tool);
        WndDefault((CWnd*)tool);
    }

    /// <summary>
    /// The control id at +152 is what InfoToolsManagerFindToolByControl compares. This is separate
    /// from the tool window's own dialog id, which InfoToolsManagerFindTool uses.
    /// </summary>
    internal static int InfoToolGetControlId(InfoTool* tool)
    {
        return *(int*)((byte*)tool + 152);
    }

    /// <summary>
    /// Returns the single-visible flag stored by InfoToolsManagerInit at +36.
    /// </summary>
    internal static int InfoToolsManagerIsSingleVisible(InfoToolsManager* manager)
    {
        return *(int*)((byte*)manager + 36);
    }

    /// <summary>
    /// With a null parent it returns 0 and writes nothing. In that case SetText and ShowMessage
    /// later find no parent and do nothing. Otherwise it stores the parent (+32), the flag (+36)
    /// and the placeholder (+40), keeping the pointers as 4-byte ints.
    /// </summary>
    internal static int InfoToolsManagerInit(InfoToolsManager* manager, CWnd* pWndParent, int bSingleVisib, CWnd* pWndRootToolPlaceHolder)
    {
        if (pWndParent == null)
        {
            return 0;
        }
        *(int*)((byte*)manager + 32) = (int)(pWndParent);
        *(int*)((byte*)manager + 36) = bSingleVisib;
        *(int*)((byte*)manager + 40) = (int)(pWndRootToolPlaceHolder);
        return 1;
    }

    /// <summary>
    /// Adds 4486 to the value at +28. For example, 3 at +28 gives 4489.
    /// </summary>
    internal static int InfoToolsManagerGetNextToolId(InfoToolsManager* manager)
    {
        return *(int*)((byte*)manager + 28) + 4486;
    }

    /// <summary>
    /// Walks the CPtrList whose head node is at +4. Each node holds its next pointer at +0 and its
    /// data pointer at +8. The first tool whose window dialog id equals idTool is returned. Null
    /// data entries are skipped, and null comes back when nothing matches.
    /// </summary>
    internal static InfoTool* InfoToolsManagerFindTool(InfoToolsManager* manager, uint idTool)
    {
        void* position = ((void*)*(int*)((byte*)manager + 4));
        while (position != null)
        {
            CPtrList.CNode* node = (CPtrList.CNode*)position;
            // The next pointer is read before the current node is tested. The loop ends once a
            // node's next pointer is null.
            position = ((void*)*(int*)(node));
            InfoTool* tool = ((InfoTool*)*(int*)((byte*)node + 8));
            // idTool is compared as a signed int, so a uint of 4294967295 matches a dialog id of
            // -1.
            if (tool != null && WndGetDlgCtrlID((CWnd*)tool) == (int)idTool)
            {
                return tool;
            }
        }
        return null;
    }

    /// <summary>
    /// Walks the same list as InfoToolsManagerFindTool, but compares the control id stored in the
    /// tool at +152 instead of asking the window for its dialog id.
    /// </summary>
    internal static InfoTool* InfoToolsManagerFindToolByControl(InfoToolsManager* manager, int idCtrl)
    {
        void* position = ((void*)*(int*)((byte*)manager + 4));
        while (position != null)
        {
            CPtrList.CNode* node = (CPtrList.CNode*)position;
            position = ((void*)*(int*)(node));
            InfoTool* tool = ((InfoTool*)*(int*)((byte*)node + 8));
            if (tool != null && *(int*)((byte*)tool + 152) == idCtrl)
            {
                return tool;
            }
        }
        return null;
    }

    /// <summary>
    /// An idCtrl of -1 picks the parent window itself, and any other value picks that child of the
    /// parent. Unlike InfoToolsManagerShowMessage, this method does not update visibility
    /// afterwards.
    /// </summary>
    internal static void InfoToolsManagerSetText(InfoToolsManager* manager, int idCtrl, char* lpStrText)
    {
        CWnd* parent = ((CWnd*)*(int*)((byte*)manager + 32));
        if (parent != null)
        {
            CWnd* control;
            if (idCtrl == -1)
            {
                control = parent;
            }
            else
            {
                control = WndGetDlgItem(parent, idCtrl);
            }
            InfoTool* tool = InfoToolsManagerFindToolByWindow(manager, control);
            if (tool != null)
            {
                InfoToolSetText(tool, lpStrText);
            }
        }
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal static void InfoToolsManagerRefresh(InfoToolsManager* manager)
    {
    }

    /// <summary>
    /// Acts only in single-visible mode; when the flag at +36 is 0, no tool is shown or hidden.
    /// Tools are visited in list order. The first one with non-empty text is shown and every other
    /// tool is hidden. For example, texts "", "a", "b" give hidden, shown, hidden.
    /// </summary>
    internal static void InfoToolsManagerUpdateVisibility(InfoToolsManager* manager)
    {
        if (*(int*)((byte*)manager + 36) == 0)
        {
            return;
        }
        int shownOne = 0;
        void* position = ((void*)*(int*)((byte*)manager + 4));
        while (position != null)
        {
            CPtrList.CNode* node = (CPtrList.CNode*)position;
            position = ((void*)*(int*)(node));
            InfoTool* tool = ((InfoTool*)*(int*)((byte*)node + 8));
            if (tool != null)
            {
                int visible = 0;
                // shownOne stays set once a tool has been chosen, so at most one tool is visible
                // after the walk.
                if (InfoToolIsTextEmpty(tool) == 0 && shownOne == 0)
                {
                    visible = 1;
                    shownOne = 1;
                }
                InfoToolSetVisible(tool, visible);
            }
        }
    }

    /// <summary>
    /// The five action pages share the ActionPage runtime class as their base.
    /// </summary>
    internal static CRuntimeClass* MapDriveActionPageGetBaseClass()
    {
        return ActionPageGetThisClass();
    }

    /// <summary>
    /// Allocates 448 bytes for the dialog and returns null if the allocation yields null. Otherwise
    /// it constructs the dialog with the page as its parent window and returns it as the common
    /// ActDlg type.
    /// </summary>
    internal static ActDlg* MapDriveActionPageCreateDialog(MapDriveActionPage* page)
    {
        MapDriveActDlg* dialog = (MapDriveActDlg*)@new(448u);
        if (dialog == null)
        {
            return null;
        }
        // The constructor receives the address of the node data embedded in the page at +224, not
        // a value read from it.
        return (ActDlg*)MapDriveActDlgConstruct(dialog, (CWnd*)page, (tagACT_NODE_DATA*)((byte*)page + 224));
    }

    /// <summary>
    /// Defers entirely to the ActionPage exchange.
    /// </summary>
    internal static void MapDriveActionPageDoDataExchange(MapDriveActionPage* page, CDataExchange* pDX)
    {
        DoDataExchange((ActionPage*)page, pDX);
    }

    internal static AFX_MSGMAP* MapDriveActionPageGetMessageMap(MapDriveActionPage* page)
    {
        return MapDriveActionPageGetThisMessageMap();
    }

    /// <summary>
    /// Page activation is exactly WizardPageOnSetActive, which updates the wizard buttons and
    /// returns 1.
    /// </summary>
    internal static int MapDriveActionPageOnSetActive(MapDriveActionPage* page)
    {
        return WizardPageOnSetActive((WizardPage*)page);
    }

    /// <summary>
    /// The result of ActionPageOnInitDialog is ignored and 1 is returned.
    /// </summary>
    internal static int MapDriveActionPageOnInitDialog(MapDriveActionPage* page)
    {
        ActionPageOnInitDialog((ActionPage*)page);
        return 1;
    }

    internal static CRuntimeClass* PrinterActionPageGetBaseClass()
    {
        return ActionPageGetThisClass();
    }

    /// <summary>
    /// Same as the map drive page: a 448-byte dialog is built on the page's node data at +224.
    /// </summary>
    internal static ActDlg* PrinterActionPageCreateDialog(PrinterActionPage* page)
    {
        PrinterActDlg* dialog = (PrinterActDlg*)@new(448u);
        if (dialog == null)
        {
            return null;
        }
        return (ActDlg*)PrinterActDlgConstruct(dialog, (CWnd*)page, (tagACT_NODE_DATA*)((byte*)page + 224));
    }

    internal static void PrinterActionPageDoDataExchange(PrinterActionPage* page, CDataExchange* pDX)
    {
        DoDataExchange((ActionPage*)page, pDX);
    }

    internal static AFX_MSGMAP* PrinterActionPageGetMessageMap(PrinterActionPage* page)
    {
        return PrinterActionPageGetThisMessageMap();
    }

    /// <summary>
    /// The flag at +132 is read by ProfileActionListBoxOnSetFocus to decide whether the list box
    /// may keep the focus.
    /// </summary>
    internal static void ProfileActionListBoxSetCanHaveFocus(ProfileActionListBox* listBox, int bCanHaveFocus)
    {
        *(int*)((byte*)listBox + 132) = bCanHaveFocus;
    }

    internal static AFX_MSGMAP* ProfileActionListBoxGetMessageMap(ProfileActionListBox* listBox)
    {
        return ProfileActionListBoxGetThisMessageMap();
    }

    /// <summary>
    /// Returns the int at +16 of the item data only when oqy is 0 and the pointer is non-null. In
    /// every other case it returns type 0.
    /// </summary>
    internal static int ActionListBoxGetItemType(void* pItemDataPtr)
    {
        int type = 0;
        if (oqy == 0 && pItemDataPtr != null)
        {
            type = *(int*)((byte*)pItemDataPtr + 16);
        }
        return type;
    }

    /// <summary>
    /// Item data must be freed before LB_RESETCONTENT. After the reset, the item data pointers can
    /// no longer be fetched, and the ActDBInfo copies would never be destroyed.
    /// </summary>
    internal static void ProfileActionListBoxReset(ProfileActionListBox* listBox, int bCanHaveFocus)
    {
        *(int*)((byte*)listBox + 132) = bCanHaveFocus;
        ProfileActionListBoxDeleteItemData(listBox);
        // LB_RESETCONTENT
        SendMessageW(WindowHandle(listBox), 388u, 0u, 0);
    }

    /// <summary>
    /// Adds the string held at +8 of pInfo, then attaches a new 28-byte ActDBInfo built from pInfo
    /// as the item's data. ProfileActionListBoxDeleteItemData later destroys and frees that block.
    /// </summary>
    internal static void ProfileActionListBoxAddAction(ProfileActionListBox* listBox, ActDBInfo* pInfo)
    {
        char* text = SimpleStringGetString((ATL.CSimpleString*)((byte*)pInfo + 8));
        // LB_ADDSTRING
        int index = SendMessageW(WindowHandle(listBox), 384u, 0u, (int)text);
        // If the allocation returns null, item data 0 is stored.
        // ProfileActionListBoxDeleteItemData skips 0.
        ActDBInfo* copy = (ActDBInfo*)@new(28u);
        if (copy != null)
        {
            copy = ActDBInfoConstruct(copy, pInfo);
        }
        // LB_SETITEMDATA
        SendMessageW(WindowHandle(listBox), 410u, (uint)index, (int)copy);
    }

    /// <summary>
    /// Indexes at or past LB_GETCOUNT return -1 with no change. For example, with 3 items, index 3
    /// gives -1 and index 2 selects the third item and returns 2. Index -1 passes the check, and
    /// LB_SETCURSEL with -1 clears the selection.
    /// </summary>
    internal static int ProfileActionListBoxSetCurSel(ProfileActionListBox* listBox, int index)
    {
        // LB_GETCOUNT
        if (index >= SendMessageW(WindowHandle(listBox), 395u, 0u, 0))
        {
            return -1;
        }
        // LB_SETCURSEL
        SendMessageW(WindowHandle(listBox), 390u, (uint)index, 0);
        return index;
    }

    /// <summary>
    /// The item data is freed before the content is reset, for the same reason as in
    /// ProfileActionListBoxReset.
    /// </summary>
    internal static void ProfileActionListBoxOnDestroy(ProfileActionListBox* listBox)
    {
        WndOnDestroy((CWnd*)listBox);
        ProfileActionListBoxDeleteItemData(listBox);
        ProfileActionListBoxResetContent(listBox);
    }

    /// <summary>
    /// WndDefault returning -1 means creation failed, and that -1 is returned. Any other result is
    /// reported as 0, which lets creation go on.
    /// </summary>
    internal static int ProfileActionListBoxOnCreate(ProfileActionListBox* listBox, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (WndDefault((CWnd*)listBox) != -1)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// When the flag at +132 is 0 and another window had the focus, the focus is sent straight back
    /// to that window. With a null pOldWnd, the list box keeps the focus.
    /// </summary>
    internal static void ProfileActionListBoxOnSetFocus(ProfileActionListBox* listBox, CWnd* pOldWnd)
    {
        WndOnSetFocus((CWnd*)listBox, pOldWnd);
        if (pOldWnd != null && *(int*)((byte*)listBox + 132) == 0)
        {
            WndSetFocus(pOldWnd);
        }
    }

    internal static CRuntimeClass* ScriptActionPageGetBaseClass()
    {
        return ActionPageGetThisClass();
    }

    /// <summary>
    /// The script dialog needs 344 bytes and is built on the page's node data at +224 like the
    /// others.
    /// </summary>
    internal static ActDlg* ScriptActionPageCreateDialog(ScriptActionPage* page)
    {
        ScriptActDlg* dialog = (ScriptActDlg*)@new(344u);
        if (dialog == null)
        {
            return null;
        }
        return (ActDlg*)ScriptActDlgConstruct(dialog, (CWnd*)page, (tagACT_NODE_DATA*)((byte*)page + 224));
    }

    internal static void ScriptActionPageDoDataExchange(ScriptActionPage* page, CDataExchange* pDX)
    {
        DoDataExchange((ActionPage*)page, pDX);
    }

    internal static AFX_MSGMAP* ScriptActionPageGetMessageMap(ScriptActionPage* page)
    {
        return ScriptActionPageGetThisMessageMap();
    }

    internal static CRuntimeClass* ShareActionPageGetBaseClass()
    {
        return ActionPageGetThisClass();
    }

    /// <summary>
    /// The value from svl is read through the sheet at +188 and its session at +272. It stays 0
    /// when either pointer is null. It is worked out before the 684-byte dialog is allocated and is
    /// passed to the constructor.
    /// </summary>
    internal static ActDlg* ShareActionPageCreateDialog(ShareActionPage* page)
    {
        int sessionValue = 0;
        CMWizardSheet* sheet = ((CMWizardSheet*)*(int*)((byte*)page + 188));
        if (sheet != null)
        {
            Session* session = ((Session*)*(int*)((byte*)sheet + 272));
            if (session != null)
            {
                sessionValue = svl(session);
            }
        }
        ShareActDlg* dialog = (ShareActDlg*)@new(684u);
        if (dialog == null)
        {
            return null;
        }
        return (ActDlg*)ShareActDlgConstruct(dialog, (CWnd*)page, (tagACT_NODE_DATA*)((byte*)page + 224), sessionValue);
    }

    internal static void ShareActionPageDoDataExchange(ShareActionPage* page, CDataExchange* pDX)
    {
        DoDataExchange((ActionPage*)page, pDX);
    }

    internal static AFX_MSGMAP* ShareActionPageGetMessageMap(ShareActionPage* page)
    {
        return ShareActionPageGetThisMessageMap();
    }

    /// <summary>
    /// Ignores the ActionPage result and returns 1, like the map drive page.
    /// </summary>
    internal static int ShareActionPageOnInitDialog(ShareActionPage* page)
    {
        ActionPageOnInitDialog((ActionPage*)page);
        return 1;
    }

    /// <summary>
    /// Activation only updates the wizard buttons through WizardPageOnSetActive.
    /// </summary>
    internal static int ShareActionPageOnSetActive(ShareActionPage* page)
    {
        return WizardPageOnSetActive((WizardPage*)page);
    }

    /// <summary>
    /// Masking with 65535 keeps only the low 16 style bits. For example, a style of 0x50010003
    /// gives 0x0003.
    /// </summary>
    internal static uint ButtonGetStyle(CButton* button)
    {
        // GWL_STYLE
        return (uint)(GetWindowLongW(WindowHandle(button), -16) & 65535);
    }

    /// <summary>
    /// Sends message 5641 with the note pointer in lParam and returns what SendMessageW returns.
    /// </summary>
    internal static int ButtonSetNote(CButton* button, char* lpszNote)
    {
        // VELLELOR_SETNOTE
        return SendMessageW(WindowHandle(button), 5641u, 0u, (int)lpszNote);
    }

    /// <summary>
    /// The message is posted, not sent. The buttons change when the sheet's window handles its
    /// queue, after this method has returned.
    /// </summary>
    internal static void PropertySheetSetWizardButtons(CPropertySheet* sheet, uint dwFlags)
    {
        // PSM_SETWIZBUTTONS
        PostMessageW(WindowHandle(sheet), 1136u, 0u, (int)dwFlags);
    }

    /// <summary>
    /// The item pointer goes in lParam, and the control's reply is returned as is.
    /// </summary>
    internal static int LinkCtrlSetItem(CLinkCtrl* link, tagLITEM* pItem)
    {
        // LM_SETITEM
        return SendMessageW(WindowHandle(link), 1794u, 0u, (int)pItem);
    }

    /// <summary>
    /// The page id at +192 is what WizardSheetGetPageIndexById matches against.
    /// </summary>
    internal static int WizardPageGetPageId(WizardPage* page)
    {
        return *(int*)((byte*)page + 192);
    }

    /// <summary>
    /// StartUpPageBaseGoToNextPage reads this field at +208.
    /// </summary>
    internal static int WizardPageGetNextPageId(WizardPage* page)
    {
        return *(int*)((byte*)page + 208);
    }

    /// <summary>
    /// StartUpPageBaseGoToNextPage reads this auto-advance flag to choose between pressing a button
    /// and jumping to a page. StartUpPageBaseOnSetActive clears it.
    /// </summary>
    internal static int StartUpPageBaseGetAutoAdvance(StartUpPageBase* page)
    {
        return *(int*)((byte*)page + 224);
    }

    internal static int CMWizardSheetGetMode(CMWizardSheet* sheet)
    {
        return *(int*)((byte*)sheet + 268);
    }

    /// <summary>
    /// The handle is the first int of the help object.
    /// </summary>
    internal static int WLHelpGetHandle(WLHelp* help)
    {
        return *(int*)help;
    }

    internal static CRuntimeClass* StartUpPageBaseGetBaseClass()
    {
        return WizardPageGetThisClass();
    }

    internal static void StartUpPageBaseDoDataExchange(StartUpPageBase* page, CDataExchange* pDX)
    {
        WizardPageDoDataExchange((WizardPage*)page, pDX);
    }

    internal static AFX_MSGMAP* StartUpPageBaseGetMessageMap(StartUpPageBase* page)
    {
        return StartUpPageBaseGetThisMessageMap();
    }

    /// <summary>
    /// After the base button update, it posts button flags 16 to the sheet and clears the
    /// auto-advance flag at +224. Both happen only when the page has a sheet, and the base result
    /// is returned unchanged.
    /// </summary>
    internal static int StartUpPageBaseOnSetActive(StartUpPageBase* page)
    {
        int result = WizardPageOnSetActive((WizardPage*)page);
        CMWizardSheet* sheet = ((CMWizardSheet*)*(int*)((byte*)page + 188));
        if (sheet != null)
        {
            // PSM_SETWIZBUTTONS
            PostMessageW(WindowHandle(sheet), 1136u, 0u, 16);
            *(int*)((byte*)page + 224) = 0;
        }
        return result;
    }

    /// <summary>
    /// Does nothing without a sheet. A set auto-advance flag presses sheet button 1. Otherwise it
    /// activates the page whose id is at +208. For example, with page ids [1, 3, 5] and a next id
    /// of 3, it activates index 1.
    /// </summary>
    internal static void StartUpPageBaseGoToNextPage(StartUpPageBase* page)
    {
        WizardSheet* sheet = ((WizardSheet*)*(int*)((byte*)page + 188));
        if (sheet != null)
        {
            if (*(int*)((byte*)page + 224) != 0)
            {
                // PSM_PRESSBUTTON
                SendMessageW(WindowHandle(sheet), 1137u, 1u, 0);
            }
            else
            {
                int nextPageId = *(int*)((byte*)page + 208);
                int index = WizardSheetGetPageIndexById(sheet, nextPageId);
                // A next page id that no page has, such as 0 in the example above, leaves the
                // current page active.
                if (index >= 0)
                {
                    PropertySheetSetActivePage((CPropertySheet*)sheet, index);
                }
            }
        }
    }

    /// <summary>
    /// Sets next page id 3 and then takes the same path as every option button.
    /// </summary>
    internal static void StartUpPageBaseOnSelectOption(StartUpPageBase* page)
    {
        *(int*)((byte*)page + 208) = 3;
        StartUpPageBaseGoToNextPage(page);
    }

    /// <summary>
    /// Help is shown only when the flag at +228 is nonzero. The notification result is always set
    /// to 0.
    /// </summary>
    internal static void StartUpPageBaseOnLinkClick(StartUpPageBase* page, tagNMHDR* pNMHDR, int* pResult)
    {
        if (*(int*)((byte*)page + 228) != 0)
        {
            StartUpPageBaseShowHelp(page);
        }
        *pResult = 0;
    }

    /// <summary>
    /// Opens help topic 1015, and does nothing without a sheet.
    /// </summary>
    internal static void StartUpPageBaseShowHelp(StartUpPageBase* page)
    {
        WizardSheet* sheet = ((WizardSheet*)*(int*)((byte*)page + 188));
        if (sheet != null)
        {
            WizardSheetShowHelp(sheet, 1015u);
        }
    }

    /// <summary>
    /// Both start-up pages share StartUpPageBase as their base class.
    /// </summary>
    internal static CRuntimeClass* StartUpPageGetBaseClass()
    {
        return StartUpPageBaseGetThisClass();
    }

    internal static void StartUpPageDoDataExchange(StartUpPage* page, CDataExchange* pDX)
    {
        StartUpPageBaseDoDataExchange((StartUpPageBase*)page, pDX);
    }

    internal static AFX_MSGMAP* StartUpPageGetMessageMap(StartUpPage* page)
    {
        return StartUpPageGetThisMessageMap();
    }

    /// <summary>
    /// Sets the back page id (+204) of page 3 to this page's id, so going back from page 3 returns
    /// here. Then it calls zov, and enables control 4457 according to zos. It returns 1.
    /// </summary>
    internal static int StartUpPageOnInitDialog(StartUpPage* page)
    {
        CMWizardSheet* sheet = ((CMWizardSheet*)*(int*)((byte*)page + 188));
        if (sheet != null)
        {
            WizardPage* targetPage = WizardSheetGetPageById((WizardSheet*)sheet, 3);
            if (targetPage != null)
            {
                *(int*)((byte*)targetPage + 204) = *(int*)((byte*)page + 192);
            }
        }
        zov((StartUpPageBase*)page);
        int enable = zos((StartUpPageBase*)page);
        CWnd* button = WndGetDlgItem((CWnd*)page, 4457);
        if (button != null)
        {
            WndEnableWindow(button, enable);
        }
        return 1;
    }

    /// <summary>
    /// Chooses page 2 and moves on through StartUpPageBaseGoToNextPage.
    /// </summary>
    internal static void StartUpPageOnCreateProfile(StartUpPage* page)
    {
        *(int*)((byte*)page + 208) = 2;
        StartUpPageBaseGoToNextPage((StartUpPageBase*)page);
    }

    internal static CRuntimeClass* ProfWizardStartUpPageGetBaseClass()
    {
        return StartUpPageBaseGetThisClass();
    }

    internal static void ProfWizardStartUpPageDoDataExchange(ProfWizardStartUpPage* page, CDataExchange* pDX)
    {
        StartUpPageBaseDoDataExchange((StartUpPageBase*)page, pDX);
    }

    internal static AFX_MSGMAP* ProfWizardStartUpPageGetMessageMap(ProfWizardStartUpPage* page)
    {
        return ProfWizardStartUpPageGetThisMessageMap();
    }

    /// <summary>
    /// Hides control 4459, calls zov, then enables or disables both option controls (4478 and 4479)
    /// with the single result of zos. It returns 1.
    /// </summary>
    internal static int ProfWizardStartUpPageOnInitDialog(ProfWizardStartUpPage* page)
    {
        CWnd* hiddenControl = WndGetDlgItem((CWnd*)page, 4459);
        if (hiddenControl != null)
        {
            WndShowWindow(hiddenControl, 0);
        }
        zov((StartUpPageBase*)page);
        int enable = zos((StartUpPageBase*)page);
        CWnd* firstButton = WndGetDlgItem((CWnd*)page, 4478);
        if (firstButton != null)
        {
            WndEnableWindow(firstButton, enable);
        }
        CWnd* secondButton = WndGetDlgItem((CWnd*)page, 4479);
        if (secondButton != null)
        {
            WndEnableWindow(secondButton, enable);
        }
        return 1;
    }

    /// <summary>
    /// The first option leads to page id 12.
    /// </summary>
    internal static void ProfWizardStartUpPageOnFirstOption(ProfWizardStartUpPage* page)
    {
        *(int*)((byte*)page + 208) = 12;
        StartUpPageBaseGoToNextPage((StartUpPageBase*)page);
    }

    /// <summary>
    /// The second option leads to page id 13.
    /// </summary>
    internal static void ProfWizardStartUpPageOnSecondOption(ProfWizardStartUpPage* page)
    {
        *(int*)((byte*)page + 208) = 13;
        StartUpPageBaseGoToNextPage((StartUpPageBase*)page);
    }

    internal static CRuntimeClass* VpnActionPageGetBaseClass()
    {
        return ActionPageGetThisClass();
    }

    /// <summary>
    /// The VPN dialog needs 936 bytes and shares the page's node data at +224.
    /// </summary>
    internal static ActDlg* VpnActionPageCreateDialog(VPNActionPage* page)
    {
        VpnActDlg* dialog = (VpnActDlg*)@new(936u);
        if (dialog == null)
        {
            return null;
        }
        return (ActDlg*)VpnActDlgConstruct(dialog, (CWnd*)page, (tagACT_NODE_DATA*)((byte*)page + 224));
    }

    internal static void VpnActionPageDoDataExchange(VPNActionPage* page, CDataExchange* pDX)
    {
        DoDataExchange((ActionPage*)page, pDX);
    }

    internal static AFX_MSGMAP* VpnActionPageGetMessageMap(VPNActionPage* page)
    {
        return VpnActionPageGetThisMessageMap();
    }

    /// <summary>
    /// Creates the GDI font with CreateFontW, attaches it to the CFont, and returns
    /// GdiObjectAttach's result.
    /// </summary>
    internal static int FontCreateFont(CFont* font, int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, byte bItalic, byte bUnderline, byte cStrikeOut, byte nCharSet, byte nOutPrecision, byte nClipPrecision, byte nQuality, byte nPitchAndFamily, char* lpszFacename)
    {
        return GdiObjectAttach((CGdiObject*)font, CreateFontW(nHeight, nWidth, nEscapement, nOrientation, nWeight, bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision, nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
    }

    /// <summary>
    /// ORs in the PSH_WIZARD bit without clearing other style bits, unlike WizardSheetSetStyle.
    /// </summary>
    internal static void PropertySheetSetWizardMode(CPropertySheet* sheet)
    {
        // PSH_WIZARD
        *(int*)((byte*)sheet + 120) = *(int*)((byte*)sheet + 120) | 32;
    }

    internal static int WizardSheetGetState(WizardSheet* sheet)
    {
        return *(int*)((byte*)sheet + 228);
    }

    /// <summary>
    /// +188 is the sheet pointer that every page method reads to reach its sheet.
    /// WizardSheetAddPage writes the same field.
    /// </summary>
    internal static void WizardPageSetSheet(WizardPage* page, WizardSheet* pSheet)
    {
        *(int*)((byte*)page + 188) = (int)(pSheet);
    }

    internal static int WizardPageGetPreviousPageId(WizardPage* page)
    {
        return *(int*)((byte*)page + 204);
    }

    /// <summary>
    /// WizardPageConstruct starts this field at 1.
    /// </summary>
    internal static void WizardPageSetCanUserContinue(WizardPage* page, int bCanUserContinue)
    {
        *(int*)((byte*)page + 216) = bCanUserContinue;
    }

    internal static int WizardPageGetCanUserContinue(WizardPage* page)
    {
        return *(int*)((byte*)page + 216);
    }

    internal static CRuntimeClass* WizardSheetGetBaseClass()
    {
        return PropertySheetGetThisClass();
    }

    internal static AFX_MSGMAP* WizardSheetGetMessageMap(WizardSheet* sheet)
    {
        return WizardSheetGetThisMessageMap();
    }

    /// <summary>
    /// Empties only the sheet's own list of page pointers after the base OnDestroy. CPtrArray does
    /// not delete the pages it points to.
    /// </summary>
    internal static void WizardSheetOnDestroy(WizardSheet* sheet)
    {
        WndOnDestroy((CWnd*)sheet);
        PtrArraySetSize((CPtrArray*)((byte*)sheet + 208), 0, -1);
    }

    /// <summary>
    /// Starts with an empty page list and the Wizard97 style, with no watermark or header bitmap.
    /// </summary>
    internal static void WizardSheetInit(WizardSheet* sheet)
    {
        PtrArraySetSize((CPtrArray*)((byte*)sheet + 208), 0, -1);
        WizardSheetSetStyle(sheet, WizardSheet.WizardStyle.Wizard97, 0u, 0u);
    }

    /// <summary>
    /// The page is added to the property sheet first, then appended to the own list at index equal
    /// to its count (+216). This keeps both lists in AddPage order. For example, with two pages
    /// already added, the new one lands at index 2. The page's sheet pointer is set last.
    /// </summary>
    internal static void WizardSheetAddPage(WizardSheet* sheet, WizardPage* pPage)
    {
        PropertySheetAddPage((CPropertySheet*)sheet, (CPropertyPage*)pPage);
        int pageCount = *(int*)((byte*)sheet + 208 + 8);
        PtrArraySetAtGrow((CPtrArray*)((byte*)sheet + 208), pageCount, pPage);
        *(int*)((byte*)pPage + 188) = (int)(sheet);
    }

    /// <summary>
    /// Stores the style at +204 and rebuilds the flag bits at +120. It then copies the int at
    /// module state +8 into +128.
    /// </summary>
    internal static void WizardSheetSetStyle(WizardSheet* sheet, WizardSheet.WizardStyle style, uint idBmpWatermark, uint idBmpHeader)
    {
        *(int*)((byte*)sheet + 204) = (int)style;
        // The mask clears exactly the bits the branches below can set: 32, 16384, 32768, 524288
        // and 16777216. Switching style therefore leaves nothing from the earlier style.
        int* flags = (int*)((byte*)sheet + 120);
        // clear PSH_WIZARD, PSH_WATERMARK, PSH_HEADER, PSH_AEROWIZARD and PSH_WIZARD97
        *flags = *flags & -17350689;
        // AeroWizard sets 16793600, which is the Wizard97 bit 16777216 plus 16384. A style
        // matching none of the branches leaves every wizard bit clear.
        if (style == WizardSheet.WizardStyle.Wizard)
        {
            *flags = *flags | 32;
        }
        else if (style == WizardSheet.WizardStyle.Wizard97)
        {
            *flags = *flags | 16777216;
            // Bitmap ids are kept to 16 bits. For example, 70000 is stored as 4464. An id of 0
            // leaves its flag clear.
            if (idBmpWatermark != 0u)
            {
                *flags = *flags | 32768;
                *(int*)((byte*)sheet + 156) = (ushort)idBmpWatermark;
            }
            // The header bitmap follows the same rule as the watermark, at +164.
            if (idBmpHeader != 0u)
            {
                *flags = *flags | 524288;
                *(int*)((byte*)sheet + 164) = (ushort)idBmpHeader;
            }
        }
        else if (style == WizardSheet.WizardStyle.AeroWizard)
        {
            *flags = *flags | 16793600;
        }
        *(int*)((byte*)sheet + 128) = *(int*)((byte*)AfxGetModuleState() + 8);
    }

    internal static int WizardSheetPreCreateWindow(WizardSheet* sheet, tagCREATESTRUCTW* cs)
    {
        return WndPreCreateWindow((CWnd*)sheet, cs);
    }

    /// <summary>
    /// Only when bit 16384 is set, zug runs before the modal loop. Afterwards either a quit message
    /// with exit code 1 is posted (when nce is nonzero) or zuh runs. The DoModal result is returned
    /// unchanged.
    /// </summary>
    internal static int WizardSheetDoModal(WizardSheet* sheet)
    {
        // PSH_AEROWIZARD
        int isAero = (*(int*)((byte*)sheet + 120) & 16384) != 0 ? 1 : 0;
        if (isAero != 0)
        {
            zug(sheet, sheet);
        }
        int result = PropertySheetDoModal((CPropertySheet*)sheet);
        if (isAero != 0)
        {
            if (nce != 0)
            {
                PostQuitMessage(1);
            }
            else
            {
                zuh(sheet, sheet);
            }
        }
        return result;
    }

    /// <summary>
    /// Opens help topic 1006.
    /// </summary>
    internal static void WizardSheetShowDefaultHelp(WizardSheet* sheet)
    {
        WizardSheetShowHelp(sheet, 1006u);
    }

    /// <summary>
    /// Builds a 224-byte WizardPage with page id -2, the Last position and all resource ids 0.
    /// Returns null when the allocation yields null.
    /// </summary>
    internal static CObject* WizardPageCreateObject()
    {
        WizardPage* page = (WizardPage*)@new(224u);
        if (page == null)
        {
            return null;
        }
        return (CObject*)WizardPageConstruct(page, -2, WizardPage.SheetPos.Last, 0u, 0u, 0u, 0u);
    }

    internal static CRuntimeClass* WizardPageGetBaseClass()
    {
        return PropertyPageGetThisClass();
    }

    /// <summary>
    /// The base wizard page exchanges no data.
    /// </summary>
    internal static void WizardPageDoDataExchange(WizardPage* page, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* WizardPageGetMessageMap(WizardPage* page)
    {
        return WizardPageGetThisMessageMap();
    }

    // ---- wizard sheet and page members, action page class objects, the action list box ----

    private static int rcActionPage, rcStartUpPageBase;

    // RUNTIME_CLASS(ActionPage): the base of the Map drive, Printer, Script, Share and VPN action pages.
    internal static CRuntimeClass* ActionPageGetThisClass()
    {
        // rcActionPage is the storage MakeRuntimeClass receives for this class. The class is
        // recorded with size 0 and WizardPage as its base.
        return MakeRuntimeClass(ref rcActionPage, "ActionPage", 0, WizardPageGetThisClass());
    }

    // RUNTIME_CLASS(StartUpPageBase): the base of StartUpPage and ProfWizardStartUpPage.
    internal static CRuntimeClass* StartUpPageBaseGetThisClass()
    {
        // Recorded with size 232, over the same WizardPage base.
        return MakeRuntimeClass(ref rcStartUpPageBase, "StartUpPageBase", 232, WizardPageGetThisClass());
    }

    // WizardPage construction: the CPropertyPage base (MFC stand-in), the header texts (+180/+184, WizardPageSetHeader),
    // page id (+192), position in the sheet (+196), enabled (+200), back/next page ids (+204/+208, 0 = the neighbour),
    // flag (+212), the user can continue (+216).
    internal static WizardPage* WizardPageConstruct(WizardPage* page, int pageId, WizardPage.SheetPos position, uint idTitle, uint idSubtitle, uint nIDTemplate, uint nIDCaption)
    {
        // The page's table is installed after the base constructor, so it replaces any table that
        // call set. The sheet pointer stays 0 until WizardSheetAddPage or WizardPageSetSheet sets
        // it.
        AfxConstructPropertyPage((CPropertyPage*)page, nIDTemplate, nIDCaption);
        AfxSetVtbl(page, WizardPageVtbl());
        WizardPageSetHeader(page, idTitle, idSubtitle);
        *(int*)((byte*)page + 188) = 0;
        *(int*)((byte*)page + 192) = pageId;
        *(int*)((byte*)page + 196) = (int)position;
        *(int*)((byte*)page + 200) = 1;
        *(int*)((byte*)page + 204) = 0;
        *(int*)((byte*)page + 208) = 0;
        *(int*)((byte*)page + 212) = 0;
        *(int*)((byte*)page + 216) = 1;
        return page;
    }

    internal static CRuntimeClass* WizardPageGetRuntimeClass(CObject* page) => WizardPageGetThisClass();

    // The virtuals of WizardPage; the derived pages copy this table and override their own slots.
    internal static AfxVtbl* NewWizardPageVtbl()
    {
        // The function pointers are recast from page-typed to CWnd-typed parameters. The table
        // slots use CWnd pointers, and a page is passed at the same address.
        AfxVtbl* v = AfxNewVtbl();
        v->GetRuntimeClass = &WizardPageGetRuntimeClass;
        v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<WizardPage*, AFX_MSGMAP*>)&WizardPageGetMessageMap;
        v->PreCreateWindow = (delegate*<CWnd*, tagCREATESTRUCTW*, int>)(void*)(delegate*<WizardPage*, tagCREATESTRUCTW*, int>)&WizardPagePreCreateWindow;
        v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(void*)(delegate*<WizardPage*, CDataExchange*, void>)&WizardPageDoDataExchange;
        v->OnInitDialog = (delegate*<CWnd*, int>)(void*)(delegate*<WizardPage*, int>)&WizardPageOnInitDialog;
        v->OnSetActive = (delegate*<CWnd*, int>)(void*)(delegate*<WizardPage*, int>)&WizardPageOnSetActive;
        v->OnWizardBack = (delegate*<CWnd*, int>)(void*)(delegate*<WizardPage*, int>)&WizardPageOnWizardBack;
        v->OnWizardNext = (delegate*<CWnd*, int>)(void*)(delegate*<WizardPage*, int>)&WizardPageOnWizardNext;
        return v;
    }

    /// <summary>
    /// Holds the table pointer as an int. It is 0 until the first WizardPageVtbl call, which builds
    /// the table once. Later calls reuse it.
    /// </summary>
    private static int vtWizardPage;
    internal static AfxVtbl* WizardPageVtbl()
    {
        if (vtWizardPage == 0)
        {
            vtWizardPage = (int)NewWizardPageVtbl();
        }
        return (AfxVtbl*)vtWizardPage;
    }

    // WizardPage::OnInitDialog: the dialog's own and the translation of its texts.
    internal static int WizardPageOnInitDialog(WizardPage* page)
    {
        // Runs the dialog's initialisation first and then LocalizeDialog. It returns 1 whatever
        // those calls do.
        DialogOnInitDialog((CDialog*)page);
        LocalizeDialog((CWnd*)page, 1);
        return 1;
    }

    // WizardPage::OnSetActive: show the Back/Next/Finish buttons for the page's position.
    internal static int WizardPageOnSetActive(WizardPage* page)
    {
        // Always returns 1, so activation is accepted.
        WizardPageUpdateButtons(page);
        return 1;
    }

    // The sheet's own page list (CPtrArray at +208: data +212, count +216).
    internal static WizardPage* WizardSheetGetPageById(WizardSheet* sheet, int pageId)
    {
        // Returns null for an id that no page has. Otherwise it reads the pointer at that index in
        // the data block at +212.
        int index = WizardSheetGetPageIndexById(sheet, pageId);
        if (index < 0)
        {
            return null;
        }
        return (WizardPage*)*(int*)(*(int*)((byte*)sheet + 212) + index * 4);
    }

    /// <summary>
    /// Compares page addresses. It returns the first index holding the page, or -1.
    /// </summary>
    internal static int WizardSheetGetPageIndex(WizardSheet* sheet, WizardPage* page)
    {
        int count = *(int*)((byte*)sheet + 216);
        int* pages = (int*)*(int*)((byte*)sheet + 212);
        for (int i = 0; i < count; i++)
        {
            if (pages[i] == (int)page)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Null entries are skipped, and the first page with the id wins. For example, ids [5, 3, 3]
    /// and pageId 3 give 1.
    /// </summary>
    internal static int WizardSheetGetPageIndexById(WizardSheet* sheet, int pageId)
    {
        int count = *(int*)((byte*)sheet + 216);
        int* pages = (int*)*(int*)((byte*)sheet + 212);
        for (int i = 0; i < count; i++)
        {
            if (pages[i] != 0 && *(int*)((nint)pages[i] + 192) == pageId)
            {
                return i;
            }
        }
        return -1;
    }

    // GetPage(index) of a wizard sheet: its pages are kept in the sheet's own list, in AddPage order.
    internal static CPropertyPage* PropertySheetGetPage(CPropertySheet* sheet, int index)
    {
        // Any index outside 0 to count-1 gives null. For example, with 4 pages, index 4 gives
        // null.
        int count = *(int*)((byte*)sheet + 216);
        if (index < 0 || index >= count)
        {
            return null;
        }
        return (CPropertyPage*)*(int*)(*(int*)((byte*)sheet + 212) + index * 4);
    }

    // Help topic of the wizard.
    internal static void WizardSheetShowHelp(WizardSheet* sheet, uint helpId)
    {
        // A null sheet passes a null owner window. Command 15 and the topic go to WLHelpShow as
        // given.
        HWND__* window = sheet != null ? WindowHandle(sheet) : null;
        WLHelpShow(WLHelpGetObject(), window, 15u, helpId);
    }

    // ProfileActionListBox: the item data are ActDBInfo copies (ProfileActionListBoxAddAction).
    internal static void ProfileActionListBoxDeleteItemData(ProfileActionListBox* listBox)
    {
        HWND__* hwnd = WindowHandle(listBox);
        // LB_GETCOUNT
        int count = SendMessageW(hwnd, 395u, 0u, 0);
        for (int i = 0; i < count; i++)
        {
            // LB_GETITEMDATA
            int data = SendMessageW(hwnd, 409u, (uint)i, 0);
            // Both 0 (no data) and -1 (the LB_ERR reply) are skipped. Each freed item is reset to
            // 0, so a second pass, as in Reset followed by OnDestroy, frees nothing twice.
            if (data != 0 && data != -1)
            {
                ActDBInfoDestroy((ActDBInfo*)(nint)data);
                delete((void*)(nint)data);
                // LB_SETITEMDATA
                SendMessageW(hwnd, 410u, (uint)i, 0);
            }
        }
    }

    internal static void ProfileActionListBoxResetContent(ProfileActionListBox* listBox)
    {
        // LB_RESETCONTENT
        SendMessageW(WindowHandle(listBox), 388u, 0u, 0);
    }

    // InfoToolsManager: show the string messageId on the info tool of control idCtrl (-1 clears it), then keep one visible.
    internal static void InfoToolsManagerShowMessage(uint tools, int idCtrl, int messageId)
    {
        // tools holds the manager's address as a uint. An idCtrl of -1 picks the parent's own
        // tool, just as in InfoToolsManagerSetText.
        InfoToolsManager* manager = (InfoToolsManager*)(nint)tools;
        CWnd* parent = ((CWnd*)*(int*)((byte*)manager + 32));
        if (parent == null)
        {
            return;
        }
        CWnd* control = idCtrl == -1 ? parent : WndGetDlgItem(parent, idCtrl);
        InfoTool* tool = InfoToolsManagerFindToolByWindow(manager, control);
        if (tool == null)
        {
            return;
        }
        // A messageId of -1 sets an empty string. The tool then counts as empty and is hidden by
        // the visibility pass in single-visible mode.
        if (messageId == -1)
        {
            char* empty = stackalloc char[1];
            empty[0] = '\0';
            InfoToolSetText(tool, empty);
        }
        else
        {
            InfoToolSetText(tool, (uint)messageId);
        }
        // Runs after every text change here, so in single-visible mode the first tool with text is
        // the one shown.
        InfoToolsManagerUpdateVisibility(manager);
    }
}
