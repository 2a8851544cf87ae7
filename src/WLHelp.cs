/*
 * Keeps one help object for the module, created on the first request and destroyed at exit through
 * _atexit_m. Property sheets route their help requests to it.
 */
using std;

internal partial class Module1
{
	internal unsafe static void WLHelpRegisterDestructor()
	{
		_atexit_m((delegate*<void>)&WLHelpDestroyObject);
	}

	internal unsafe static int WndPostMessage(CWnd* wnd, uint message, uint wParam, int lParam)
	{
		return PostMessageW(wnd->m_hWnd, message, wParam, lParam);
	}

	// The module's help object (WLHelp: +0 open flag, +4 CString help file); WLHelpRegisterDestructor registers its destructor WLHelpDestroyObject.
	internal unsafe static WLHelp* wlHelpObject;

	internal unsafe static WLHelp* WLHelpGetObject()
	{
		if (wlHelpObject == null)
		{
			WLHelp* help = (WLHelp*)@new(8u);
			StringConstruct((CString*)((byte*)help + 4));
			// The help file is the assembly's path with its extension swapped: a module named
			// Applet.dll gives Applet.chm.
			string path = System.IO.Path.ChangeExtension(typeof(Module1).Assembly.Location, ".chm");
			fixed (char* text = path)
			{
				StringAssign((CString*)((byte*)help + 4), text);
			}
			*(int*)help = 1;
			wlHelpObject = help;
			// Registration happens only on the creation path, so the destructor is registered once
			// for each object created.
			WLHelpRegisterDestructor();
		}
		return wlHelpObject;
	}

	internal unsafe static void WLHelpDestroyObject()
	{
		WLHelp* help = wlHelpObject;
		if (help != null)
		{
			// Clears the static first, so a later WLHelpGetObject call builds a fresh object.
			wlHelpObject = null;
			WLHelpDestroy(help);
			delete(help);
		}
	}

	internal unsafe static void WlPropSheetShowHelp(WlPropSheet* sheet, uint helpId)
	{
		// Takes the window handle at byte 32 of the sheet. A null sheet gives a null owner window.
		HWND__* window = sheet != null ? *(HWND__**)((byte*)sheet + 32) : null;
		WLHelpShow(WLHelpGetObject(), window, 15u, helpId);
	}
}
