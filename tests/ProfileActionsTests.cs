/*
 * Builds action dialogs, the create wizard's action page, the action list box, action records and
 * a VPN state event on raw memory. Parents and action records come from ProfilesTests.Parent and
 * ProfilesTests.Action; controls are driven by sending messages to their windows, and results are
 * read back as CStrings with Str and as std::string with StdText. Several steps check that a
 * control keeps its own copy of a record, so changing or emptying the original afterwards does not
 * change what it shows.
 */
using Xunit;

// The action dialogs, the action list box, the action records and the VPN state events.
public unsafe class ProfileActionsTests
{
	static byte* Alloc(int size) => (byte*)Module1.malloc((uint)size);

	/// <summary>
	/// Reads the text of the CString in the 4-byte slot.
	/// </summary>
	static string Str(byte* slot) => new string(Module1.SimpleStringGetString((ATL.CSimpleString*)slot));

	// std::string (32-bit): text inline at +0 up to 15 chars, else a pointer there; size +16, capacity +20.
	static string StdText(byte* s) => new string((sbyte*)(*(uint*)(s + 20) >= 16u ? (byte*)*(int*)s : s), 0, *(int*)(s + 16));

	static int Item(int dlg, int id) => (int)Module1.GetDlgItem(dlg, id);

	// An action node (tagACT_NODE_DATA: +4 ActDBInfo, its name at +12).
	static tagACT_NODE_DATA* Node(string name)
	{
		// ActDBInfo is built in place at +4, and its name sits 8 bytes further, so the node's name
		// is at +12.
		var node = (byte*)Alloc(32);
		var info = ProfilesTests.Action(name, 3, 1);
		Module1.ActDBInfoConstruct((ActDBInfo*)(node + 4), info);
		return (tagACT_NODE_DATA*)node;
	}

	/// <summary>
	/// Ignores its argument and gives ProfilesDlg's runtime class, so a parent with this vtable
	/// reports itself as a ProfilesDlg.
	/// </summary>
	static CRuntimeClass* ProfilesDlgClass(CObject* dlg) => Module1.ProfilesDlgGetThisClass();

	[Fact]
	public void ScriptCheckBoxesEnableTheirPathControlsAndUncheckingClearsThePath()
	{
		var parent = ProfilesTests.Parent();
		var dlg = Module1.ScriptActDlgConstruct((ScriptActDlg*)Alloc(344), (CWnd*)parent, Node("Logon script"));
		// Creating the dialog from template 4296 returns 1.
		Assert.Equal(1, Module1.ActContDlgCreate((ActContDlg*)dlg, 4296u));
		int wnd = ProfilesTests.Hwnd(dlg);
		fixed (char* path = "C:\\logon.cmd")
		{
			Module1.StringAssign((CString*)((byte*)dlg + 212), path);
		}

		Module1.SendMessageW(Item(wnd, 4262), 0xF1u, 1u, 0); // BM_SETCHECK
		// BM_SETCHECK then WM_COMMAND (273) with id 4262 and the box's handle: ticking enables
		// 4261 and 4265 and keeps the path at +212.
		Module1.SendMessageW(wnd, 273u, 4262u, Item(wnd, 4262));
		Assert.True(Module1.Win32Get(Item(wnd, 4261)).Enabled);
		Assert.True(Module1.Win32Get(Item(wnd, 4265)).Enabled);
		Assert.Equal("C:\\logon.cmd", Str((byte*)dlg + 212));

		Module1.SendMessageW(Item(wnd, 4262), 0xF1u, 0u, 0);
		// Unticking disables both controls and empties the path.
		Module1.SendMessageW(wnd, 273u, 4262u, Item(wnd, 4262));
		Assert.False(Module1.Win32Get(Item(wnd, 4261)).Enabled);
		Assert.False(Module1.Win32Get(Item(wnd, 4265)).Enabled);
		Assert.Equal("", Str((byte*)dlg + 212));
		Assert.Equal(0, *(int*)((byte*)dlg + 224)); // the other script's box is untouched
	}

