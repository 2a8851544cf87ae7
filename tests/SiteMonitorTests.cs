/*
 * Tests for the Site Monitor page and its parts drive code through the Module1 window model. They
 * write fields at raw offsets in page-owned or malloc'd objects, send or post window messages, and
 * then read back the model's window state or its posted queue. The helpers do the shared work:
 * SetName fills a record's name, Item looks up a child control, Posted reads the queue by
 * reflection, and SetSelected toggles one list row. Most tests run inside
 * ControlPanelHost.WithSheet, and ShowPage activates a page by its index, where index 2 is this
 * page.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

// The Site Monitor page: the network list and its action button, the monitor controller, the view selector's MRU,
// the list's columns and sort rules, the channel scanner and the push button with a menu.
public unsafe class SiteMonitorTests
{
	/// <summary>
	/// Returns unzeroed memory from the module's own malloc, and each test writes only the fields
	/// that its checks depend on.
	/// </summary>
	static byte* Alloc(int size) => (byte*)Module1.malloc((uint)size);

	/// <summary>
	/// Stores name in the CString at offset 8 of a network record. The fixed block pins the string
	/// so the char pointer stays valid while StringAssign copies it.
	/// </summary>
	static void SetName(byte* net, string name)
	{
		fixed (char* chars = name)
		{
			Module1.StringAssign((CString*)(net + 8), chars);
		}
	}

	/// <summary>
	/// The model's handles are ints throughout, so GetDlgItem's result is cast for use with
	/// Win32Get and SendMessageW.
	/// </summary>
	static int Item(int hwnd, int id) => (int)Module1.GetDlgItem(hwnd, id);

	// Messages waiting in the window model's queue for a window: (message, wParam, lParam).
	internal static List<(uint msg, uint wParam, int lParam)> Posted(int hwnd)
	{
		// Reads the model's private static w32Queue and each entry's Hwnd, Msg, WParam and LParam
		// by name. The casts and field lookups throw if those names or types do not match.
		var queue = (IEnumerable)typeof(Module1).GetField("w32Queue", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		var found = new List<(uint, uint, int)>();
		// Entries are kept in queue order, so Last() on the result is the newest message posted to
		// that window.
		foreach (object m in queue)
		{
			var t = m.GetType();
			if ((int)t.GetField("Hwnd").GetValue(m) == hwnd)
			{
				found.Add(((uint)t.GetField("Msg").GetValue(m), (uint)t.GetField("WParam").GetValue(m), (int)t.GetField("LParam").GetValue(m)));
			}
		}
		return found;
	}

	static void SetSelected(int list, int row, bool selected)
	{
		// The 52-byte buffer is used as an LVITEM: index 3 is state and index 4 is stateMask. A
		// mask of 2 (LVIS_SELECTED) means only the selection bit changes, so true sets state 2 and
		// false clears it.
		int* lv = (int*)Alloc(52);
		lv[3] = selected ? 2 : 0;
		lv[4] = 2;
		// 0x102B is LVM_SETITEMSTATE, and wParam names the row that is changed.
		Module1.SendMessageW(list, 0x102Bu, (uint)row, (int)lv);
	}

	[Fact]
	public void SelectingOneNetworkEnablesTheActionButton()
	{
		ControlPanelHost.WithSheet(sheet =>
		{
			int pageWindow = ControlPanelHost.ShowPage(sheet, 2);
			var page = (byte*)Module1.Win32Get(pageWindow).Object;
			// The page holds its site networks at +1828. Rebuilding the display list at +852 from
			// two of them fills list 4104 in array order.
			var nets = (SiteNetArray*)(page + 1828);
			Module1.SiteNetArraySetSize(nets, 2, -1);
			SetName((byte*)Module1.SiteNetArrayGetAt(nets, 0), "Home");
			SetName((byte*)Module1.SiteNetArrayGetAt(nets, 1), "Cafe");
			Module1.SMNetDisplayListRebuild((SMNetDisplayList*)(page + 852), nets);
			int list = Item(pageWindow, 4104), button = Item(pageWindow, 4105);
			Assert.Equal(new[] { "Home", "Cafe" }, Module1.Win32Get(list).Items.Select(i => i.Text));

			// The button is enabled only while exactly one row is selected. Row 1 alone gives
			// enabled, rows 0 and 1 together give disabled, and row 0 alone after the deselect
			// gives enabled again.
			SetSelected(list, 1, true);
			Assert.True(Module1.Win32Get(button).Enabled);
			SetSelected(list, 0, true);
			Assert.False(Module1.Win32Get(button).Enabled);
			SetSelected(list, 1, false);
			Assert.True(Module1.Win32Get(button).Enabled);

			Module1.Win32HelpTopic = null;
			// 0xE146 is the MFC ID_HELP command, sent here as WM_COMMAND; this page answers it
			// with a topic ending "#1003".
			Module1.SendMessageW(pageWindow, 0x111u, 0xE146u, 0);
			Assert.EndsWith("#1003", Module1.Win32HelpTopic);
		});
	}

	[Fact]
	public void ShowingThePageStartsTheMonitorAndListsItsNetworksAndLeavingItStopsIt()
	{
		ControlPanelHost.WithSheet(sheet =>
		{
			var page = (byte*)Module1.AfxSheetPage(ControlPanelHost.Sheet(sheet), 2);
			// Giving the controller a window lets Posted collect the messages that the page sends
			// to it.
			int monitorWindow = Module1.Win32CreateWindow(0, 0, "SiteMonCtlr", "", 0);
			var monitor = Alloc(260);
			*(int*)(monitor + 32) = monitorWindow;
			*(int*)(page + 1868) = (int)monitor;
			// The controller's own network list sits at +124, and the page's list 4102 is expected
			// to show these two names.
			var wlNets = (WlNetArray*)(monitor + 124);
			Module1.WlNetArraySetSize(wlNets, 2, -1);
			SetName((byte*)Module1.GetNetworkAt(wlNets, 0), "Home");
			SetName((byte*)Module1.GetNetworkAt(wlNets, 1), "Cafe");
			*(int*)(page + 2184) = 1;

			// Showing the page posts 37778 to the monitor window, and leaving it for page 3 posts
			// 37779. Both carry the monitor's address as wParam.
			int pageWindow = ControlPanelHost.ShowPage(sheet, 2);
			Assert.Equal((37778u, (uint)monitor, 0), Posted(monitorWindow).Last());
			Assert.Equal(new[] { "Home", "Cafe" }, Module1.Win32Get(Item(pageWindow, 4102)).Items.Select(i => i.Text));
			ControlPanelHost.ShowPage(sheet, 3);
			Assert.Equal((37779u, (uint)monitor, 0), Posted(monitorWindow).Last());

			// in its second view (+1824) the page neither starts nor stops the monitor
			*(int*)(page + 1824) = 1;
			// The count is taken before the round trip, so an equal count afterwards shows that
			// neither the show nor the leave posted anything.
			int posted = Posted(monitorWindow).Count;
			ControlPanelHost.ShowPage(sheet, 2);
			ControlPanelHost.ShowPage(sheet, 3);
			Assert.Equal(posted, Posted(monitorWindow).Count);
			*(int*)(page + 1824) = 0;
			*(int*)(page + 1868) = 0;
			Module1.Win32DestroyWindow(monitorWindow);
		});
	}

	[Fact]
	public void TheViewSelectorKeepsTheMostRecentNetworksFirstWithoutRepeats()
	{
		ControlPanelHost.WithSheet(sheet =>
		{
			int pageWindow = ControlPanelHost.ShowPage(sheet, 2);
			// The selector lives at +208 in the page object. One CString is reused for every name,
			// and each name is added in turn.
			var selector = (SiteMonViewSelector*)((byte*)Module1.Win32Get(pageWindow).Object + 208);
			var name = (CString*)Alloc(4);
			// Trace: after A through E the list reads E, D, C, B, because A falls off at four.
			// Adding C again moves it to the top without a second copy, giving C, E, D, B.
			foreach (string net in new[] { "A", "B", "C", "D", "E", "C" })
			{
				fixed (char* chars = net)
				{
					Module1.StringAssign(name, chars);
				}
				Module1.SiteMonViewSelectorAddMRUItem(selector, name, 0, -1);
			}
			// four entries at most (SiteMonViewSelectorConstruct), the newest on top; choosing C again moves it up.
			Assert.Equal(new[] { "C", "E", "D", "B" }, Module1.Win32Get(Item(pageWindow, 4102)).Items.Select(i => i.Text));
			Assert.Equal(4, Module1.SiteMonViewSelectorGetMRUCount(selector));
		});
	}

	// CNetData (76 bytes): +4 name, +8 id, +24 BSSID (6 bytes).
	static byte* NetData(NetDataArray* array, int index, string name, int id, byte bssid)
	{
		// Only the last BSSID byte (data[29]) is written, so records built with different bssid
		// arguments differ in that byte alone.
		var data = (byte*)Module1.NetArray_Item(array, index);
		fixed (char* chars = name)
		{
			Module1.StringAssign((CString*)(data + 4), chars);
		}
		*(int*)(data + 8) = id;
		data[29] = bssid;
		return data;
	}

	[Fact]
	public void SelectNetsSelectsTheRowOfTheSameNetwork()
	{
		// The list control (id 4104) is linked to a CNetDisplayList through its handle at +32. The
		// list's row data sits at +220.
		int list = Module1.Win32CreateWindow(0, 4104, "SysListView32", "", 0);
		var netList = Alloc(600);
		*(int*)(netList + 32) = list;
		var rows = (NetDataArray*)(netList + 220);
		Module1.NetDataArraySetSize(rows, 3, -1);
		NetData(rows, 0, "Home", 1, 0xA1);
		NetData(rows, 1, "Home", 1, 0xA2);
		NetData(rows, 2, "Cafe", 2, 0);
		// Adds one empty list item per data row so that SelectNets has a row state to set for each
		// one.
		for (int i = 0; i < 3; i++)
		{
			Module1.Win32Get(list).Items.Add(new Win32Item());
		}
		var wanted = (NetDataArray*)Alloc(20);
		Module1.NetDataArraySetSize(wanted, 2, -1);
		NetData(wanted, 0, "Home", 1, 0xA1);  // the same name and id, and BSSID when both have one
		NetData(wanted, 1, "Cafe", 3, 0);     // another id: not the same network

		// Trace: wanted Home/1/A1 matches row 0 only, because row 1 has the same name and id but
		// BSSID A2. Cafe with id 3 matches no row, since row 2 has id 2. The state mask 3 (focused
		// and selected) is therefore set on row 0 alone.
		Module1.CNetDisplayList_SelectNets((CNetDisplayList*)netList, wanted);
		Assert.Equal(new uint[] { 3, 0, 0 }, Module1.Win32Get(list).Items.Select(i => i.State & 3u));
		Module1.Win32DestroyWindow(list);
	}

	[Fact]
	public void AHiddenColumnKeepsItsWidthAndIsSkippedAndClearingTheSortClearsTheArrows()
	{
		// The HeaderCtrlEx sits at +316 of the net list. Its three columns are 50, 60 and 70 wide,
		// each with item data whose first int is 1 and format HDF_SORTUP | HDF_STRING.
		int header = Module1.Win32CreateWindow(0, 0, "SysHeader32", "", 0);
		var netList = Alloc(600);
		var control = (HeaderCtrlEx*)(netList + 316);
		*(int*)((byte*)control + 32) = header;
		foreach (int width in new[] { 50, 60, 70 })
		{
			var itemData = (int*)Alloc(8);
			itemData[0] = 1;
			Module1.Win32Get(header).Items.Add(new Win32Item { Width = width, Data = (int)itemData, Format = 0x400 | 0x4000 });
		}

		// Hiding column 1 sets its header width to 0 and makes IsColumnVisible report 0.
		// FindVisibleColumn then skips it, giving 2 from 1 and 0 from -1, and column 3, which is
		// past the end, reports not visible.
		Module1.HeaderCtrlEx_SetColumnVisible(control, 1, 0);
		Assert.Equal(0, Module1.HeaderCtrlEx_IsColumnVisible(control, 1));
		Assert.Equal(0, Module1.Win32Get(header).Items[1].Width);
		Assert.Equal(2, Module1.HeaderCtrlEx_FindVisibleColumn(control, 1));
		Assert.Equal(0, Module1.HeaderCtrlEx_FindVisibleColumn(control, -1));
		Assert.Equal(0, Module1.HeaderCtrlEx_IsColumnVisible(control, 3));

		// Showing the column again restores its width of 60, so the width is kept while the column
		// is hidden.
		Module1.HeaderCtrlEx_SetColumnVisible(control, 1, 1);
		Assert.Equal(60, Module1.Win32Get(header).Items[1].Width);

		*(int*)(netList + 312) = 1;
		// With +312 set to 1, sort column -1 removes the sort arrow bits from every column and
		// leaves only HDF_STRING.
		Module1.CNetDisplayList_SetSortColumn((CNetDisplayList*)netList, -1, 1);
		Assert.All(Module1.Win32Get(header).Items, item => Assert.Equal(0x4000, item.Format));
		Module1.Win32DestroyWindow(header);
	}

	[Fact]
	public void SortRulesPutFlaggedNetworksFirstAndMissingSignalsLast()
	{
		byte* a = Alloc(76), b = Alloc(76);
		*(int*)(a + 8) = 1;
		// Trace: a=1 and b=0 puts a first (-1), and the reverse order gives 1. With b=5 both are
		// non-zero and compare equal, so any non-zero value counts as flagged.
		Assert.Equal(-1, Module1.CompareFlagAt8(a, b));
		Assert.Equal(1, Module1.CompareFlagAt8(b, a));
		*(int*)(b + 8) = 5;
		Assert.Equal(0, Module1.CompareFlagAt8(a, b));

		// signal margin: +40 less +36; a row without a value at +36 goes after the others.
		*(int*)(a + 36) = -90; *(int*)(a + 40) = -40;
		// Trace: a's margin is -40 - (-90) = 50 and b's +36 is still unset, so a sorts first. Once
		// b has a margin of -50 - (-80) = 30, a's larger margin of 50 sorts after it.
		Assert.Equal(-1, Module1.CompareSignalMargin(a, b));
		Assert.Equal(1, Module1.CompareSignalMargin(b, a));
		*(int*)(b + 36) = -80; *(int*)(b + 40) = -50;
		Assert.Equal(1, Module1.CompareSignalMargin(a, b));
		// Compared on +36 alone, -90 against -80 sorts a first, so that comparison is ascending.
		Assert.Equal(-1, Module1.CompareValueAt36(a, b));
	}

	[Fact]
	public void TheChannelScannerGoesRoundItsChannels()
	{
		var channels = (ChannelScannerBase*)Alloc(32);
		*(int*)((byte*)channels + 16) = 3;
		var seen = new List<int>();
		for (int i = 0; i < 4; i++)
		{
			// Each call steps the current channel at +4 by one and wraps to 0 after 2, which gives
			// 1, 2, 0, 1.
			Module1.ChannelScannerBaseNextChannel(channels);
			seen.Add(*(int*)((byte*)channels + 4));
		}
		Assert.Equal(new[] { 1, 2, 0, 1 }, seen);
	}

	[Fact]
	public void PushMenuBtnOpensItsMenuFromTheArrowAndClicksFromItsBody()
	{
		// The dialog-class parent receives the button's WM_COMMAND notifications, and the button
		// is 80 by 20 with id 4106.
		int parent = Module1.Win32CreateWindow(0, 0, "#32770", "", 0);
		int hwnd = Module1.Win32CreateWindow(parent, 4106, "Button", "", 0);
		Module1.Win32Get(hwnd).Width = 80;
		Module1.Win32Get(hwnd).Height = 20;
		var button = (PushMenuBtn*)Alloc(232);
		AfxVtbl* vtbl = Module1.AfxNewVtbl();
		// The vtable's GetMessageMap returns PushMenuBtn's map so AFX dispatch reaches the
		// button's handlers. The double cast adapts the PushMenuBtn* parameter to CWnd*.
		vtbl->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<PushMenuBtn*, AFX_MSGMAP*>)&Module1.PushMenuBtn_GetMessageMap;
		Module1.AfxSetVtbl(button, vtbl);
		((CWnd*)button)->m_hWnd = (HWND__*)hwnd;
		// Linking the window to the object lets SendMessageW deliver the button's messages to its
		// handlers.
		Module1.AfxWndSetObject(hwnd, (CWnd*)button);
		// The popup menu with item 501 is stored at +116, where the button takes its menu from.
		int menu = (int)Module1.CreatePopupMenu();
		fixed (char* text = "Connect")
		{
			Module1.AppendMenuW(menu, 0u, 501, text);
		}
		*(int*)((byte*)button + 116) = menu;
		// lParam packs y in its high word and x in its low word. The arrow press is at x 75 near
		// the right edge of the 80-wide button, and the body press is at x 10.
		const int arrow = 10 << 16 | 75, body = 10 << 16 | 10;

		// The model's menu returns 501, and the button then posts WM_COMMAND 501 to its parent.
		Module1.Win32MenuChoice = 501;
		Module1.SendMessageW(hwnd, 0x201u, 1u, arrow);  // WM_LBUTTONDOWN
		Assert.Equal((0x111u, 501u, 0), Posted(parent).Last());

		// a click that dismisses the menu (no choice) is not a new press
		Module1.Win32KeysDown.Add(1);
		tagMSG enter = new tagMSG { message = 0x100u, wParam = 13u };
		Module1.PushMenuBtn_PreTranslateMessage(button, &enter);
		Module1.Win32KeysDown.Remove(1);
		Module1.SendMessageW(hwnd, 0x201u, 1u, arrow);
		Assert.Equal(0, *(int*)((byte*)button + 176));

		// A press and release on the body post WM_COMMAND with the button's id and its handle as
		// lParam. That makes two posts in total, so the dismissing press posted nothing.
		Module1.SendMessageW(hwnd, 0x201u, 1u, body);
		Module1.SendMessageW(hwnd, 0x202u, 0u, body);   // WM_LBUTTONUP
		Assert.Equal((0x111u, 4106u, hwnd), Posted(parent).Last());
		Assert.Equal(2, Posted(parent).Count);
		Module1.Win32DestroyWindow(parent);
	}

	[Fact]
	public void TheMonitorMarksTheSiteNetworksOnItsListByNameAndMode()
	{
		var monitor = Alloc(260);
		var wlNets = (WlNetArray*)(monitor + 124);
		// The monitor lists one network, Home, with mode 1 at +4. Each site record starts with +52
		// set to 1.
		Module1.WlNetArraySetSize(wlNets, 1, -1);
		SetName((byte*)Module1.GetNetworkAt(wlNets, 0), "Home");
		*(int*)((byte*)Module1.GetNetworkAt(wlNets, 0) + 4) = 1;
		var sites = (SiteNetArray*)Alloc(20);
		Module1.SiteNetArraySetSize(sites, 3, -1);
		string[] names = { "Home", "Home", "Cafe" };
		int[] modes = { 1, 2, 1 };
		for (int i = 0; i < 3; i++)
		{
			SetName((byte*)Module1.SiteNetArrayGetAt(sites, i), names[i]);
			*(int*)((byte*)Module1.SiteNetArrayGetAt(sites, i) + 4) = modes[i];
			*(int*)((byte*)Module1.SiteNetArrayGetAt(sites, i) + 52) = 1;
		}
		// Trace: Home/1 matches by both name and mode and keeps 1, while Home/2 and Cafe/1 are
		// cleared to 0.
		Module1.SiteMonCtlrBaseMarkListedNets((SiteMonCtlrBase*)monitor, sites);
		Assert.Equal(new[] { 1, 0, 0 }, Enumerable.Range(0, 3).Select(i => *(int*)((byte*)Module1.SiteNetArrayGetAt(sites, i) + 52)));
	}

	/// <summary>
	/// Holds the id of the last command that reached OnMenuCommand through the test's message map.
	/// </summary>
	static uint menuShown;

	static void OnMenuCommand(CWnd* wnd, uint id) => menuShown = id;

	[Fact]
	public void TheContextMenuFitsTheNetworkAndKeepsACopyOfIt()
	{
		int hwnd = Module1.Win32CreateWindow(0, 0, "SiteMonCtxMenu", "", 0);
		var menu = Alloc(260);
		AFX_MSGMAP* map = Module1.AfxNewMessageMap(null, 1);
		// Routes WM_COMMAND ids 4180 to 4186 to OnMenuCommand with signature vw, so whichever item
		// the menu ends on is recorded.
		Module1.AfxMapEntry(map, 0, 0x111u, 0, 4180, 4186, AfxSig.vw, (void*)(delegate*<CWnd*, uint, void>)&OnMenuCommand);
		AfxVtbl* vtbl = Module1.AfxNewVtbl();
		vtbl->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<CWnd*, AFX_MSGMAP*>)&MapOf;
		ctxMenuMap = map;
		Module1.AfxSetVtbl(menu, vtbl);
		((CWnd*)menu)->m_hWnd = (HWND__*)hwnd;
		Module1.AfxWndSetObject(hwnd, (CWnd*)menu);
		var net = Alloc(104);
		SetName(net, "Home");

		// Trace: with +116 at 0 the id is 4186, and with +116 at 1 it is 4180. Once the network's
		// +52 is set it becomes 4182, and passing 0 as the last argument gives 4186 again.
		Module1.SiteMonCtxMenuBaseShowMenu((SiteMonCtxMenuBase*)menu, (SiteNet*)net, 1);
		Assert.Equal(4186u, menuShown);  // no preferred-network list to manage
		*(int*)(menu + 116) = 1;
		Module1.SiteMonCtxMenuBaseShowMenu((SiteMonCtxMenuBase*)menu, (SiteNet*)net, 1);
		Assert.Equal(4180u, menuShown);
		*(int*)(net + 52) = 1;            // the network is in the monitor's list (SiteMonCtlrBaseMarkListedNets)
		Module1.SiteMonCtxMenuBaseShowMenu((SiteMonCtxMenuBase*)menu, (SiteNet*)net, 1);
		Assert.Equal(4182u, menuShown);
		Module1.SiteMonCtxMenuBaseShowMenu((SiteMonCtxMenuBase*)menu, (SiteNet*)net, 0);
		Assert.Equal(4186u, menuShown);
		// The menu keeps its own copy of the network's name at +124.
		Assert.Equal("Home", new string(Module1.WlNetGetName((CWlNet*)(menu + 124))));
		Module1.Win32DestroyWindow(hwnd);
	}

	/// <summary>
	/// The map is held in a static because MapOf, the target of a &amp; function pointer, must be a
	/// static method and cannot capture locals.
	/// </summary>
	static AFX_MSGMAP* ctxMenuMap;

	static AFX_MSGMAP* MapOf(CWnd* wnd) => ctxMenuMap;
}
