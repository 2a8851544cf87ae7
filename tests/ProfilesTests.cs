/*
 * Each test builds the objects it needs as raw blocks from Module1.malloc, writes fields at fixed
 * offsets and then calls the code under test directly. The trees are subclassed onto child windows
 * of a modeless parent dialog that carries placeholder control 4296. A selection is set by
 * message, and the tree's OnSelChanged handler is then called by hand. The wizard tests run their
 * steps inside ShowWizard's modal loop through RunWizard's idle hook. Results are read back from
 * Win32Get's window state and from raw offsets.
 */
using System;
using Xunit;

// The profiles and actions manager (its trees and the container dialog) and the profile wizards' navigation.
public unsafe class ProfilesTests
{
	static byte* Alloc(int size) => (byte*)Module1.malloc((uint)size);

	static void SetStr(byte* slot, string text)
	{
		fixed (char* chars = text)
		{
			Module1.StringAssign((CString*)slot, chars);
		}
	}

	static string Str(byte* slot) => new string(Module1.SimpleStringGetString((ATL.CSimpleString*)slot));

	// An action of the profiles database (ActDBInfo): name +8, kind +16, +24 nonzero for a non-intrinsic action.
	internal static ActDBInfo* Action(string name, int kind, int nonIntrinsic)
	{
		var info = Module1.ActDBInfoConstruct((ActDBInfo*)Alloc(28));
		SetStr((byte*)info + 8, name);
		*(int*)((byte*)info + 16) = kind;
		*(int*)((byte*)info + 24) = nonIntrinsic;
		return info;
	}

	// A modeless dialog standing for the ProfilesDlg (whose constructor is in no file), with the placeholder 4296.
	internal static CDialog* Parent()
	{
		// The placeholder static 4296 sits at 10,20 and is 200 by 100; the first test checks that
		// the shown action dialog takes exactly this rectangle and has the same parent.
		var dlg = Module1.AfxConstructDialog((CDialog*)Alloc(200), 0, null);
		Module1.DialogCreate(dlg, 0u, null);
		int holder = Module1.Win32CreateWindow((int)((CWnd*)dlg)->m_hWnd, 4296, "Static", "", 0x50000000u);
		Module1.MoveWindow(holder, 10, 20, 200, 100, 0);
		return dlg;
	}

	internal static int Hwnd(void* wnd) => (int)((CWnd*)wnd)->m_hWnd;

	// A tree of the ProfilesDlg (control 4294), subclassed as the dialog's DDX_Control would.
	static byte* Tree(int dlg, out int treeWnd)
	{
		var tree = Alloc(180);
		treeWnd = Module1.Win32CreateWindow(dlg, 4294, "SysTreeView32", "", 0x50000000u);
		Module1.WndSubclassWindow((CWnd*)tree, (HWND__*)treeWnd);
		return tree;
	}

	static bool Enabled(int dlg, int id) => Module1.Win32Get((int)Module1.GetDlgItem(dlg, id)).Enabled;

