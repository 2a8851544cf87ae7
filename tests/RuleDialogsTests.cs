using System.Collections.Generic;
using System.Linq;
using Xunit;

// The dialog that adds or edits a connection rule (NewRuleDlg) and the string-list editors.
// No file constructs these dialogs (their constructors are missing): each test makes the object as its constructor
// would (the CDialog base, the class's DoDataExchange and message map in its vtable) over a dialog window.
public unsafe class RuleDialogsTests
{
	static byte* Alloc(int size) => (byte*)Module1.malloc((uint)size);

	static void Set(byte* obj, int offset, string text)
	{
		fixed (char* chars = text)
		{
			Module1.StringAssign((CString*)(obj + offset), chars);
		}
	}

	static string Text(byte* obj, int offset) => new string(Module1.SimpleStringGetString((ATL.CSimpleString*)(obj + offset)));

	/// <summary>
	/// Builds the dialog object as its constructor would, then subclasses a visible dialog-class
	/// window so the window's messages reach the object.
	/// </summary>
	static byte* Dialog(int size, delegate*<CWnd*, CDataExchange*, void> ddx, delegate*<CWnd*, AFX_MSGMAP*> map, out int window)
	{
		byte* dlg = Alloc(size);
		AfxVtbl* v = Module1.AfxNewVtbl();
		*v = *Module1.AfxVtblOf(null);
		v->DoDataExchange = ddx;
		// With no map given, the base message map stays.
		if (map != null)
		{
			v->GetMessageMap = map;
		}
		Module1.AfxSetVtbl(dlg, v);
		Module1.AfxConstructDialog((CDialog*)dlg, 0u, null);
		window = Module1.Win32CreateWindow(0, 0, "#32770", "", 0x10000000u);
		Module1.WndSubclassWindow((CWnd*)dlg, (HWND__*)window);
		return dlg;
	}

	static Win32Window Item(int window, int id) => Module1.Win32Get((int)Module1.GetDlgItem(window, id));

	// NewRuleDlg: each condition's check box (NewRuleDlgOnCheck4218..NewRuleDlgOnCheck4214 through the map NewRuleDlgGetThisMessageMap) enables the fields of its condition.
	[Fact]
	public void RuleConditionChecksEnableTheirFields()
	{
		byte* dlg = Dialog(332, (delegate*<CWnd*, CDataExchange*, void>)(delegate*<NewRuleDlg*, CDataExchange*, void>)&Module1.NewRuleDlgDoDataExchange,
			(delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<NewRuleDlg*, AFX_MSGMAP*>)&Module1.NewRuleDlgGetMessageMap, out int window);
		// Each check box id mapped to the controls it enables.
		var fields = new Dictionary<int, int[]>
		{
			[4218] = new[] { 4220, 4211 },
			[4215] = new[] { 4221, 4213 },
			[4216] = new[] { 4217 },
			[4214] = new[] { 4219, 4210 },
		};
		foreach (var check in fields)
		{
			foreach (bool on in new[] { true, false })
			{
				Item(window, check.Key).Checked = on;
				// WM_COMMAND with the box's id in wParam (notification 0 in the high word) and its
				// handle in lParam, as a click sends it.
				Module1.SendMessageW(window, 0x111u, (uint)check.Key, (int)Module1.GetDlgItem(window, check.Key));
				// Checking enables the fields and unchecking disables them again, each time.
				Assert.All(check.Value, id => Assert.Equal(on, Item(window, id).Enabled));
			}
		}
	}

