/*
 * Implements the control panel's property sheet and page types, and the Session that carries the
 * remoting server and adapter objects. Sheets and pages are raw memory blocks whose fields are
 * read and written at fixed offsets. Each constructor runs the MFC base constructor, sets its
 * fields and then installs a vtable that is built once and cached. That vtable points at a cached
 * runtime class and message map. A sheet reaches its adapter through its applet's session, and a
 * null link anywhere on that path gives null.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using WLRemoting;

internal partial class Module1
{
	/// <summary>
	/// Reads the server object from the token at byte 8, the slot that SessionConstruct fills.
	/// </summary>
	internal unsafe static WLRemoting.IServerAppObject SessionGetServerAppObject(Session* session)
	{
		return ServerAppObjectTokenGet((IServerAppObject_token*)((byte*)session + 8));
	}

	/// <summary>
	/// Takes the module state's current CWinApp and casts it to WlControlPanelApp without a type
	/// check.
	/// </summary>
	internal unsafe static WlControlPanelApp* GetApp()
	{
		return (WlControlPanelApp*)AfxGetModuleState()->m_pCurrentWinApp;
	}

	/// <summary>
	/// Reads the int at byte 12 of the menu bar (int index 3).
	/// </summary>
	internal unsafe static int WlMenuBarGetAdapterMenuHandle(WlMenuBar* menuBar)
	{
		return *((int*)menuBar + 3);
	}

	/// <summary>
	/// Int index 53 is byte 212, the slot that WlPropSheetGetApplet reads back.
	/// </summary>
	internal unsafe static void WlPropSheetSetApplet(WlPropSheet* sheet, WlApplet* pApplet)
	{
		*((int*)sheet + 53) = (int)pApplet;
	}

	internal unsafe static WlApplet* WlPropSheetGetApplet(WlPropSheet* sheet)
	{
		return (WlApplet*)*((int*)sheet + 53);
	}

	/// <summary>
	/// Int index 51 is byte 204. The constructor sets it to 0.
	/// </summary>
	internal unsafe static void WlPropSheetSetModified(WlPropSheet* sheet, int bIsModified)
	{
		*((int*)sheet + 51) = bIsModified;
	}

	/// <summary>
	/// Setter overload. Int index 52 is byte 208, the same slot the getter overload below reads.
	/// </summary>
	internal unsafe static void WlPropSheetEnabled(WlPropSheet* sheet, int bEnabled)
	{
		*((int*)sheet + 52) = bEnabled;
	}

	internal unsafe static int WlPropSheetEnabled(WlPropSheet* sheet)
	{
		return *((int*)sheet + 52);
	}

	/// <summary>
	/// Int index 49 is byte 196. The constructor sets it to 0 and WlPropPageOnInitDialog sets it to
	/// 1.
	/// </summary>
	internal unsafe static void WlPropPageSetInitialized(WlPropPage* page, int bInitializedFlag)
	{
		*((int*)page + 49) = bInitializedFlag;
	}

	internal unsafe static int WlPropPageIsInitialized(WlPropPage* page)
	{
		return *((int*)page + 49);
	}

	/// <summary>
	/// Int index 51 is byte 204. WlPropPageConstruct sets it to 1.
	/// </summary>
	internal unsafe static int WlPropPageIsEnabled(WlPropPage* page)
	{
		return *((int*)page + 51);
	}

	/// <summary>
	/// Reads the int at byte 192 (int index 48) of the dialog.
	/// </summary>
	internal unsafe static int KeyInputIsAccepted(KeyInputDlg* dialog)
	{
		return *((int*)dialog + 48);
	}

	/// <summary>
	/// Allocates the 252 bytes recorded in the runtime class and constructs a sheet only when the
	/// allocation is non-null. If the constructor throws, the finally block frees the block through
	/// ___CxxCallUnwindDelDtor before the exception continues.
	/// </summary>
	internal unsafe static CObject* WlPropSheetCreateObject()
	{
		WlPropSheet* ptr = (WlPropSheet*)@new(252u);
		bool constructed = false;
		WlPropSheet* result;
		try
		{
			result = (ptr == null) ? null : WlPropSheetConstruct(ptr);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&delete, ptr);
			}
		}
		return (CObject*)result;
	}

	internal unsafe static CRuntimeClass* WlPropSheetGetBaseClass()
	{
		return PropertySheetGetThisClass();
	}

	internal unsafe static AFX_MSGMAP* WlPropSheetGetMessageMap(WlPropSheet* sheet)
	{
		return WlPropSheetGetThisMessageMap();
	}

	internal unsafe static void WlPropSheetOnDestroy(WlPropSheet* sheet)
	{
		WndOnDestroy((CWnd*)sheet);
	}

	/// <summary>
	/// Turns off stacked tabs before the default handler creates the window. The result starts at
	/// -1, and ~(-1) is 0, so the method returns 0 when the default handler succeeds and -1 when it
	/// fails.
	/// </summary>
	internal unsafe static int WlPropSheetOnCreate(WlPropSheet* sheet, tagCREATESTRUCTW* lpCreateStruct)
	{
		PropertySheetEnableStackedTabs((CPropertySheet*)sheet, 0);
		int result = -1;
		if (WndDefault((CWnd*)sheet) != -1)
		{
			result = ~result;
		}
		return result;
	}

	/// <summary>
	/// Shows help topic 1006 through the two-argument overload in WLHelp.
	/// </summary>
	internal unsafe static void WlPropSheetShowHelp(WlPropSheet* sheet)
	{
		WlPropSheetShowHelp(sheet, 1006u);
	}

	/// <summary>
	/// Destroys only the CString at byte 4. WLHelpDestroyObject releases the memory afterwards.
	/// </summary>
	internal unsafe static void WLHelpDestroy(WLHelp* help)
	{
		StringDestroy((CString*)((byte*)help + 4));
	}

	/// <summary>
	/// Calls snt and returns 0 whatever wParam and lParam hold.
	/// </summary>
	internal unsafe static int snu(WlPropSheet* sheet, uint wParam, int lParam)
	{
		snt(sheet);
		return 0;
	}

	/// <summary>
	/// Returns 1 without reading the sheet or the string.
	/// </summary>
	internal unsafe static int snv(WlPropSheet* sheet, CString* strAdapter)
	{
		return 1;
	}

	/// <summary>
	/// Returns null when the sheet has no applet or when WlAppletGetSession gives no session.
	/// </summary>
	internal unsafe static IAdapterObject WlPropSheetGetAdapter(WlPropSheet* sheet)
	{
		IAdapterObject result = null;
		Session* ptr = WlPropSheetGetSession(sheet);
		if (ptr != null)
		{
			result = SessionGetAdapter(ptr);
		}
		return result;
	}

	/// <summary>
	/// Allocates 208 bytes and constructs a page with template and caption 0. If the constructor
	/// throws, the block is freed in the same way as in WlPropSheetCreateObject.
	/// </summary>
	internal unsafe static CObject* WlPropPageCreateObject()
	{
		WlPropPage* ptr = (WlPropPage*)@new(208u);
		bool constructed = false;
		WlPropPage* result;
		try
		{
			result = (ptr == null) ? null : WlPropPageConstruct(ptr, 0u, 0u, 56u);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&delete, ptr);
			}
		}
		return (CObject*)result;
	}

	internal unsafe static CRuntimeClass* WlPropPageGetBaseClass()
	{
		return PropertyPageGetThisClass();
	}

	internal unsafe static AFX_MSGMAP* WlPropPageGetMessageMap(WlPropPage* page)
	{
		return WlPropPageGetThisMessageMap();
	}

	/// <summary>
	/// sol, som and son have empty bodies.
	/// </summary>
	internal unsafe static void sol(WlPropPage* page, int bDoQuery)
	{
	}

	internal unsafe static void som(WlPropPage* page)
	{
	}

	internal unsafe static void son(WlPropPage* page)
	{
	}

	/// <summary>
	/// Runs the base initialization first, then marks the page initialized at byte 196 and returns
	/// 1, which leaves the focus choice to Windows.
	/// </summary>
	internal unsafe static int WlPropPageOnInitDialog(WlPropPage* page)
	{
		DialogOnInitDialog((CDialog*)page);
		*((int*)page + 49) = 1;
		return 1;
	}

	/// <summary>
	/// Clears the tooltips at byte 168 while the page window still exists, then runs
	/// CWnd::OnDestroy.
	/// </summary>
	internal unsafe static void WlPropPageOnDestroy(WlPropPage* page)
	{
		ToolTipsManagerRemoveAll((ToolTipsManager*)((byte*)page + 168));
		WndOnDestroy((CWnd*)page);
	}

	/// <summary>
	/// Reads the token's handle target and casts it to IServerAppObject, the same lookup the
	/// getters in Util use.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static IServerAppObject ServerAppObjectTokenGet(IServerAppObject_token* token)
	{
		return (IServerAppObject)((GCHandle)new IntPtr(*(int*)token)).Target;
	}

	// Session (48 bytes): +8 the server object (IServerAppObject_token), +12 the session's adapter (IAdapterObject_token),
	// +24 its critical section (SessionLock/SessionUnlock).
	internal unsafe static Session* SessionConstruct(Session* session, IServerAppObject server)
	{
		// Builds the server token at byte 8 with no target, then points it at server, which may be
		// null.
		ServerAppObjectTokenAssign(ServerAppObjectTokenConstruct((IServerAppObject_token*)((byte*)session + 8)), server);
		// Takes adapter 0 when the server exists and reports at least one adapter. Otherwise the
		// session's adapter is null.
		IAdapterObject adapter = (server != null && server.AdapterCount > 0) ? server.GetAdapter(0) : null;
		AdapterObjectTokenAssign(AdapterObjectTokenConstruct((IAdapterObject_token*)((byte*)session + 12)), adapter);
		// SessionLock and SessionUnlock use this lock, so it must be initialized before either of
		// them is called.
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)session + 24));
		return session;
	}

	/// <summary>
	/// Frees both handles and the critical section, then the session memory. The session must not
	/// be locked or used after this.
	/// </summary>
	internal unsafe static void SessionDestroy(Session* session)
	{
		AdapterObjectTokenDestroy((IAdapterObject_token*)((byte*)session + 12));
		ServerAppObjectTokenDestroy((IServerAppObject_token*)((byte*)session + 8));
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)session + 24));
		delete(session);
	}

	// The adapter that the session works on.
	internal unsafe static IAdapterObject SessionGetAdapter(Session* session)
	{
		return AdapterObjectTokenGet((IAdapterObject_token*)((byte*)session + 12));
	}

	// The session of the sheet's applet (sheet+212).
	internal unsafe static Session* WlPropSheetGetSession(WlPropSheet* sheet)
	{
		WlApplet* applet = WlPropSheetGetApplet(sheet);
		return (applet == null) ? null : WlAppletGetSession(applet);
	}

	// ---- WlPropSheet (252 bytes): CPropertySheet (204), +204 modified (WlPropSheetSetModified), +208 enabled (WlPropSheetEnabled), +212 the applet (WlPropSheetSetApplet/WlPropSheetGetApplet),
	// +216 the menu bar (WlMenuBar: two CMenus, zero when constructed).
	internal unsafe static WlPropSheet* WlPropSheetConstruct(WlPropSheet* sheet)
	{
		AfxConstructPropertySheet((CPropertySheet*)sheet, null, null, 0u);
		*((int*)sheet + 51) = 0;
		*((int*)sheet + 52) = 0;
		*((int*)sheet + 53) = 0;
		*((int*)sheet + 55) = 0;
		*((int*)sheet + 57) = 0;
		// Installed last, replacing any table the base constructor set, so the runtime class and
		// message map resolve to WlPropSheet's.
		AfxSetVtbl(sheet, WlPropSheetVtbl());
		return sheet;
	}

	/// <summary>
	/// Cached vtable, built on the first call to WlPropSheetVtbl and shared by every sheet.
	/// </summary>
	private unsafe static AfxVtbl* wlPropSheetVtbl;

	/// <summary>
	/// Builds the table on the first call and returns the same pointer after that. It overrides
	/// only GetRuntimeClass and GetMessageMap.
	/// </summary>
	internal unsafe static AfxVtbl* WlPropSheetVtbl()
	{
		if (wlPropSheetVtbl == null)
		{
			AfxVtbl* v = AfxNewVtbl();
			v->GetRuntimeClass = &WlPropSheetGetRuntimeClass;
			// The double cast lets a function typed on WlPropSheet fill the slot typed on CWnd.
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<WlPropSheet*, AFX_MSGMAP*>)&WlPropSheetGetMessageMap;
			wlPropSheetVtbl = v;
		}
		return wlPropSheetVtbl;
	}

	internal unsafe static CRuntimeClass* WlPropSheetGetRuntimeClass(CObject* obj) => WlPropSheetGetThisClass();

	private unsafe static CRuntimeClass* wlPropSheetClass;

	// WlPropSheet's runtime class (CreateObject WlPropSheetCreateObject, base CPropertySheet).
	internal unsafe static CRuntimeClass* WlPropSheetGetThisClass()
	{
		if (wlPropSheetClass == null)
		{
			// The 252 matches the byte count that WlPropSheetCreateObject allocates.
			wlPropSheetClass = AfxNewRuntimeClass("WlPropSheet", 252, 0xFFFFu, WlPropSheetGetBaseClass(), &WlPropSheetCreateObject);
		}
		return wlPropSheetClass;
	}

	private unsafe static AFX_MSGMAP* wlPropSheetMap;

	// WlPropSheet's message map: OnCreate (WlPropSheetOnCreate) and OnDestroy (WlPropSheetOnDestroy, CWnd::OnDestroy).
	internal unsafe static AFX_MSGMAP* WlPropSheetGetThisMessageMap()
	{
		if (wlPropSheetMap == null)
		{
			// Room for exactly the two entries filled below. A WM_CREATE handler that returns -1
			// tells Windows to abort creation.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (delegate*<WlPropSheet*, tagCREATESTRUCTW*, int>)&WlPropSheetOnCreate);
			AfxMapEntry(map, 1, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (delegate*<WlPropSheet*, void>)&WlPropSheetOnDestroy);
			wlPropSheetMap = map;
		}
		return wlPropSheetMap;
	}

	// ---- WlPropPage (208 bytes): CPropertyPage, +168 ToolTipsManager, +196 initialized (WlPropPageSetInitialized/WlPropPageIsInitialized), +200 (teq),
	// +204 enabled (WlPropPageSetEnabled/WlPropPageIsEnabled; a page is enabled when made).
	internal unsafe static WlPropPage* WlPropPageConstruct(WlPropPage* page, uint nIDTemplate, uint nIDCaption, uint dwSize)
	{
		AfxConstructPropertyPage((CPropertyPage*)page, nIDTemplate, nIDCaption);
		// The tooltip manager lives at byte 168, and WlPropPageOnDestroy clears it.
		ToolTipsManagerConstruct((ToolTipsManager*)((byte*)page + 168));
		*((int*)page + 49) = 0;
		*((int*)page + 51) = 1;
		// Installed after the fields so that OnInitDialog and the message map resolve to
		// WlPropPage's.
		AfxSetVtbl(page, WlPropPageVtbl());
		return page;
	}

	private unsafe static AfxVtbl* wlPropPageVtbl;

	internal unsafe static AfxVtbl* WlPropPageVtbl()
	{
		if (wlPropPageVtbl == null)
		{
			AfxVtbl* v = AfxNewVtbl();
			v->GetRuntimeClass = &WlPropPageGetRuntimeClass;
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<WlPropPage*, AFX_MSGMAP*>)&WlPropPageGetMessageMap;
			// Unlike the sheet's table, this table also overrides OnInitDialog.
			v->OnInitDialog = (delegate*<CWnd*, int>)(delegate*<WlPropPage*, int>)&WlPropPageOnInitDialog;
			wlPropPageVtbl = v;
		}
		return wlPropPageVtbl;
	}

	internal unsafe static CRuntimeClass* WlPropPageGetRuntimeClass(CObject* obj) => WlPropPageGetThisClass();

	private unsafe static CRuntimeClass* wlPropPageClass;

	// WlPropPage's runtime class (CreateObject WlPropPageCreateObject, base CPropertyPage).
	internal unsafe static CRuntimeClass* WlPropPageGetThisClass()
	{
		if (wlPropPageClass == null)
		{
			// The 208 matches the allocation in WlPropPageCreateObject.
			wlPropPageClass = AfxNewRuntimeClass("WlPropPage", 208, 0xFFFFu, WlPropPageGetBaseClass(), &WlPropPageCreateObject);
		}
		return wlPropPageClass;
	}

	private unsafe static AFX_MSGMAP* wlPropPageMap;

	// WlPropPage's message map: OnDestroy (WlPropPageOnDestroy: the tooltips, then CWnd::OnDestroy).
	internal unsafe static AFX_MSGMAP* WlPropPageGetThisMessageMap()
	{
		if (wlPropPageMap == null)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (delegate*<WlPropPage*, void>)&WlPropPageOnDestroy);
			wlPropPageMap = map;
		}
		return wlPropPageMap;
	}
}
