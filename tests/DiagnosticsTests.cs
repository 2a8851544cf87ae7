/*
 * Drives the Diagnostics page inside the sheet that ControlPanelHost opens, and the CCX
 * diagnostics dialogs on their own. The page's test list and diagnostic combo are filled by adding
 * Win32Item rows directly, then the page's methods are called and the rows' state bits or the
 * returned pointer are checked. For the CCX dialogs, Dialog gives each raw block a fresh vtable
 * whose GetMessageMap is the dialog's map and links it to a new window, so messages sent to that
 * window reach the dialog's handlers; timers fire once Win32ClockOffset is advanced and AfxPumpOne
 * is called.
 */
using System.Linq;
using Xunit;

// Diagnostics: the page's list of tests and its choice of diagnostic, and the CCX diagnostics dialogs.
public unsafe class DiagnosticsTests
{
	static byte* Alloc(int size) => (byte*)Module1.malloc((uint)size);

	[Fact]
	public void TheDiagnosticsPageTicksAndUnticksEveryTestAndGivesTheChosenDiagnostic()
	{
		ControlPanelHost.WithSheet(sheet =>
		{
			// Index 3 is the fourth tab, the Diagnostics page.
			int pageWindow = ControlPanelHost.ShowPage(sheet, 3);
			var page = (CDiagsPage*)Module1.Win32Get(pageWindow).Object;
			var tests = Module1.Win32Get((int)Module1.GetDlgItem(pageWindow, 4070));
			for (int i = 0; i < 3; i++)
			{
				tests.Items.Add(new Win32Item { Text = "test " + i });
			}
			Module1.DiagsPageCheckAllTests(page);
			// Bits 0xF000 are the list-view state image: 0x2000 is ticked, 0x1000 unticked.
			Assert.All(tests.Items, item => Assert.Equal(0x2000u, item.State & 0xF000u));
			Module1.DiagsPageUncheckAllTests(page);
			Assert.All(tests.Items, item => Assert.Equal(0x1000u, item.State & 0xF000u));

			int combo = (int)Module1.GetDlgItem(pageWindow, 4207);
			// Each combo row's data is a block's address; after CB_SETCURSEL picks row 1, the page
			// must return diagnostics[1], so it reads the selected row's data.
			var diagnostics = new[] { (int)Alloc(32), (int)Alloc(32) };
			foreach (int data in diagnostics)
			{
				Module1.Win32Get(combo).Items.Add(new Win32Item { Data = data });
			}
			Module1.SendMessageW(combo, 0x14Eu, 1u, 0); // CB_SETCURSEL
			Assert.Equal(diagnostics[1], (int)Module1.DiagsPageGetSelectedDiags(page));

			Module1.Win32HelpTopic = null;
			// WM_COMMAND with 0xE146, MFC's ID_HELP; the help topic must end in "#1002".
			Module1.SendMessageW(pageWindow, 0x111u, 0xE146u, 0);
			Assert.EndsWith("#1002", Module1.Win32HelpTopic);
		});
	}

	static int Dialog(delegate*<CWnd*, AFX_MSGMAP*> map, out byte* dialog)
	{
		// 2400 bytes covers the fields read later, up to +2272.
		dialog = Alloc(2400);
		int hwnd = Module1.Win32CreateWindow(0, 0, "#32770", "", 0);
		AfxVtbl* vtbl = Module1.AfxNewVtbl();
		vtbl->GetMessageMap = map;
		Module1.AfxSetVtbl(dialog, vtbl);
		((CWnd*)dialog)->m_hWnd = (HWND__*)hwnd;
		Module1.AfxWndSetObject(hwnd, (CWnd*)dialog);
		return hwnd;
	}

	/// <summary>
	/// Compared against the count taken before, so only the 1031 messages posted since then are
	/// counted.
	/// </summary>
	static int Posted1031() => SiteMonitorTests.Posted(0).Count(m => m.msg == 1031u);

	[Fact]
	public void CcxDiagnosticsRunUntilTheThirdTickThenReport()
	{
		int hwnd = Dialog((delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<CCXDiagsMainDlg*, AFX_MSGMAP*>)&Module1.MainDlgGetMessageMap, out byte* dialog);
		int before = Posted1031();
		Module1.MainDlgStartDiagnostics((CCXDiagsMainDlg*)dialog);
		Assert.All(new[] { 4349, 2, 4348 }, id => Assert.False(Module1.Win32Get((int)Module1.GetDlgItem(hwnd, id)).Enabled));
		Assert.Equal(1, *(int*)(dialog + 2256));

		// the timer: every 30 s
		Module1.Win32ClockOffset += 30000;
		while (*(int*)(dialog + 2260) == 0 && Module1.AfxPumpOne())
		{
		}
		Assert.Equal(1, *(int*)(dialog + 2260));
		// The clock-driven tick was the first; this second WM_TIMER (id 1) keeps +2256 at 1 and
		// posts nothing, and the third clears it and posts one 1031.
		Module1.SendMessageW(hwnd, 0x113u, 1u, 0);
		Assert.Equal(1, *(int*)(dialog + 2256));
		Assert.Equal(before, Posted1031());
		Module1.SendMessageW(hwnd, 0x113u, 1u, 0);
		Assert.Equal(0, *(int*)(dialog + 2256));
		Assert.Equal(before + 1, Posted1031());

		// Arguments 0 and 7 leave +2272 at 1 and +2264 at 5.
		Module1.MainDlgOnDiagsComplete((CCXDiagsMainDlg*)dialog, 0u, 7);
		Assert.Equal(new[] { 1, 5 }, new[] { *(int*)(dialog + 2272), *(int*)(dialog + 2264) });
		Module1.ShowWindow(hwnd, 0);
		Module1.MainDlgOnRestore((CCXDiagsMainDlg*)dialog, 0u, 0);
		Assert.True(Module1.Win32Get(hwnd).Visible);
		Module1.Win32DestroyWindow(hwnd);

		int wait = Dialog((delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<CCXDiagsWaitDlg*, AFX_MSGMAP*>)&Module1.WaitDlgGetMessageMap, out byte* waitDialog);
		// OnInitDialog returns 1, stores the window in hWaitDialog and brings it to the
		// foreground.
		Assert.Equal(1, Module1.WaitDlgOnInitDialog((CCXDiagsWaitDlg*)waitDialog));
		Assert.Equal(wait, (int)Module1.hWaitDialog);
		Assert.Equal(wait, Module1.Win32ForegroundHwnd);
		Module1.Win32DestroyWindow(wait);
	}
}
