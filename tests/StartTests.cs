/*
 * Opens the applet as the Control Panel would: CPlApplet is called with init, count and inquire,
 * and then a double click opens the sheet modally. While the sheet's loop idles, the AfxModalIdle
 * callback checks the page order on its first call, selects each page in turn, and returns false
 * once every page has been shown. After that the page windows are gone, and stop and exit return
 * 0. Test parallelization is disabled because every test shares the static window model. A second
 * test posts Ctrl+Tab keys through the message pump to move between pages.
 */
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The start: the Control Panel's calls of CPlApplet, and the sheet they open.
public unsafe class StartTests
{
	[Fact]
	public void CPlAppletOpensTheSheetWithItsPages()
	{
		int cpl = Module1.Win32CreateWindow(0, 0, "CtrlPanel", "Control Panel", 0);
		// 1 is CPL_INIT, which returns nonzero, and 2 is CPL_GETCOUNT, which reports one applet.
		Assert.Equal(1, Module1.CPlApplet(cpl, 1, 0, 0));
		Assert.Equal(1, Module1.CPlApplet(cpl, 2, 0, 0));
		int* info = stackalloc int[4];
		// 3 is CPL_INQUIRE, which fills a CPLINFO: idIcon 4, idName 5 and idInfo -1, with the
		// fourth int as lData.
		Module1.CPlApplet(cpl, 3, 0, (nint)info);
		Assert.Equal(new[] { 4, 5, -1 }, new[] { info[0], info[1], info[2] });

		var pageWindows = new List<int>();
		int step = 0;
		Module1.AfxModalIdle = () =>
		{
			// On the first call the sheet is found from the Control Panel window, and on later
			// calls as the parent of the first page window.
			var sheetWindow = Module1.Win32Get(pageWindows.Count == 0 ? ControlPanelHost.SheetOf(cpl) : Module1.Win32Get(pageWindows[0]).Parent);
			var sheet = (CPropertySheet*)(nint)sheetWindow.Object;
			if (step == 0)
			{
				// UserSheetAddPages's order: Status, Statistics, Site Monitor, Diagnostics, Information; no Connection Management.
				int[] slots = { 252, 272, 256, 260, 264 };
				Assert.Equal(slots.Length, Module1.AfxSheetPageCount(sheet));
				for (int i = 0; i < slots.Length; i++)
				{
					Assert.Equal(*(int*)((byte*)sheet + slots[i]), (int)Module1.AfxSheetPage(sheet, i));
				}
				Assert.Equal(0, *(int*)((byte*)sheet + 268));
			}
			if (step < Module1.AfxSheetPageCount(sheet))
			{
				// 0x465 is PSM_SETCURSEL, with the page index in wParam. The selected page must
				// then have a visible window.
				Module1.SendMessageW(sheetWindow.Handle, 0x465u, (uint)step, 0);
				var page = (CWnd*)Module1.AfxSheetPage(sheet, step);
				Assert.NotEqual(0, (int)page->m_hWnd);
				Assert.True(Module1.Win32Get((int)page->m_hWnd).Visible);
				pageWindows.Add((int)page->m_hWnd);
				step++;
				// Returning true keeps the modal loop running. After the fifth page the callback
				// returns false, and CPL_DBLCLK (5) returns 0.
				return true;
			}
			return false;
		};
		Assert.Equal(0, Module1.CPlApplet(cpl, 5, 0, 0));
		Module1.AfxModalIdle = null;

		Assert.Equal(5, pageWindows.Count);
		// Once the sheet closes, the model returns null for each of the five page windows.
		Assert.All(pageWindows, h => Assert.Null(Module1.Win32Get(h)));
		// 6 is CPL_STOP and 7 is CPL_EXIT.
		Assert.Equal(0, Module1.CPlApplet(cpl, 6, 0, 0));
		Assert.Equal(0, Module1.CPlApplet(cpl, 7, 0, 0));
	}

	// The sheet's keys: UserSheetPreTranslateMessage hands a posted Ctrl+Tab to its tab bar, which selects the next page; Ctrl+Shift+Tab goes back.
	[Fact]
	public void CtrlTabPostedToTheSheetSelectsTheNextPage()
	{
		ControlPanelHost.WithSheet(sheetWindow =>
		{
			var sheet = ControlPanelHost.Sheet(sheetWindow);
			ControlPanelHost.ShowPage(sheetWindow, 1);
			// 17 is VK_CONTROL held down, and the post is WM_KEYDOWN with VK_TAB. AfxPumpOne
			// dispatches that one message, which moves the sheet from page 1 to page 2.
			Module1.Win32KeysDown.Add(17);
			Module1.PostMessageW(sheetWindow, 0x100u, 9u, 0);
			Assert.True(Module1.AfxPumpOne());
			Assert.Equal((int)Module1.AfxSheetPage(sheet, 2), (int)Module1.PropertySheetGetActivePage(sheet));
			// Adding VK_SHIFT (16) makes the same key go back to page 1. Clearing the held keys
			// keeps later tests free of them.
			Module1.Win32KeysDown.Add(16);
			Module1.PostMessageW(sheetWindow, 0x100u, 9u, 0);
			Module1.AfxPumpOne();
			Module1.Win32KeysDown.Clear();
			Assert.Equal((int)Module1.AfxSheetPage(sheet, 1), (int)Module1.PropertySheetGetActivePage(sheet));
		});
	}
}
