using System;
using Xunit;

// The sheet with the Connection Management page (the sixth): runs the steps with that page's object and window.
internal static unsafe class ConnMgmtHost
{
	internal static void WithPage(Action<int, int> steps)
	{
		ControlPanelHost.WithSheet(sheetWindow =>
		{
			Assert.Equal(6, Module1.AfxSheetPageCount(ControlPanelHost.Sheet(sheetWindow)));
			int pageWindow = ControlPanelHost.ShowPage(sheetWindow, 5);
			steps((int)Module1.AfxSheetPage(ControlPanelHost.Sheet(sheetWindow), 5), pageWindow);
		}, connMgmt: true);
	}
}

// The Connection Management page (ConnMgmtPage): its rule list, the marks and colours of its rows, help.
public unsafe class ConnMgmtTests
{
	static byte* Alloc(int size) => (byte*)Module1.malloc((uint)size);

	static void Set(byte* obj, int offset, string text)
	{
		fixed (char* chars = text)
		{
			Module1.StringAssign((CString*)(obj + offset), chars);
		}
	}

	// A rule (ConnRuleInfo): +20 the network it matches, +24 name, +52 profile, +60 flags (2 = read-only).
	static byte* Rule(string name, string profile, string network, int flags)
	{
		byte* rule = Alloc(64);
		Set(rule, 20, network);
		Set(rule, 24, name);
		Set(rule, 52, profile);
		*(int*)(rule + 60) = flags;
		return rule;
	}

	// The connection-management data at page+444, its rule list (a CPtrList at +52) holding the rules.
	static void GiveRules(int page, params int[] rules)
	{
		byte* data = Alloc(80);
		// The list is constructed (block size 10) before any AddTail, and only then hung on
		// page+444.
		Module1.PtrListConstruct((CPtrList*)(data + 52), 10);
		foreach (int rule in rules)
		{
			Module1.PtrListAddTail((CPtrList*)(data + 52), (void*)rule);
		}
		*(int*)(page + 444) = (int)data;
	}

	static int RuleList(int page) => *(int*)(page + 240);

	static int Notify(int pageWindow, int list, int code, int size, Action<int> fill = null)
	{
		byte* nm = Alloc(size);
		*(int*)nm = list;
		*(int*)(nm + 4) = 4194;
		*(int*)(nm + 8) = code;
		fill?.Invoke((int)nm);
		// WM_NOTIFY (0x4E) whose wParam repeats the control id 4194 from idFrom at +4; the size
		// given must reach every offset the fill writes, e.g. 60 bytes to cover the colour at +48.
		return Module1.SendMessageW(pageWindow, 0x4Eu, 4194u, (int)nm);
	}

	[Fact]
	public void ThePageListsTheRulesAndMarksTheChosenOne()
	{
		ConnMgmtHost.WithPage((page, pageWindow) =>
		{
			int list = RuleList(page);
			Assert.NotEqual(0, list);
			GiveRules(page, (int)Rule("Home", "HomeProfile", "home", 0), (int)Rule("Office", "Corp", "corp", 2));
			Module1.ConnMgmtPageFillRuleList((ConnMgmtPage*)page);
			var rows = Module1.Win32Get(list).Items;
			Assert.Equal(new[] { "Home", "Office" }, rows.ConvertAll(r => r.Text));
			Assert.Equal("Corp", rows[1].SubItems[0]);

			// The user selects the second row: the selection timer (1, 125 ms) starts; when it fires the row is kept,
			// and the mark timer (2) turns its state image on. It is read-only, so it cannot be edited.
			var lvItem = Alloc(52);
			*(uint*)(lvItem + 12) = 3u;
			*(uint*)(lvItem + 16) = 3u;
			// LVM_SETITEMSTATE on item 1, with state and mask 3 (selected and focused); page+456
			// records that the selection timer runs.
			Module1.SendMessageW(list, 0x102Bu, 1u, (int)lvItem);
			Assert.Equal(1, *(int*)(page + 456));
			// WM_TIMER with id 1 clears that flag.
			Module1.SendMessageW(pageWindow, 0x113u, 1u, 0);
			Assert.Equal(0, *(int*)(page + 456));
			Assert.Equal(1, *(int*)(page + 452));
			Module1.SendMessageW(pageWindow, 0x113u, 2u, 0);
			// The state image index sits in bits 12 to 15: 0x2000 is image 2, the mark on, and
			// 0x1000 is image 1.
			Assert.Equal(0x2000u, rows[1].State & 0xF000u);
			Assert.Equal(0, Module1.ConnMgmtPageIsSelectedRuleEditable((ConnMgmtPage*)page));
		});
	}

