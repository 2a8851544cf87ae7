internal partial class Module1
{
	/// <summary>
	/// Reads the int at applet+60, the flag the two-argument ten sets.
	/// </summary>
	internal unsafe static int ten(WlApplet* applet)
	{
		return *((int*)applet + 15);
	}

	/// <summary>
	/// Reads the int at applet+64, the flag the two-argument teo sets.
	/// </summary>
	internal unsafe static int teo(WlApplet* applet)
	{
		return *((int*)applet + 16);
	}

	internal unsafe static WlMenuBar* WlPropSheetGetMenuBar(WlPropSheet* sheet)
	{
		return (WlMenuBar*)((nint)(void*)sheet + 216);
	}

	// The start. The Control Panel loads the applet and calls its export CPlApplet; the DLL's app object,
	// WlControlPanelApp (a ControlPanelApp: a CWinApp with its applet list, a CObList, at +184), is made on
	// the first call, as MFC makes the app when the DLL loads.
	internal unsafe static WlControlPanelApp* theApp;

	internal unsafe static int CPlApplet(int hwndCPl, uint uMsg, int lParam1, nint lParam2)
	{
		switch (uMsg)
		{
		case 1u: // CPL_INIT
			// A fresh app is made on each CPL_INIT. CPL_EXIT deletes it and clears theApp, so
			// every other message needs a CPL_INIT before it.
			theApp = WlControlPanelAppConstruct((WlControlPanelApp*)@new(232u));
			return WlControlPanelAppInitInstance(theApp);
		case 2u: // CPL_GETCOUNT
		{
			int count = 0;
			// Only applets with the visible flag are counted, so the answer can be lower than the
			// list's length.
			for (int i = 0; i < ListGetCount((CObList*)((byte*)theApp + 184)); i++)
			{
				count += AppletIsVisible(ControlPanelAppGetApplet((ControlPanelApp*)theApp, (uint)i, 0)) != 0 ? 1 : 0;
			}
			return count;
		}
		case 3u: // CPL_INQUIRE: CPLINFO { idIcon, idName, idInfo, lData }
		case 8u: // CPL_NEWINQUIRE: NEWCPLINFO { dwSize, dwFlags, dwHelpContext, lData, hIcon, szName[32], szInfo[64], szHelpFile[128] }
		{
			int* brandInfo = stackalloc int[3];
			UserAppletGetBrandInfo((UserApplet*)ControlPanelAppGetApplet((ControlPanelApp*)theApp, (uint)lParam1, 1), (tagBRAND_CPLINFO*)brandInfo);
			int* info = (int*)lParam2;
			if (uMsg == 3u)
			{
				info[0] = brandInfo[0];
				info[1] = brandInfo[1];
				info[2] = brandInfo[2];
				info[3] = 0;
				return 0;
			}
			HINSTANCE__* instance = AfxGetResourceHandle();
			// 468 is the byte size of NEWCPLINFO: four ints (16), hIcon (4), then 32, 64 and 128
			// UTF-16 chars (64 + 128 + 256).
			info[0] = 468;
			info[4] = (int)(nint)LoadIconW(instance, brandInfo[0]);
			// info+5 is byte 20, szName, and info+21 is byte 84 (20 + 32 chars). The lengths are
			// in chars and match the array sizes.
			LoadStringW(instance, (uint)brandInfo[1], (char*)(info + 5), 32);
			LoadStringW(instance, (uint)brandInfo[2], (char*)(info + 21), 64);
			return 0;
		}
		case 5u: // CPL_DBLCLK
			return UserAppletOpen(ControlPanelAppGetApplet((ControlPanelApp*)theApp, (uint)lParam1, 1), hwndCPl);
		case 6u: // CPL_STOP
			// The applets are destroyed while they are still listed; RemoveAll then only drops the
			// pointers.
			ControlPanelAppDestroyApplets((ControlPanelApp*)theApp);
			PtrListRemoveAll((CPtrList*)((byte*)theApp + 184));
			return 0;
		case 7u: // CPL_EXIT
			delete(theApp);
			theApp = null;
			return 0;
		}
		return 0;
	}

	// WlControlPanelApp's constructor: the CWinApp (the module's current app) with an empty applet list.
	internal unsafe static WlControlPanelApp* WlControlPanelAppConstruct(WlControlPanelApp* app)
	{
		AfxConstructWinApp((CWinApp*)app);
		PtrListConstruct((CPtrList*)((byte*)app + 184), 10);
		return app;
	}

	// InitInstance: COM, then the app's applet, a visible UserApplet, in the applet list.
	internal unsafe static int WlControlPanelAppInitInstance(WlControlPanelApp* app)
	{
		InitializeCOM();
		WlApplet* applet = (WlApplet*)@new(72u);
		AfxSetVtbl(applet, AfxDefaultVtbl());
		*(int*)((byte*)applet + 44) = 1;
		AppletSetApp(applet, (ControlPanelApp*)app);
		PtrListAddTail((CPtrList*)((byte*)app + 184), applet);
		return 1;
	}

	// The applet opens its sheet: the UserSheet (UserSheetCreateObject) gets the applet (WlPropSheetSetApplet) and its pages (UserSheetAddPages), and runs modal.
	internal unsafe static int UserAppletOpen(WlApplet* applet, int hwndParent)
	{
		UserSheet* sheet = (UserSheet*)UserSheetCreateObject();
		*(int*)((byte*)sheet + 192) = (int)(nint)WndFromHandle((HWND__*)(nint)hwndParent);
		WlPropSheetSetApplet((WlPropSheet*)sheet, applet);
		UserSheetAddPages(sheet);
		PropertySheetDoModal((CPropertySheet*)sheet);
		// The virtual destructor with 1 also frees the sheet, after the modal loop has returned.
		AfxVtblOf(sheet)->Destructor((CObject*)sheet, 1u);
		return 0;
	}
}
