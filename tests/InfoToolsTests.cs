/*
 * Builds tools on 160-byte CWnd blocks attached to Button windows; each tool gets a vtable with
 * InfoTool's message map, so messages sent to its window reach its handlers, and an
 * InfoToolTipCtrl stored at +120. The manager is a CPtrList of those tools: Init ties it to a
 * parent, SetText routes text by the control id at +152, and UpdateVisibility chooses the one tool
 * to show. The last test uses the ToolTipsManager of a real Status page and its WM_DESTROY.
 */
using Xunit;

// Info tooltips. InfoTool (+120 its InfoToolTipCtrl, +148 visible, +152 the control it explains);
// InfoToolsManager (a CPtrList of tools, +32 the parent, +36 one tool visible at a time).
public unsafe class InfoToolsTests
{
	static CWnd* Window(int parent, int id)
	{
		// 160 bytes holds the tool fields up to +152.
		var wnd = (CWnd*)Module1.malloc(160);
		Module1.AfxAttach(wnd, Module1.Win32CreateWindow(parent, id, "Button", "", 0x50000000u));
		return wnd;
	}

	static InfoTool* Tool(CWnd* parent, int idCtrl)
	{
		var tool = (InfoTool*)Window((int)parent->m_hWnd, 0);
		var vtbl = Module1.AfxNewVtbl();
		vtbl->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(void*)(delegate*<InfoTool*, AFX_MSGMAP*>)&Module1.InfoToolGetMessageMap;
		*(int*)tool = (int)vtbl;
		*(int*)((byte*)tool + 120) = (int)Module1.InfoToolTipCreate((CWnd*)tool, 0, 1);
		*(int*)((byte*)tool + 124) = 0x55; // the next slot is in use: the tip pointer is a 4-byte slot
		*(int*)((byte*)tool + 152) = idCtrl;
		return tool;
	}

	/// <summary>
	/// The tip's window handle is the int at +32 of the tip object.
	/// </summary>
	static Win32Window Tip(InfoTool* tool) => Module1.Win32Get(*(int*)(*(int*)((byte*)tool + 120) + 32));

	[Fact]
	public void TheManagerSetsEachControlsTipAndShowsOneToolAtATime()
	{
		var parent = Window(0, 0);
		var manager = (InfoToolsManager*)Module1.malloc(48);
		Module1.PtrListConstruct((CPtrList*)manager, 10);
		// Id -1 marks the tool for the page as a whole rather than one control.
		InfoTool* forControl = Tool(parent, 4001), forPage = Tool(parent, -1);
		Module1.PtrListAddTail((CPtrList*)manager, forControl);
		Module1.PtrListAddTail((CPtrList*)manager, forPage);
		Assert.Equal(1, Module1.InfoToolsManagerInit(manager, parent, 1, null));

		fixed (char* control = "Key length", page = "About this page")
		{
			Module1.InfoToolsManagerSetText(manager, 4001, control);
			Module1.InfoToolsManagerSetText(manager, -1, page);
		}
		Assert.Equal("Key length", Tip(forControl).Text);
		Assert.Equal("About this page", Tip(forPage).Text);

		// With both texts set, the control's tool is shown and the page's hidden; once the
		// control's text is cleared, the page's tool is shown instead.
		Module1.InfoToolsManagerUpdateVisibility(manager);
		Assert.True(Module1.Win32Get((int)((CWnd*)forControl)->m_hWnd).Visible);
		Assert.False(Module1.Win32Get((int)((CWnd*)forPage)->m_hWnd).Visible);
		Module1.InfoToolSetText(forControl, (char*)null);
		Module1.InfoToolsManagerUpdateVisibility(manager);
		Assert.False(Module1.Win32Get((int)((CWnd*)forControl)->m_hWnd).Visible);
		Assert.True(Module1.Win32Get((int)((CWnd*)forPage)->m_hWnd).Visible);
	}

	[Fact]
	public void MouseMessagesOfAToolAreRelayedToItsTip()
	{
		var tool = Tool(Window(0, 0), 4002);
		// WM_MOUSEMOVE (0x200) and WM_RBUTTONDOWN (0x204): the tip's "relayed" property holds the
		// last message passed on.
		Module1.SendMessageW((int)((CWnd*)tool)->m_hWnd, 0x200u, 0, 0);
		Assert.Equal(0x200, Tip(tool).Prop("relayed"));
		Module1.SendMessageW((int)((CWnd*)tool)->m_hWnd, 0x204u, 0, 0);
		Assert.Equal(0x204, Tip(tool).Prop("relayed"));
	}

	// WlPropPage +168: the page's ToolTipsManager; the Status page's OnDestroy (StatusPageOnDestroy, WlPropPageOnDestroy) empties it.
	[Fact]
	public void TheTipsManagerSubclassesTheStaticsAndThePagesOnDestroyGivesThemBack()
	{
		ControlPanelHost.WithSheet(sheet =>
		{
			int pageWindow = ControlPanelHost.ShowPage(sheet, 0);
			var page = (CWnd*)Module1.Win32Get(pageWindow).Object;
			var manager = (ToolTipsManager*)((byte*)page + 168);
			// A static with id -1 and a button with id 1001; AddStatics takes only the static.
			var label = Window(pageWindow, -1);
			var button = Window(pageWindow, 1001);
			Module1.ToolTipsManagerAddStatics(manager, page);
			Assert.NotEqual(0, Module1.PtrListGetCount((CPtrList*)manager));
			// After subclassing, the label's window points at a new object that shares its handle.
			var tip = (CWnd*)Module1.Win32Get((int)label->m_hWnd).Object;
			Assert.NotEqual((int)label, (int)tip);
			Assert.Equal((int)label->m_hWnd, (int)tip->m_hWnd);

			// WM_DESTROY empties the list and detaches the subclass objects: the label's window is
			// left with no object, while the button keeps its own.
			Module1.SendMessageW(pageWindow, 0x2u, 0u, 0);   // WM_DESTROY
			Assert.Equal(0, Module1.PtrListGetCount((CPtrList*)manager));
			Assert.Equal(0, Module1.Win32Get((int)label->m_hWnd).Object);
			Assert.Equal((int)button, Module1.Win32Get((int)button->m_hWnd).Object);
		});
	}
}