	// In the ProfilesDlg, a change in an action dialog enables Apply (4293), but only once the dialog is initialised.
	[Fact]
	public void ChangeInAnActionDialogEnablesApplyOfTheProfilesDialogAfterInit()
	{
		var parent = ProfilesTests.Parent();
		var vtbl = Module1.AfxNewVtbl();
		vtbl->GetRuntimeClass = &ProfilesDlgClass;
		Module1.AfxSetVtbl(parent, vtbl);
		int apply = Item(ProfilesTests.Hwnd(parent), 4293);
		Module1.EnableWindow(apply, 0);
		var node = Node("Drive H:");
		var dlg = Module1.MapDriveActDlgConstruct((MapDriveActDlg*)Alloc(448), (CWnd*)parent, node);

		// Before ActContDlgCreate, wub leaves Apply disabled; the same call after it enables
		// Apply.
		Module1.wub(dlg);
		Assert.False(Module1.Win32Get(apply).Enabled);

		Module1.ActContDlgCreate((ActContDlg*)dlg, 4296u);
		// The name edit (4257) shows the node's name.
		Assert.Equal("Drive H:", Module1.Win32Get(Item(ProfilesTests.Hwnd(dlg), 4257)).Text);
		Assert.Equal(0, Module1.MapDriveActDlgIsNameChanged(dlg));
		Module1.wub(dlg);
		Assert.True(Module1.Win32Get(apply).Enabled);

		fixed (char* name = "Drive K:")
		{
			Module1.StringAssign((CString*)((byte*)node + 12), name);
		}
		// The node's name at +12 now differs from "Drive H:", which the dialog still shows.
		Assert.Equal(1, Module1.MapDriveActDlgIsNameChanged(dlg)); // renamed since the dialog was made
	}

	// An action page of the create wizard (its constructors are in no file): "use an existing action" (4457)
	// needs one chosen in the combo (4466); else the page's own new action is taken.
	[Fact]
	public void ActionPageNeedsAnExistingActionChosenWhenThatOptionIsChecked()
	{
		var page = (ActionPage*)Alloc(400);
		// The page's own new action is the ActDBInfo at +228; its ActionCombo at +308 subclasses
		// combo 4466.
		Module1.AfxConstructDialog((CDialog*)page, 0, null);
		Module1.DialogCreate((CDialog*)page, 0u, null);
		Module1.ActDBInfoConstruct((ActDBInfo*)((byte*)page + 228));
		int wnd = ProfilesTests.Hwnd(page);
		var combo = (ActionCombo*)((byte*)page + 308);
		Module1.WndSubclassWindow((CWnd*)combo, (HWND__*)Module1.Win32CreateWindow(wnd, 4466, "ComboBox", "", 0x50000000u));
		int checkedBox;
		// With 4457 unticked the selection is valid, the box reads 0, and the page's own action at
		// +228 is chosen.
		Assert.Equal(1, Module1.ValidateSelection(page, &checkedBox));
		Assert.Equal(0, checkedBox);
		Assert.True(Module1.GetSelectedActInfo(page) == (ActDBInfo*)((byte*)page + 228));

		Module1.SendMessageW(Item(wnd, 4457), 0xF1u, 1u, 0);
		// With 4457 ticked and nothing chosen, validation fails.
		Assert.Equal(0, Module1.ValidateSelection(page, &checkedBox));
		Assert.Equal(1, checkedBox);

		var vpn = ProfilesTests.Action("Work VPN", 1, 1);
		Module1.ActionComboAddItem(combo, vpn);
		Module1.StringEmpty((ATL.CSimpleString*)((byte*)vpn + 8)); // the combo keeps its own copy
		// One row: selecting index 1 gives -1, index 0 gives 0.
		Assert.Equal(-1, Module1.ActionComboSelect(combo, 1));
		Assert.Equal(0, Module1.ActionComboSelect(combo, 0));
		Assert.Equal(1, Module1.ValidateSelection(page, &checkedBox));
		Assert.Equal("Work VPN", Str((byte*)Module1.GetSelectedActInfo(page) + 8));
		// ActionItemValue gives 1 for this record.
		Assert.Equal(1, Module1.ActionItemValue(Module1.GetSelectedActInfo(page)));

		Module1.ActionComboOnDestroy(combo); // releases the copies
		// OnDestroy sets each row's data to 0 once its copy is released.
		Assert.Equal(0, Module1.Win32Get(Item(wnd, 4466)).Items[0].Data);
	}