	[Fact]
	public void ReadOnlyRulesAreDrawnInAPaleColourThatIsRestoredAfter()
	{
		ConnMgmtHost.WithPage((page, pageWindow) =>
		{
			int list = RuleList(page);
			GiveRules(page, (int)Rule("Home", "HomeProfile", "home", 0), (int)Rule("Office", "Corp", "corp", 2));
			Module1.ConnMgmtPageFillRuleList((ConnMgmtPage*)page);
			// NM_CUSTOMDRAW at prepaint (stage 1) must answer 32 (CDRF_NOTIFYITEMDRAW), or no
			// per-row stages follow.
			Assert.Equal(32, Notify(pageWindow, list, -12, 60, nm => *(int*)(nm + 12) = 1));
			int Draw(int item, int stage, int colour, out int drawn)
			{
				byte* nm = null;
				int r = Notify(pageWindow, list, -12, 60, p =>
				{
					nm = (byte*)p;
					*(int*)(p + 12) = stage;
					*(int*)(p + 36) = item;
					*(int*)(p + 48) = colour;
				});
				drawn = *(int*)(nm + 48);
				return r;
			}
			Assert.Equal(0, Draw(0, 0x30001, 0x000000, out int normal));
			Assert.Equal(0x000000, normal);
			// Subitem prepaint (0x30001) of the read-only row answers 0x10 (CDRF_NOTIFYPOSTPAINT)
			// and swaps the text colour at +48.
			Assert.Equal(0x10, Draw(1, 0x30001, 0x0000FF, out int pale));
			Assert.Equal(0xBFBF00, pale);
			// At postpaint (0x30002) the colour saved at prepaint, 0x0000FF, is written back
			// whatever colour came in.
			Draw(1, 0x30002, 0x123456, out int restored);
			Assert.Equal(0x0000FF, restored);
		});
	}

	// ConnMgmtPageCheckRuleMatch: a row that matches neither the network (+20) nor the id (+448) of the match info is marked off (1);
	// a row that matches both is left as it is (0).
	[Fact]
	public void RowsThatNoLongerMatchAreMarkedOff()
	{
		ConnMgmtHost.WithPage((page, pageWindow) =>
		{
			GiveRules(page, (int)Rule("Home", "HomeProfile", "home", 0), (int)Rule("Office", "Corp", "corp", 0));
			Module1.ConnMgmtPageFillRuleList((ConnMgmtPage*)page);
			var rows = Module1.Win32Get(RuleList(page)).Items;
			*(int*)(page + 448) = 7;
			byte* match = Alloc(12);
			Set(match, 0, "corp");
			*(int*)(match + 8) = 7;
			var rmic = (tagCommonRuleMatchInfoCache*)match;
			Module1.ConnMgmtPageSetRuleState((ConnMgmtPage*)page, 0, tagUSER_STATE.USER_STATE_ON);
			Module1.ConnMgmtPageSetRuleState((ConnMgmtPage*)page, 1, tagUSER_STATE.USER_STATE_ON);
			// Row 0's network "home" differs from "corp", so it is marked off with image 1.
			Assert.Equal(1, Module1.ConnMgmtPageCheckRuleMatch((ConnMgmtPage*)page, 0, rmic));
			Assert.Equal(0x1000u, rows[0].State & 0xF000u);
			Assert.Equal(0, Module1.ConnMgmtPageCheckRuleMatch((ConnMgmtPage*)page, 1, rmic));
			Assert.Equal(0x2000u, rows[1].State & 0xF000u);
			*(int*)(page + 448) = 8;
			// With the id changed to 8, a matching network alone no longer keeps row 1.
			Assert.Equal(1, Module1.ConnMgmtPageCheckRuleMatch((ConnMgmtPage*)page, 1, rmic));
			// An index past the two rows also gives 1.
			Assert.Equal(1, Module1.ConnMgmtPageCheckRuleMatch((ConnMgmtPage*)page, 5, rmic));
		});
	}

	// WM_DESTROY (ConnMgmtPageOnDestroy): the page's own OnDestroy stops the selection timer it started.
	[Fact]
	public void DestroyingThePageStopsItsSelectionTimer()
	{
		ConnMgmtHost.WithPage((page, pageWindow) =>
		{
			GiveRules(page, (int)Rule("Home", "HomeProfile", "home", 0));
			Module1.ConnMgmtPageFillRuleList((ConnMgmtPage*)page);
			var lvItem = Alloc(52);
			*(uint*)(lvItem + 12) = 2u;
			*(uint*)(lvItem + 16) = 2u;
			Module1.SendMessageW(RuleList(page), 0x102Bu, 0u, (int)lvItem);
			Assert.Equal(1, *(int*)(page + 456));
			Module1.DestroyWindow(pageWindow);
			Assert.Equal(0, *(int*)(page + 456));
		});
	}

	[Fact]
	public void HelpShowsTopic1016()
	{
		ConnMgmtHost.WithPage((page, pageWindow) =>
		{
			Module1.Win32HelpData = 0;
			// WM_COMMAND with ID_HELP (0xE146).
			Module1.SendMessageW(pageWindow, 0x111u, 0xE146u, 0);
			Assert.Equal(1016u, Module1.Win32HelpData);
		});
	}
}
