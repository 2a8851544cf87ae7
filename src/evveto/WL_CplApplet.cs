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
		*((WlApplet**)sheet + 53) = pApplet;
	}

	internal unsafe static WlApplet* smo(WlPropSheet* sheet)
	{
		return *((WlApplet**)sheet + 53);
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
}