	// NewRuleDlgSaveToRule: the name and the profile always, each condition's text only when its check is on (else emptied).
	[Fact]
	public void TheRuleTakesOnlyTheCheckedConditions()
	{
		byte* dlg = Alloc(332);
		byte* rule = Alloc(64);
		// The dialog's check at +156 and text at +172 become the rule's second condition (+8,
		// +32). The check at +168 and text at +184 become its fourth (+16, +40). The texts at +176
		// and +180 have no check on and are dropped.
		Set(dlg, 152, "Office");
		Set(dlg, 312, "Corp");
		*(int*)(dlg + 156) = 1;
		Set(dlg, 172, "ssid");
		Set(dlg, 176, "10.0.0.1");
		Set(dlg, 180, "script");
		*(int*)(dlg + 168) = 1;
		Set(dlg, 184, "dns");
		// A stale text in an unchecked condition must come out empty.
		Set(rule, 28, "old");
		Module1.NewRuleDlgSaveToRule((NewRuleDlg*)dlg, (ConnRuleInfo*)rule);
		Assert.Equal("Office", Text(rule, 24));
		Assert.Equal("Corp", Text(rule, 52));
		Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { *(int*)(rule + 4), *(int*)(rule + 8), *(int*)(rule + 12), *(int*)(rule + 16) });
		Assert.Equal(new[] { "", "ssid", "", "dns" }, new[] { Text(rule, 28), Text(rule, 32), Text(rule, 36), Text(rule, 40) });
	}

	// CIpAddrEditDlg: OK takes an empty text or a dotted IPv4 address; anything else keeps the dialog open (IpAddrEditDlgValidateAddress).
	[Fact]
	public void TheAddressEditorTakesOnlyIPv4Addresses()
	{
		// Empty means no address. An octet over 255, three or five parts, and names are all
		// refused.
		var texts = new Dictionary<string, bool>
		{
			["192.168.1.20"] = true,
			[""] = true,
			["192.168.1.256"] = false,
			["192.168.1"] = false,
			["1.2.3.4.5"] = false,
			["host.example"] = false,
		};
		foreach (var entry in texts)
		{
			// A fresh dialog for each text, so an ended modal state never carries over.
			byte* dlg = Dialog(160, (delegate*<CWnd*, CDataExchange*, void>)(delegate*<CIpAddrEditDlg*, CDataExchange*, void>)&Module1.IpAddrEditDlgDoDataExchange,
				null, out int window);
			Item(window, 4233).Text = entry.Key;
			Module1.IpAddrEditDlgOnOK((CIpAddrEditDlg*)dlg);
			// ModalEnded true means OK closed the dialog.
			Assert.Equal(entry.Value, Module1.Win32Get(window).ModalEnded);
		}
	}

	// CGenericListDlg: removing the chosen string (GenericListDlgRemoveSelected) takes it from the list and the control, and chooses the next;
	// the buttons (GenericListDlgUpdateButtons) follow the choice: edit/remove need one, up not on the first, down not on the last.
	[Fact]
	public void TheListEditorRemovesTheChosenStringAndKeepsItsButtonsRight()
	{
		byte* dlg = Dialog(312, (delegate*<CWnd*, CDataExchange*, void>)(delegate*<CGenericListDlg*, CDataExchange*, void>)&Module1.GenericListDlgDoDataExchange,
			null, out int window);
		// UpdateData(FALSE) runs DoDataExchange, which attaches the controls; the list's handle is
		// then at +220.
		Module1.WndUpdateData((CWnd*)dlg, 0);
		int list = *(int*)(dlg + 220);
		Module1.ListInit(dlg + 156, 10);
		byte* lvItem = Alloc(52);
		foreach (string text in new[] { "a", "b", "c" })
		{
			char* chars = (char*)Alloc(4);
			chars[0] = text[0];
			// Each string goes both to the string list at +156 and to the control, in the same
			// order.
			Module1.StringListAddTailString((CStringList*)(dlg + 156), chars);
			*(int*)lvItem = 1;
			*(int*)(lvItem + 4) = 99;
			*(int*)(lvItem + 20) = (int)chars;
			// LVM_INSERTITEMW with mask LVIF_TEXT. Item 99 is past the end, so each row is
			// appended.
			Module1.SendMessageW(list, 0x104Du, 0u, (int)lvItem);
		}
		bool[] Buttons() => new[] { 4227, 4228, 4229, 4230, 4231 }.Select(id => Item(window, id).Enabled).ToArray();
		Module1.GenericListDlgUpdateButtons((CGenericListDlg*)dlg);
		// With nothing chosen, only 4227 is on.
		Assert.Equal(new[] { true, false, false, false, false }, Buttons());

		*(uint*)(lvItem + 12) = 2u;
		*(uint*)(lvItem + 16) = 2u;
		Module1.SendMessageW(list, 0x102Bu, 1u, (int)lvItem);
		Module1.GenericListDlgRemoveSelected((CGenericListDlg*)dlg);
		var rows = Module1.Win32Get(list).Items;
		Assert.Equal(new[] { "a", "c" }, rows.ConvertAll(r => r.Text));
		// Each node holds the next node at +0 and its string at +8.
		int node = ((CStringList*)(dlg + 156))->m_pNodeHead;
		Assert.Equal("a", Text((byte*)node, 8));
		Assert.Equal("c", Text((byte*)*(int*)node, 8));
		// The row that moved up into index 1, "c", is now the chosen one.
		Assert.Equal(2u, rows[1].State & 2u);
		Module1.GenericListDlgUpdateButtons((CGenericListDlg*)dlg);
		// "c" is the last row, so only 4231 (down) stays off.
		Assert.Equal(new[] { true, true, true, true, false }, Buttons());
	}

	// NewRuleDlgAddProfile: the profile list 4208 holds each profile by its name, with a copy of its data (the caller's may go);
	// NewRuleDlgUpdateProfileButton: the button 4222 works only while a profile is chosen.
	[Fact]
	public void TheProfileListHoldsACopyOfEachProfile()
	{
		byte* dlg = Dialog(332, (delegate*<CWnd*, CDataExchange*, void>)(delegate*<NewRuleDlg*, CDataExchange*, void>)&Module1.NewRuleDlgDoDataExchange,
			null, out int window);
		Module1.WndUpdateData((CWnd*)dlg, 0);
		byte* profile = Alloc(80);
		Module1.ContDBInfoConstruct((ContDBInfo*)profile);
		Set(profile, 8, "Corp");
		*(int*)(profile + 56) = 1;
		Module1.NewRuleDlgAddProfile((NewRuleDlg*)dlg, (ContDBInfo*)profile);
		// Changing the caller's profile after adding it must not reach the list.
		Set(profile, 8, "changed");
		var combo = Module1.Win32Get(*(int*)(dlg + 220));
		Assert.Equal("Corp", combo.Items[0].Text);
		Assert.NotEqual((int)profile, combo.Items[0].Data);
		Assert.Equal("Corp", Text((byte*)combo.Items[0].Data, 8));
		Assert.Equal(1, *(int*)(combo.Items[0].Data + 56));
		Module1.NewRuleDlgUpdateProfileButton((NewRuleDlg*)dlg);
		// No profile is chosen yet.
		Assert.False(Item(window, 4222).Enabled);
		// CB_SETCURSEL chooses the first profile.
		Module1.SendMessageW(combo.Handle, 0x14Eu, 0u, 0);
		Module1.NewRuleDlgUpdateProfileButton((NewRuleDlg*)dlg);
		Assert.True(Item(window, 4222).Enabled);
	}

	// CSimpleEditDlg / CSSIDEditDlg (SSIDEditDlgOnInitDialog): the dialog opens with its caption (+156) and its text (+152) in the edit 4233.
	[Fact]
	public void TheSimpleEditorOpensWithItsCaptionAndText()
	{
		byte* dlg = Dialog(160, (delegate*<CWnd*, CDataExchange*, void>)(delegate*<CSimpleEditDlg*, CDataExchange*, void>)&Module1.SimpleEditDlgDoDataExchange,
			null, out int window);
		Set(dlg, 152, "MyNet");
		Set(dlg, 156, "Network name");
		// OnInitDialog returns TRUE.
		Assert.Equal(1, Module1.SSIDEditDlgOnInitDialog((CSSIDEditDlg*)dlg));
		Assert.Equal("Network name", Module1.Win32Get(window).Text);
		Assert.Equal("MyNet", Item(window, 4233).Text);
	}
}
