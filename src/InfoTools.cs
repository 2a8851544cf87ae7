// Info tooltips: members of InfoToolTipCtrl, InfoTool, IconInfoTool, BitmapInfoTool and
// InfoToolsManager that InfoToolsAndWizards.cs calls but no file defines.
// InfoToolTipCtrl layout used: +32 HWND, +148 text (CString), +152 bHasTitleAndIcon, +156 bAutoAdjustVisib.
// Each tool keeps its InfoToolTipCtrl*: InfoTool at +120, IconInfoTool at +116, BitmapInfoTool at +148.

internal unsafe partial class Module1
{
	// InfoToolTipCtrl::SetText(LPCTSTR)
	internal static void InfoToolTipSetText(InfoToolTipCtrl* toolTip, char* lpStrText)
	{
		// Null tooltips are ignored, so callers may pass a tool's tooltip pointer without checking
		// it first.
		if (toolTip == null)
		{
			return;
		}
		// The text lives in the CString at +148. A null pointer empties it instead of assigning,
		// so the stored text is never left stale.
		CString* text = (CString*)((byte*)toolTip + 148);
		if (lpStrText != null)
		{
			StringAssign(text, lpStrText);
		}
		else
		{
			StringEmpty((ATL.CSimpleString*)text);
		}
		// the tooltip window shows the tip as its text
		if (WindowHandle(toolTip) != null)
		{
			SetWindowTextW(WindowHandle(toolTip), SimpleStringGetString((ATL.CSimpleString*)text));
		}
	}

	// InfoToolTipCtrl::SetText(UINT idString): the text from the string table.
	internal static void InfoToolTipSetText(InfoToolTipCtrl* toolTip, uint idString)
	{
		if (toolTip == null)
		{
			return;
		}
		// 512 chars hold at most 511 of the string plus the terminator. Longer strings come back
		// cut short.
		char* buffer = stackalloc char[512];
		buffer[0] = '\0';
		HINSTANCE__* resources = AfxGetResourceHandle();
		if (LoadStringW(resources, idString, buffer, 512) <= 0)
		{
			// A missing id makes LoadStringW return 0, and the tip then becomes empty text rather
			// than keeping its old text.
			buffer[0] = '\0';
		}
		InfoToolTipSetText(toolTip, buffer);
	}

	// InfoToolTipCtrl for a tool window (pWndTool): allocated and set up with its style
	// (see InfoToolTipSetStyle for the order of the two flags).
	internal static InfoToolTipCtrl* InfoToolTipCreate(CWnd* pWndTool, int bHasTitleAndIcon, int bAutoAdjustVisib)
	{
		if (pWndTool == null)
		{
			return null;
		}
		// 160 bytes end right after the last field: the flag at +156 plus its 4 bytes.
		InfoToolTipCtrl* toolTip = (InfoToolTipCtrl*)@new(160u);
		if (toolTip == null)
		{
			return null;
		}
		// a CToolTipCtrl: MFC's base virtuals, its window (a popup tooltips_class32 owned by the tool:
		// WS_POPUP | TTS_NOPREFIX | TTS_ALWAYSTIP) attached to the object
		*(int*)toolTip = (int)AfxNewVtbl();
		// The CString is built before anything else touches +148. SetText and IsTextEmpty on a
		// tooltip whose window failed still find a valid string.
		StringConstruct((CString*)((byte*)toolTip + 148));
		InfoToolTipSetStyle(toolTip, bHasTitleAndIcon, bAutoAdjustVisib);
		int hWndOwner = (int)(nint)WindowHandle(pWndTool);
		// Without an owner window the object is still returned, just with no window. SetText then
		// only stores the text.
		if (hWndOwner != 0)
		{
			int hWndTip = AfxWndCreate(hWndOwner, 0, "tooltips_class32", "", 0x80000003u);
			if (hWndTip != 0)
			{
				AfxAttach((CWnd*)toolTip, hWndTip);
			}
		}
		return toolTip;
	}

	// Relays the message being handled (mouse messages of the tool) to the tool's tooltip.
	private static void InfoToolRelayCurrentMessage(InfoToolTipCtrl* toolTip)
	{
		if (toolTip == null || WindowHandle(toolTip) == null)
		{
			return;
		}
		// Relaying only works from inside a handler, because the message is taken from the one
		// being dispatched, not from the handler's arguments.
		tagMSG* message = GetCurrentMessage();
		if (message != null)
		{
			ToolTipRelayEvent((CToolTipCtrl*)toolTip, message);
		}
	}

	internal static void BitmapInfoToolRelayEvent(BitmapInfoTool* tool)
	{
		InfoToolRelayCurrentMessage((InfoToolTipCtrl*)*(int*)((byte*)tool + 148));
	}

	internal static void IconInfoToolRelayEvent(IconInfoTool* tool)
	{
		InfoToolRelayCurrentMessage((InfoToolTipCtrl*)*(int*)((byte*)tool + 116));
	}

	internal static void InfoToolRelayEvent(InfoTool* tool)
	{
		InfoToolRelayCurrentMessage((InfoToolTipCtrl*)*(int*)((byte*)tool + 120));
	}

	// The tool that belongs to a control of the parent (InfoToolsManagerSetText): tools keep the control id
	// at +152; the parent itself stands for idCtrl -1.
	internal static InfoTool* InfoToolsManagerFindToolByWindow(InfoToolsManager* manager, CWnd* pWndCtrl)
	{
		if (pWndCtrl == null)
		{
			return null;
		}
		// The parent itself maps to -1, matching the id InfoToolsManagerSetText and ShowMessage
		// use for the parent.
		int idCtrl = pWndCtrl == (CWnd*)*(int*)((byte*)manager + 32) ? -1 : WndGetDlgCtrlID(pWndCtrl);
		return InfoToolsManagerFindToolByControl(manager, idCtrl);
	}
}