	[Fact]
	public void SelectingAnActionShowsItsDialogAndSetsTheManagerButtons()
	{
		var parent = Parent();
		int dlg = Hwnd(parent);
		var tree = (ActTreeCtrl*)Tree(dlg, out int treeWnd);
		Module1.ActTreeInitBase(tree);
		// Kind 2 with nonIntrinsic 0 makes the intrinsic action; the printer is kind 4 and
		// non-intrinsic, and its tree image, checked below, is 4, the same as its kind.
		int intrinsic = (int)Module1.ActTreeAddItem(tree, Action("Launch browser", 2, 0));
		int printer = (int)Module1.ActTreeAddItem(tree, Action("Office printer", 4, 1));
		var items = Module1.Win32Get(treeWnd).Items;
		Assert.Equal(new[] { "Launch browser", "Office printer" }, items.ConvertAll(i => i.Text));
		Assert.Equal(4, items[1].Image);

		// An intrinsic action: its dialog over the placeholder; only 4195 stays enabled.
		Module1.SendMessageW(treeWnd, 0x110Bu, 9u, intrinsic);
		// The selection is set by message first and the handler is called afterwards, so the
		// handler reads the tree's current selection.
		Module1.ActTreeOnSelChanged(tree);
		// The tree keeps the dialog it shows at +128; zero would mean nothing was shown.
		int shown = *(int*)((byte*)tree + 128);
		Assert.NotEqual(0, shown);
		var shownWnd = Module1.Win32Get(Hwnd((void*)shown));
		Assert.Equal(dlg, shownWnd.Parent);
		Assert.Equal(new[] { 10, 20, 200, 100 }, new[] { shownWnd.X, shownWnd.Y, shownWnd.Width, shownWnd.Height });
		// The shown dialog's +172 points at an object whose CString at +12 holds the selected
		// action's name.
		Assert.Equal("Launch browser", Str((byte*)*(int*)(shown + 172) + 12));
		Assert.True(Enabled(dlg, 4195));
		Assert.All(new[] { 4197, 4295, 4292, 4293 }, id => Assert.False(Enabled(dlg, id)));

		// Another action: the intrinsic dialog goes; 4197, 4295 and 4292 are enabled, 4195 and 4293 not.
		Module1.SendMessageW(treeWnd, 0x110Bu, 9u, printer);
		Module1.ActTreeOnSelChanged(tree);
		// Win32Get returns null because the window no longer exists, so changing the selection
		// destroys the previous action dialog.
		Assert.Null(Module1.Win32Get(shownWnd.Handle));
		Assert.All(new[] { 4197, 4295, 4292 }, id => Assert.True(Enabled(dlg, id)));
		Assert.False(Enabled(dlg, 4195));
		Assert.False(Enabled(dlg, 4293));

		// Update empties the tree; the base's refill (the derived tree's) is not in the files.
		Module1.ActTreeUpdateBase(tree);
		Assert.Empty(Module1.Win32Get(treeWnd).Items);
	}

	[Fact]
	public void ContainerTreeKeepsACopyOfTheProfileAndEditsOnlyTopLevelProfiles()
	{
		var parent = Parent();
		int dlg = Hwnd(parent);
		var tree = (ContTreeCtrl*)Tree(dlg, out int treeWnd);
		Module1.ContTreeInitBase(tree);
		// The 80-byte ContDBInfo gets an id at +4, a name at +8 and 1 at +56, the value the tree
		// shows as image 1.
		var info = Module1.ContDBInfoConstruct((ContDBInfo*)Alloc(80));
		SetStr((byte*)info + 4, "{P1}");
		SetStr((byte*)info + 8, "Home");
		*(int*)((byte*)info + 56) = 1;
		fixed (char* ssid = "homenet")
		{
			var entry = (CString*)Alloc(4);
			Module1.StringAssign(entry, ssid);
			Module1.StringListAddTailCString((CStringList*)((byte*)info + 16), entry);
			Module1.StringListAddTailCString((CStringList*)((byte*)info + 16), entry);
		}
		// -65536 is TVI_ROOT, so Home is top level; the second insert puts the same info under
		// Home as its child.
		int home = (int)Module1.ContTreeInsertItem(tree, info, (_TREEITEM*)(nint)(-65536));
		int child = (int)Module1.ContTreeInsertItem(tree, info, (_TREEITEM*)home);
		var items = Module1.Win32Get(treeWnd).Items;
		Assert.Equal(1, items[0].Image); // read-only profile
		// Item data points at a block whose ContDBInfo starts at +4, the same shape as the node
		// the container dialog test builds. Its name, its list count of 2 at +16+12 and its first
		// node's string (head at +16+4, text at node +8) show that the profile was copied in full.
		var copy = (byte*)items[0].Data + 4;
		Assert.Equal("Home", Str(copy + 8));
		Assert.Equal(2, *(int*)(copy + 16 + 12));
		Assert.Equal("homenet", Str((byte*)*(int*)*(int*)(copy + 16 + 4) + 8));

		Module1.SendMessageW(treeWnd, 0x110Bu, 9u, home);
		Module1.ContTreeOnSelChanged(tree);
		int shown = *(int*)((byte*)tree + 128);
		// A top-level profile opens its dialog with 1 at +168; the child below gets 0 and leaves
		// every manager button disabled.
		Assert.Equal(1, *(int*)(shown + 168)); // edit mode
		Assert.Equal("Home", Str((byte*)*(int*)(shown + 172) + 12));
		Assert.All(new[] { 4197, 4295, 4292 }, id => Assert.True(Enabled(dlg, id)));
		Assert.False(Enabled(dlg, 4293));

		Module1.SendMessageW(treeWnd, 0x110Bu, 9u, child);
		Module1.ContTreeOnSelChanged(tree);
		Assert.Equal(0, *(int*)(*(int*)((byte*)tree + 128) + 168));
		Assert.All(new[] { 4197, 4295, 4292, 4293 }, id => Assert.False(Enabled(dlg, id)));
	}

