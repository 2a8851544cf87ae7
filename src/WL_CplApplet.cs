using System;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using WLRemoting;

internal partial class Module1
{
	internal unsafe static WLRemoting.IServerAppObject sml(Session* session)
	{
		return sor((IServerAppObject_token*)((byte*)session + 8));
	}

	internal unsafe static WlControlPanelApp* GetApp()
	{
		return (WlControlPanelApp*)AfxGetModuleState()->m_pCurrentWinApp;
	}

	internal unsafe static int smm(WlMenuBar* menuBar)
	{
		return *((int*)menuBar + 3);
	}

	internal unsafe static void smn(WlPropSheet* sheet, WlApplet* pApplet)
	{
		*((int*)sheet + 53) = (int)pApplet;
	}

	internal unsafe static WlApplet* smo(WlPropSheet* sheet)
	{
		return (WlApplet*)*((int*)sheet + 53);
	}

	internal unsafe static void smp(WlPropSheet* sheet, int bIsModified)
	{
		*((int*)sheet + 51) = bIsModified;
	}

	internal unsafe static void smq(WlPropSheet* sheet, int bEnabled)
	{
		*((int*)sheet + 52) = bEnabled;
	}

	internal unsafe static int smq(WlPropSheet* sheet)
	{
		return *((int*)sheet + 52);
	}

	internal unsafe static void sms(WlPropPage* page, int bInitializedFlag)
	{
		*((int*)page + 49) = bInitializedFlag;
	}

	internal unsafe static int smt(WlPropPage* page)
	{
		return *((int*)page + 49);
	}

	internal unsafe static int smu(WlPropPage* page)
	{
		return *((int*)page + 51);
	}

	internal unsafe static int smv(KeyInputDlg* dialog)
	{
		return *((int*)dialog + 48);
	}

	internal unsafe static CObject* smw()
	{
		WlPropSheet* ptr = (WlPropSheet*)@new(252u);
		bool constructed = false;
		WlPropSheet* result;
		try
		{
			result = (ptr == null) ? null : sna(ptr);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&rjk, (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal unsafe static CRuntimeClass* smx()
	{
		return aehb();
	}

	internal unsafe static AFX_MSGMAP* sne(WlPropSheet* sheet)
	{
		return snf();
	}

	internal unsafe static void snl(WlPropSheet* sheet)
	{
		aegw((CWnd*)sheet);
	}

	internal unsafe static int snm(WlPropSheet* sheet, tagCREATESTRUCTW* lpCreateStruct)
	{
		aehh((CPropertySheet*)sheet, 0);
		int result = -1;
		if (aeef((CWnd*)sheet) != -1)
		{
			result = ~result;
		}
		return result;
	}

	internal unsafe static void snn(WlPropSheet* sheet)
	{
		snn(sheet, 1006u);
	}

	internal unsafe static void sno(WLHelp* help)
	{
		aedd((CString*)((byte*)help + 4));
	}

	internal unsafe static int snu(WlPropSheet* sheet, uint wParam, int lParam)
	{
		snt(sheet);
		return 0;
	}

	internal unsafe static int snv(WlPropSheet* sheet, CString* strAdapter)
	{
		return 1;
	}

	internal unsafe static IAdapterObject sob(WlPropSheet* sheet)
	{
		IAdapterObject result = null;
		Session* ptr = snz(sheet);
		if (ptr != null)
		{
			result = sva(ptr);
		}
		return result;
	}

	internal unsafe static CObject* soc()
	{
		WlPropPage* ptr = (WlPropPage*)@new(208u);
		bool constructed = false;
		WlPropPage* result;
		try
		{
			result = (ptr == null) ? null : sog(ptr, 0u, 0u, 56u);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&rjk, (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal unsafe static CRuntimeClass* sod()
	{
		return aegx();
	}

	internal unsafe static AFX_MSGMAP* soj(WlPropPage* page)
	{
		return sok();
	}

	internal unsafe static void sol(WlPropPage* page, int bDoQuery)
	{
	}

	internal unsafe static void som(WlPropPage* page)
	{
	}

	internal unsafe static void son(WlPropPage* page)
	{
	}

	internal unsafe static int sop(WlPropPage* page)
	{
		aedk((CDialog*)page);
		*((int*)page + 49) = 1;
		return 1;
	}

	internal unsafe static void soq(WlPropPage* page)
	{
		aaju((ToolTipsManager*)((byte*)page + 168));
		aegw((CWnd*)page);
	}

	[SecuritySafeCritical]
	internal unsafe static IServerAppObject sor(IServerAppObject_token* token)
	{
		return (IServerAppObject)((GCHandle)new IntPtr(*(int*)token)).Target;
	}

	// Session (48 bytes): +8 the server object (IServerAppObject_token), +12 the session's adapter (IAdapterObject_token),
	// +24 its critical section (svb/svc).
	internal unsafe static Session* SessionConstruct(Session* session, IServerAppObject server)
	{
		svs(svq((IServerAppObject_token*)((byte*)session + 8)), server);
		IAdapterObject adapter = (server != null && server.AdapterCount > 0) ? server.GetAdapter(0) : null;
		svw(svu((IAdapterObject_token*)((byte*)session + 12)), adapter);
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)session + 24));
		return session;
	}

	internal unsafe static void SessionDestroy(Session* session)
	{
		svv((IAdapterObject_token*)((byte*)session + 12));
		svr((IServerAppObject_token*)((byte*)session + 8));
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)session + 24));
		delete((void*)session);
	}

