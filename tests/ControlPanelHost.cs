using System;
using System.Runtime.ExceptionServices;

// Opens the applet's sheet as the Control Panel does (CPL_INIT, CPL_DBLCLK) and runs a test's steps inside
// the sheet's modal loop, with the sheet's window; the sheet then closes (Cancel), and CPL_STOP, CPL_EXIT follow.
// With connMgmt, the app's flags at +224/+228 are set after CPL_INIT, so that UserSheetAddPages adds Connection Management.
internal static unsafe class ControlPanelHost
{
	/// <summary>
	/// Steps run once, inside the sheet's modal loop, so the sheet window and its pages exist while
	/// they run. Any exception is held until CPL_STOP and CPL_EXIT are done.
	/// </summary>
	internal static void WithSheet(Action<int> steps, bool connMgmt = false)
	{
		int cpl = Module1.Win32CreateWindow(0, 0, "CtrlPanel", "Control Panel", 0);
		Module1.CPlApplet(cpl, 1, 0, 0);
		if (connMgmt)
		{
			*(int*)((byte*)Module1.theApp + 224) = 1;
			*(int*)((byte*)Module1.theApp + 228) = 1;
		}
		Exception error = null;
		bool ran = false;
		// Only the first idle call runs the steps. Every later call returns false at once.
		Module1.AfxModalIdle = () =>
		{
			if (ran)
			{
				return false;
			}
			ran = true;
			try
			{
				steps(SheetOf(cpl));
			}
			catch (Exception e)
			{
				error = e;
			}
			return true;
		};
		try
		{
			Module1.CPlApplet(cpl, 5, 0, 0);
		}
		finally
		{
			// Cleared before CPL_STOP so that no later modal loop calls this test's hook.
			Module1.AfxModalIdle = null;
			Module1.CPlApplet(cpl, 6, 0, 0);
			Module1.CPlApplet(cpl, 7, 0, 0);
		}
		if (error != null)
		{
			// Rethrown with the stack it had inside the steps.
			ExceptionDispatchInfo.Capture(error).Throw();
		}
	}

	// The sheet's window: the one that the applet opened over the Control Panel's.
	internal static int SheetOf(int cpl)
	{
		// Looks at up to 99,999 handles above the Control Panel's and returns 0 if none of them is
		// its child.
		for (int h = cpl + 1; h < cpl + 100000; h++)
		{
			if (Module1.Win32Get(h)?.Parent == cpl)
			{
				return h;
			}
		}
		return 0;
	}

	// The sheet's C++ object.
	internal static CPropertySheet* Sheet(int sheetWindow) => (CPropertySheet*)(nint)Module1.Win32Get(sheetWindow).Object;

	// Chooses page N by its tab and gives its window.
	internal static int ShowPage(int sheetWindow, int index)
	{
		// 0x465 is PSM_SETCURSEL, which takes the page's index.
		Module1.SendMessageW(sheetWindow, 0x465u, (uint)index, 0);
		return (int)((CWnd*)Module1.AfxSheetPage(Sheet(sheetWindow), index))->m_hWnd;
	}
}