	// ContainerMainDlg: moving the selected action of an ordered profile up, and the move buttons that follow it.
	[Fact]
	public void ContainerDialogMovesTheSelectedActionUp()
	{
		var parent = Parent();
		var node = (byte*)Alloc(84);
		Module1.ContDBInfoConstruct((ContDBInfo*)(node + 4));
		var dlg = Module1.ContainerMainDlgConstruct((ContainerMainDlg*)Alloc(760), (CWnd*)parent, (tagCONT_NODE_DATA*)node, 1);
		Module1.ActContDlgCreate((ActContDlg*)dlg, 4296u);
		int wnd = Hwnd(dlg);
		// Checking 4277 before the list is filled marks the profile as ordered, the case this test
		// covers.
		Module1.SendMessageW((int)Module1.GetDlgItem(wnd, 4277), 0xF1u, 1u, 0); // ordered: BM_SETCHECK
		int list = *(int*)((byte*)dlg + 652);
		Assert.Equal((int)Module1.GetDlgItem(wnd, 4273), list);
		foreach (var text in new[] { "VPN", "Printer", "Drive" })
		{
			var chars = (char*)Alloc(2 * text.Length + 2);
			for (int i = 0; i < text.Length; i++)
			{
				chars[i] = text[i];
			}
			int at = Module1.SendMessageW(list, 0x180u, 0u, (int)chars); // LB_ADDSTRING
			// Item data of 100 + index tags each row, so Drive carries 102 wherever it moves.
			Module1.SendMessageW(list, 0x19Au, (uint)at, 100 + at);      // LB_SETITEMDATA
		}
		Module1.SendMessageW(list, 0x186u, 2u, 0); // LB_SETCURSEL

		// Drive, selected at index 2, swaps with Printer: it lands at 1 with its 102, the
		// selection follows it, and both move buttons are enabled.
		Module1.ContainerMainDlgOnMoveUp(dlg);
		var items = Module1.Win32Get(list).Items;
		Assert.Equal(new[] { "VPN", "Drive", "Printer" }, items.ConvertAll(i => i.Text));
		Assert.Equal(102, items[1].Data);
		Assert.Equal(1, Module1.SendMessageW(list, 0x188u, 0u, 0)); // LB_GETCURSEL
		Assert.True(Enabled(wnd, 4275));
		Assert.True(Enabled(wnd, 4276));

		Module1.ContainerMainDlgOnMoveUp(dlg);
		// The second call takes Drive to index 0; the third finds it first and changes nothing, so
		// 4275 is disabled while 4276 stays enabled.
		Module1.ContainerMainDlgOnMoveUp(dlg); // already first: nothing moves
		Assert.Equal(new[] { "Drive", "VPN", "Printer" }, Module1.Win32Get(list).Items.ConvertAll(i => i.Text));
		Assert.False(Enabled(wnd, 4275));
		Assert.True(Enabled(wnd, 4276));
	}