	[Fact]
	public void ActionListBoxKeepsCopiesAndResetReleasesThem()
	{
		var parent = ProfilesTests.Parent();
		// 136 bytes covers the int at +132 read after Reset.
		var list = (ProfileActionListBox*)Alloc(136);
		int wnd = Module1.Win32CreateWindow(ProfilesTests.Hwnd(parent), 4463, "ListBox", "", 0x50000000u);
		Module1.WndSubclassWindow((CWnd*)list, (HWND__*)wnd);
		Module1.ProfileActionListBoxAddAction(list, ProfilesTests.Action("Map drive", 5, 1));
		Module1.ProfileActionListBoxAddAction(list, ProfilesTests.Action("Printer", 4, 1));
		var items = Module1.Win32Get(wnd).Items;
		Assert.Equal(new[] { "Map drive", "Printer" }, items.ConvertAll(i => i.Text));
		// The row's data is the list's copy; its type is 4, the second argument given to
		// ProfilesTests.Action for "Printer".
		Assert.Equal(4, Module1.ActionListBoxGetItemType((void*)items[1].Data));
		// Two rows: index 2 gives -1, index 1 gives 1.
		Assert.Equal(-1, Module1.ProfileActionListBoxSetCurSel(list, 2));
		Assert.Equal(1, Module1.ProfileActionListBoxSetCurSel(list, 1));

		Module1.ProfileActionListBoxReset(list, 1);
		Assert.Empty(Module1.Win32Get(wnd).Items);
		// Reset(list, 1) empties the list and leaves 1 at +132.
		Assert.Equal(1, *(int*)((byte*)list + 132));
	}

	[Fact]
	public void ActionRecordTakesTheProfilesNameAndSettings()
	{
		// ContDBInfo: name at +8, 0x0201 at +12, 7 at +72, 3 at +76.
		var info = Module1.ContDBInfoConstruct((ContDBInfo*)Alloc(80));
		fixed (char* name = "Office")
		{
			Module1.StringAssign((CString*)((byte*)info + 8), name);
		}
		*(int*)((byte*)info + 12) = 0x0201;
		*(int*)((byte*)info + 72) = 7;
		*(int*)((byte*)info + 76) = 3;
		// No info gives no record.
		Assert.True(Module1.ActionRecordCreateFromInfo(null, 1) == null);
		var record = (byte*)Module1.ActionRecordCreateFromInfo(info, 1);
		Assert.Equal("Office", Str(record + 12));
		// From 0x0201 the record keeps the low byte 1 and sets the high byte to 3, giving 0x0301;
		// bytes +72 and +73 take the low and high bytes, 1 and 2, and +40 takes the 7 from +72.
		Assert.Equal(0x0301, *(short*)(record + 20));
		Assert.Equal(new byte[] { 1, 2 }, new[] { record[72], record[73] });
		Assert.Equal(7, record[40]);
	}

	[Fact]
	public void VpnStateEventKeepsThePeerAddressAndReasonAsText()
	{
		// 128 bytes with std::strings built at +36 (peer) and +92 (reason).
		var ev = (SvcStateEvent*)Alloc(128);
		Module1.StdStringConstruct((std.StdString*)((byte*)ev + 36));
		Module1.StdStringConstruct((std.StdString*)((byte*)ev + 92));
		var peer = Alloc(16);
		peer[12] = 10; peer[13] = 1; peer[14] = 2; peer[15] = 3;
		Module1.SvcStateEventSetPeer(ev, (vpn_ip_addr_t*)peer);
		Assert.Equal("10.1.2.3", StdText((byte*)ev + 36));
		var reason = (sbyte*)Alloc(32);
		var text = System.Text.Encoding.ASCII.GetBytes("peer closed the tunnel");
		for (int i = 0; i < text.Length; i++)
		{
			reason[i] = (sbyte)text[i];
		}
		// The reason is 22 chars, over 15, so its std::string holds a pointer and StdText follows
		// it because the capacity is at least 16.
		Module1.SvcStateEventSetReason(ev, reason);
		Assert.Equal("peer closed the tunnel", StdText((byte*)ev + 92));
		// A remote value of 5 makes IsRemote return 1.
		Module1.SvcStateEventSetRemote(ev, 5);
		Assert.Equal(1, Module1.SvcStateEventIsRemote(ev));
	}
}