	// The adapter that the session works on.
	internal unsafe static IAdapterObject sva(Session* session)
	{
		return svx((IAdapterObject_token*)((byte*)session + 12));
	}

	// The session of the sheet's applet (sheet+212).
	internal unsafe static Session* snz(WlPropSheet* sheet)
	{
		WlApplet* applet = smo(sheet);
		return (applet == null) ? null : tlh(applet);
	}

	internal unsafe static void soo(WlPropPage* page)
	{
		soq(page);
	}

	// ---- WlPropSheet (252 bytes): CPropertySheet (204), +204 modified (smp), +208 enabled (smq), +212 the applet (smn/smo),
	// +216 the menu bar (WlMenuBar: two CMenus, zero when constructed).
	internal unsafe static WlPropSheet* sna(WlPropSheet* sheet)
	{
		AfxConstructPropertySheet((CPropertySheet*)sheet, null, null, 0u);
		*((int*)sheet + 51) = 0;
		*((int*)sheet + 52) = 0;
		*((int*)sheet + 53) = 0;
		*((int*)sheet + 55) = 0;
		*((int*)sheet + 57) = 0;
		AfxSetVtbl(sheet, WlPropSheetVtbl());
		return sheet;
	}

	private unsafe static AfxVtbl* wlPropSheetVtbl;

	internal unsafe static AfxVtbl* WlPropSheetVtbl()
	{
		if (wlPropSheetVtbl == null)
		{
			AfxVtbl* v = AfxNewVtbl();
			v->GetRuntimeClass = &WlPropSheetGetRuntimeClass;
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<WlPropSheet*, AFX_MSGMAP*>)&sne;
			wlPropSheetVtbl = v;
		}
		return wlPropSheetVtbl;
	}

	internal unsafe static CRuntimeClass* WlPropSheetGetRuntimeClass(CObject* obj) => smy();

	private unsafe static CRuntimeClass* wlPropSheetClass;

	// WlPropSheet's runtime class (CreateObject smw, base CPropertySheet).
	internal unsafe static CRuntimeClass* smy()
	{
		if (wlPropSheetClass == null)
		{
			wlPropSheetClass = AfxNewRuntimeClass("WlPropSheet", 252, 0xFFFFu, smx(), &smw);
		}
		return wlPropSheetClass;
	}

	private unsafe static AFX_MSGMAP* wlPropSheetMap;

	// WlPropSheet's message map: OnCreate (snm) and OnDestroy (snl, CWnd::OnDestroy).
	internal unsafe static AFX_MSGMAP* snf()
	{
		if (wlPropSheetMap == null)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (void*)(delegate*<WlPropSheet*, tagCREATESTRUCTW*, int>)&snm);
			AfxMapEntry(map, 1, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (void*)(delegate*<WlPropSheet*, void>)&snl);
			wlPropSheetMap = map;
		}
		return wlPropSheetMap;
	}

	// ---- WlPropPage (208 bytes): CPropertyPage, +168 ToolTipsManager, +196 initialized (sms/smt), +200 (teq),
	// +204 enabled (ter/smu; a page is enabled when made).
	internal unsafe static WlPropPage* sog(WlPropPage* page, uint nIDTemplate, uint nIDCaption, uint dwSize)
	{
		AfxConstructPropertyPage((CPropertyPage*)page, nIDTemplate, nIDCaption);
		ToolTipsManagerConstruct((ToolTipsManager*)((byte*)page + 168));
		*((int*)page + 49) = 0;
		*((int*)page + 51) = 1;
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
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<WlPropPage*, AFX_MSGMAP*>)&soj;
			v->OnInitDialog = (delegate*<CWnd*, int>)(delegate*<WlPropPage*, int>)&sop;
			wlPropPageVtbl = v;
		}
		return wlPropPageVtbl;
	}

	internal unsafe static CRuntimeClass* WlPropPageGetRuntimeClass(CObject* obj) => soe();

	private unsafe static CRuntimeClass* wlPropPageClass;

	// WlPropPage's runtime class (CreateObject soc, base CPropertyPage).
	internal unsafe static CRuntimeClass* soe()
	{
		if (wlPropPageClass == null)
		{
			wlPropPageClass = AfxNewRuntimeClass("WlPropPage", 208, 0xFFFFu, sod(), &soc);
		}
		return wlPropPageClass;
	}

	private unsafe static AFX_MSGMAP* wlPropPageMap;

	// WlPropPage's message map: OnDestroy (soq: the tooltips, then CWnd::OnDestroy).
	internal unsafe static AFX_MSGMAP* sok()
	{
		if (wlPropPageMap == null)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (void*)(delegate*<WlPropPage*, void>)&soq);
			wlPropPageMap = map;
		}
		return wlPropPageMap;
	}
}