	// Runs the wizard modally with the steps inside its loop; it then ends as with Cancel.
	static int RunWizard(CMProfWizardSheet* sheet, Action steps)
	{
		bool ran = false;
		Exception error = null;
		Module1.AfxModalIdle = () =>
		{
			if (!ran)
			{
				ran = true;
				try
				{
					steps();
				}
				catch (Exception e)
				{
					// An exception is kept here instead of leaving the modal loop, and it is
					// rethrown after the hook has been cleared.
					error = e;
				}
			}
			return false;
		};
		int result;
		try
		{
			result = Module1.ShowWizard((CMWizardSheet*)sheet);
		}
		finally
		{
			// Clearing the hook in finally keeps later tests from running these steps even if
			// ShowWizard throws.
			Module1.AfxModalIdle = null;
		}
		if (error != null)
		{
			throw error;
		}
		return result;
	}

	static CMProfWizardSheet* ProfWizard()
	{
		var sheet = (CMProfWizardSheet*)Alloc(512);
		Module1.InitProfWizardSheet(sheet, null);
		return sheet;
	}

	static int Page(CMProfWizardSheet* sheet, int slot) => *(int*)((byte*)sheet + slot);

	// The edit/remove wizard (CMProfWizardSheet): the start page's options go to the edit or the remove page, Back returns.
	[Fact]
	public void EditRemoveWizardGoesToTheChosenPageAndBack()
	{
		var sheet = ProfWizard();
		var ps = (CPropertySheet*)sheet;
		int start = Page(sheet, 396), edit = Page(sheet, 400), remove = Page(sheet, 404);
		Assert.Equal((nint)Module1.CMProfWizardSheetGetThisMessageMap(), (nint)Module1.AfxVtblOf(sheet)->GetMessageMap((CWnd*)sheet));
		Assert.Equal(3, Module1.AfxSheetPageCount(ps));
		Assert.Equal(edit, (int)Module1.WizardSheetGetPageById((WizardSheet*)sheet, 12));
		Assert.Equal(2, Module1.WizardSheetGetPageIndex((WizardSheet*)sheet, (WizardPage*)remove));
		var seen = new int[3];
		Assert.Equal(2, RunWizard(sheet, () =>
		{
			int startWnd = Hwnd((void*)start);
			seen[0] = (int)Module1.PropertySheetGetActivePage(ps);
			// A WM_COMMAND from option 4478 of the start page moves to the edit page; Back then
			// returns to the start page, and option 4479 moves to the remove page.
			Module1.SendMessageW(startWnd, 273u, 4478u, (int)Module1.GetDlgItem(startWnd, 4478));
			seen[1] = (int)Module1.PropertySheetGetActivePage(ps);
			Module1.SendMessageW(Hwnd(sheet), 273u, 0x3023u, 0); // Back
			Module1.SendMessageW(startWnd, 273u, 4479u, (int)Module1.GetDlgItem(startWnd, 4479));
			seen[2] = (int)Module1.PropertySheetGetActivePage(ps);
		}));
		Assert.Equal(new[] { start, edit, remove }, seen);
	}

	// Next and Back pass over a disabled page (WizardPage +200).
	[Fact]
	public void WizardNavigationSkipsDisabledPages()
	{
		var sheet = ProfWizard();
		var ps = (CPropertySheet*)sheet;
		int start = Page(sheet, 396), remove = Page(sheet, 404);
		// With the edit page disabled and no fixed back page id on the remove page, Next from the
		// start page skips to remove, and Back from remove skips to start.
		Module1.SetEnabled((WizardPage*)Page(sheet, 400), 0);
		Module1.SetBackPageId((WizardPage*)remove, 0);
		var seen = new int[2];
		RunWizard(sheet, () =>
		{
			Module1.SendMessageW(Hwnd(sheet), 273u, 0x3024u, 0); // Next
			seen[0] = (int)Module1.PropertySheetGetActivePage(ps);
			Module1.SendMessageW(Hwnd(sheet), 273u, 0x3023u, 0); // Back
			seen[1] = (int)Module1.PropertySheetGetActivePage(ps);
		});
		Assert.Equal(new[] { remove, start }, seen);
	}
}
