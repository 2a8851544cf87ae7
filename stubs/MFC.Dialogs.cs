// Stands in for MFC's CDialog, CPropertySheet, CPropertyPage and dialog data exchange (DDX/DDV) on the
// headless window model. Dialog templates were resources that are not in the code: a dialog or page
// window is made empty and its controls appear on first use (GetDlgItem, DDX_Control).
// 32-bit layouts: CDialog m_nIDHelp +116, m_lpszTemplateName +120, m_pParentWnd +136 (sizeof 148);
// CPropertyPage m_psp (pointer to its PROPSHEETPAGE) +148; CPropertySheet m_psh (PROPSHEETHEADER) +116,
// m_pages (CPtrArray) +168, m_strCaption +188, m_pParentWnd +192, m_bStacked +196, m_bModeless +200 (sizeof 204).
// Modal loops pump the window model until the dialog ends (EndDialog, OK/Cancel, sheet buttons).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial struct CDataExchange
{
	[FieldOffset(0)] internal int m_bSaveAndValidate;
	[FieldOffset(4)] internal int m_pDlgWnd;
	[FieldOffset(8)] internal int m_idLastControl;
	[FieldOffset(12)] internal int m_bEditLastControl;
}

internal unsafe partial struct CPropertySheet
{
	[FieldOffset(116)] internal uint m_psh_dwSize;
	[FieldOffset(120)] internal uint m_psh_dwFlags;
	[FieldOffset(144)] internal uint m_psh_nStartPage;
	[FieldOffset(168)] internal CPtrArray m_pages;
	[FieldOffset(188)] internal int m_strCaption;
	[FieldOffset(192)] internal int m_pParentWnd;
	[FieldOffset(196)] internal int m_bStacked;
}

internal enum AfxKind { Wnd, Dialog, Page, Sheet }

// What MFC keeps in private members of dialogs/sheets/pages and the window model does not know.
internal sealed class AfxWndInfo
{
	internal AfxKind Kind;
	internal bool Ended;
	internal int Result;
	internal bool FirstSetActive = true;
	internal int ActivePage = -1;
}

internal unsafe partial class Module1
{
	private static readonly Dictionary<nint, AfxWndInfo> afxInfo = new Dictionary<nint, AfxWndInfo>();

	internal static AfxWndInfo AfxInfo(void* obj)
	{
		if (!afxInfo.TryGetValue((nint)obj, out AfxWndInfo i))
		{
			i = new AfxWndInfo();
			afxInfo[(nint)obj] = i;
		}
		return i;
	}

	private const uint WS_CHILD = 0x40000000, WS_POPUP = 0x80000000, WS_VISIBLE = 0x10000000, WS_CAPTION = 0xC00000, WS_SYSMENU = 0x80000;
	private const int ID_APPLY_NOW = 0x3021, ID_WIZBACK = 0x3023, ID_WIZNEXT = 0x3024, ID_WIZFINISH = 0x3025, AFX_IDC_TAB_CONTROL = 0x3020;

	// ---- constructors of the MFC bases, for the project's constructors (they set their own vtable after) ----
	internal static CDialog* AfxConstructDialog(CDialog* dlg, uint nIDTemplate, CWnd* pParentWnd)
	{
		if (*(int*)dlg == 0) AfxSetVtbl(dlg, AfxDefaultVtbl());
		byte* d = (byte*)dlg;
		*(int*)(d + 116) = (int)nIDTemplate;
		*(int*)(d + 120) = (int)nIDTemplate;
		*(int*)(d + 136) = (int)(nint)pParentWnd;
		AfxInfo(dlg).Kind = AfxKind.Dialog;
		return dlg;
	}

	internal static CPropertyPage* AfxConstructPropertyPage(CPropertyPage* page, uint nIDTemplate, uint nIDCaption)
	{
		AfxConstructDialog((CDialog*)page, nIDTemplate, null);
		int* psp = (int*)PropertyPageGetPSP(page);
		psp[3] = (int)nIDTemplate;                 // pszTemplate
		// The stub stores the caption's id in pszTitle, unlike MFC, which loads that string into
		// the page's caption and points pszTitle at it. AfxSheetAddTab uses only values above
		// 0xFFFF as text, so such a tab gets an empty title.
		if (nIDCaption != 0) { psp[1] |= 8; psp[5] = (int)nIDCaption; } // PSP_USETITLE, pszTitle
		AfxInfo(page).Kind = AfxKind.Page;
		return page;
	}

	internal static CPropertySheet* AfxConstructPropertySheet(CPropertySheet* sheet, char* pszCaption, CWnd* pParentWnd, uint iSelectPage)
	{
		if (*(int*)sheet == 0) AfxSetVtbl(sheet, AfxDefaultVtbl());
		sheet->m_psh_dwSize = 52;
		sheet->m_psh_nStartPage = iSelectPage;
		sheet->m_pParentWnd = (int)(nint)pParentWnd;
		if (pszCaption != null) AtlStrSet(&sheet->m_strCaption, pszCaption);
		AfxInfo(sheet).Kind = AfxKind.Sheet;
		return sheet;
	}

	// ---- windows of dialogs ----
	private static int AfxCreateDialogWindow(CWnd* obj, int parent, int id, string text, uint style)
	{
		int h = AfxWndCreate(parent, id, "#32770", text, style);
		AfxAttach(obj, h);
		tagCREATESTRUCTW* cs = (tagCREATESTRUCTW*)malloc(48);
		*(int*)((byte*)cs + 20) = parent;        // hwndParent
		*(int*)((byte*)cs + 32) = (int)style;    // style
		AfxDispatch(h, WM_CREATE, 0, (int)(nint)cs);
		free(cs);
		return h;
	}

	// DestroyWindow: the model sends WM_DESTROY and WM_NCDESTROY (detach, PostNcDestroy) to the window and its children.
	private static void AfxDestroyDialogWindow(CWnd* obj)
	{
		int h = AfxHandleOf(obj);
		if (h == 0) return;
		AfxWndDestroy(h);
		if (obj->m_hWnd != null) AfxDetach(obj);
	}

	// The loop of a modal dialog or sheet: pump the window model until the dialog ends.
	private static int AfxRunModalLoop(CWnd* obj)
	{
		AfxWndInfo info = AfxInfo(obj);
		while (!info.Ended)
		{
			int h = AfxHandleOf(obj);
			if (h != 0 && AfxWndEnded(h, out int r))
			{
				info.Ended = true;
				info.Result = r;
				break;
			}
			// When the window model has no message left and no idle handler takes over, the dialog
			// ends with IDCANCEL (2), unlike a Windows modal loop, which waits for more input.
			if (!AfxPumpOne() && (AfxModalIdle == null || !AfxModalIdle()))
			{
				info.Ended = true;
				info.Result = 2;
			}
		}
		return info.Result;
	}

	// CDialog::EndDialog as the MFC side sees it (the window model's EndDialog is told too).
	internal static void AfxEndDialog(CWnd* obj, int nResult)
	{
		AfxWndInfo info = AfxInfo(obj);
		info.Ended = true;
		info.Result = nResult;
		int h = AfxHandleOf(obj);
		if (h != 0) EndDialog((HWND__*)(nint)h, nResult);
	}

	// CDialog::DoModal
	internal static int AfxDialogDoModal(CDialog* dlg)
	{
		CWnd* obj = (CWnd*)dlg;
		AfxWndInfo info = AfxInfo(obj);
		info.Kind = AfxKind.Dialog;
		info.Ended = false;
		info.Result = -1;
		int parent = AfxHandleOf((CWnd*)(nint)(uint)*(int*)((byte*)dlg + 136));
		AfxCreateDialogWindow(obj, parent, 0, "", WS_POPUP | WS_CAPTION | WS_SYSMENU | WS_VISIBLE);
		AfxVtblOf(obj)->OnInitDialog(obj);
		int result = AfxRunModalLoop(obj);
		AfxDestroyDialogWindow(obj);
		return result;
	}

	// Modeless CDialog::Create (LPCTSTR template) for the project's DialogCreate.
	internal static int AfxDialogCreate(CDialog* dlg, char* lpszTemplateName, CWnd* pParentWnd)
	{
		CWnd* obj = (CWnd*)dlg;
		AfxWndInfo info = AfxInfo(obj);
		info.Kind = AfxKind.Dialog;
		info.Ended = false;
		*(int*)((byte*)dlg + 120) = (int)(nint)lpszTemplateName;
		*(int*)((byte*)dlg + 136) = (int)(nint)pParentWnd;
		int h = AfxCreateDialogWindow(obj, AfxHandleOf(pParentWnd), 0, "", (pParentWnd != null ? WS_CHILD : WS_POPUP) | WS_CAPTION);
		if (h == 0) return 0;
		AfxVtblOf(obj)->OnInitDialog(obj);
		return 1;
	}

	// Sheets and wizards: run the sheet modally, else a dialog (the caller holds a wizard sheet as a CWnd).
	internal static int DialogDoModal(CWnd* wnd)
	{
		if (AfxInfo(wnd).Kind == AfxKind.Sheet || ((CPropertySheet*)wnd)->m_psh_dwSize == 52) return PropertySheetDoModal((CPropertySheet*)wnd);
		return AfxDialogDoModal((CDialog*)wnd);
	}

	// CDialog::OnInitDialog: load the controls from the members.
	internal static int DialogOnInitDialog(CDialog* dlg)
	{
		WndUpdateData((CWnd*)dlg, 0);
		return 1;
	}

	// CDialog::OnOK: save the controls into the members, then end with IDOK (a property page only saves).
	internal static void DialogOnOK(CDialog* dlg)
	{
		if (AfxInfo(dlg).Kind == AfxKind.Page) return;
		if (WndUpdateData((CWnd*)dlg, 1) == 0) return;
		AfxEndDialog((CWnd*)dlg, 1);
	}

	// CWnd::UpdateData: DoDataExchange through the object's vtable; a failed validation gives 0.
	internal static int WndUpdateData(CWnd* wnd, int bSaveAndValidate)
	{
		CDataExchange* dx = (CDataExchange*)malloc(16);
		dx->m_bSaveAndValidate = bSaveAndValidate;
		dx->m_pDlgWnd = (int)(nint)wnd;
		// Only a CUserException gives 0 in this stub, unlike MFC's UpdateData, which also catches
		// any other CException, shows an internal-failure message box and returns FALSE.
		try
		{
			AfxVtblOf(wnd)->DoDataExchange(wnd, dx);
			return 1;
		}
		catch (AfxException e) when (e.Kind == "CUserException")
		{
			return 0;
		}
		finally
		{
			free(dx);
		}
	}

	// ---- DDX / DDV ----
	private static int AfxDlgItemHandle(CDataExchange* pDX, int nIDC)
	{
		CWnd* dlg = (CWnd*)(nint)(uint)pDX->m_pDlgWnd;
		int h = AfxHandleOf(dlg);
		return h == 0 ? 0 : (int)(nint)GetDlgItem((HWND__*)(nint)h, nIDC);
	}

	// DDX_Control: subclass the control with that id into the member object.
	internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
	{
		if (rControl == null || rControl->m_hWnd != null) return;
		int h = AfxDlgItemHandle(pDX, nIDC);
		if (h == 0) return;
		WndSubclassWindow(rControl, (HWND__*)(nint)h);
	}

	internal static void DDX_Text(CDataExchange* pDX, int nIDC, CString* value)
	{
		int h = AfxDlgItemHandle(pDX, nIDC);
		pDX->m_idLastControl = nIDC;
		pDX->m_bEditLastControl = 1;
		if (h == 0) return;
		if (pDX->m_bSaveAndValidate != 0)
		{
			AtlStrSet(value, AfxGetWindowText(h));
		}
		else
		{
			SetWindowTextW((HWND__*)(nint)h, AtlStrChars(value));
		}
	}

	internal static string AfxGetWindowText(int h)
	{
		int n = SendMessageW((HWND__*)(nint)h, 0x0Eu, 0u, 0);      // WM_GETTEXTLENGTH
		if (n <= 0) return "";
		char* buf = (char*)malloc((uint)(n + 1) * 2);
		int got = SendMessageW((HWND__*)(nint)h, 0x0Du, (uint)(n + 1), (int)(nint)buf); // WM_GETTEXT
		string s = new string(buf, 0, Math.Max(0, Math.Min(got, n)));
		free(buf);
		return s;
	}

	internal static void DDX_Check(CDataExchange* pDX, int nIDC, int* value)
	{
		int h = AfxDlgItemHandle(pDX, nIDC);
		pDX->m_idLastControl = nIDC;
		pDX->m_bEditLastControl = 0;
		if (h == 0) return;
		if (pDX->m_bSaveAndValidate != 0)
			*value = SendMessageW((HWND__*)(nint)h, 0xF0u, 0u, 0);     // BM_GETCHECK
		else
			SendMessageW((HWND__*)(nint)h, 0xF1u, (uint)*value, 0);     // BM_SETCHECK
	}

	// DDX_Radio: the group starts at nIDC and runs over the following radio buttons up to the next WS_GROUP.
	internal static void DDX_Radio(CDataExchange* pDX, int nIDC, int* value)
	{
		int h = AfxDlgItemHandle(pDX, nIDC);
		pDX->m_idLastControl = nIDC;
		pDX->m_bEditLastControl = 0;
		if (h == 0) return;
		if (pDX->m_bSaveAndValidate != 0) *value = -1;
		int index = 0;
		int cur = h;
		while (cur != 0)
		{
			if (pDX->m_bSaveAndValidate != 0)
			{
				if (SendMessageW((HWND__*)(nint)cur, 0xF0u, 0u, 0) != 0) *value = index;
			}
			else
			{
				SendMessageW((HWND__*)(nint)cur, 0xF1u, index == *value ? 1u : 0u, 0);
			}
			index++;
			cur = (int)(nint)GetWindow((HWND__*)(nint)cur, 2u);        // GW_HWNDNEXT
			if (cur == 0) break;
			uint style = (uint)GetWindowLongW((HWND__*)(nint)cur, -16);
			uint type = style & 0xF;
			if ((style & 0x20000) != 0 || (type != 4 && type != 9)) break; // WS_GROUP, BS_RADIOBUTTON, BS_AUTORADIOBUTTON
		}
	}

	// DDV_MaxChars: limit the edit when loading; refuse a longer text when saving.
	internal static void DDV_MaxChars(CDataExchange* pDX, CString* value, int nChars)
	{
		int h = AfxDlgItemHandle(pDX, pDX->m_idLastControl);
		if (pDX->m_bSaveAndValidate == 0)
		{
			if (h != 0 && pDX->m_bEditLastControl != 0) SendMessageW((HWND__*)(nint)h, 0xC5u, (uint)nChars, 0); // EM_LIMITTEXT
			return;
		}
		if (AtlStrLength(value) > nChars)
		{
			fixed (char* msg = "Enter no more than " + nChars + " characters.")
			{
				MessageBoxW((void*)null, msg, null, 0x30u);
			}
			if (h != 0) SetFocus((HWND__*)(nint)h);
			AfxThrowUserException();
		}
	}

	// ---- CPropertyPage ----
	// CPropertyPage::GetPSP: the page's PROPSHEETPAGE (m_psp at +148 points to it).
	internal static void* PropertyPageGetPSP(CPropertyPage* page)
	{
		int* slot = (int*)((byte*)page + 148);
		if (*slot == 0)
		{
			int* psp = (int*)malloc(52);
			psp[0] = 52;
			psp[3] = *(int*)((byte*)page + 120);
			*slot = (int)(nint)psp;
		}
		return (void*)(nint)(uint)*slot;
	}

	// CPropertyPage::OnSetActive: the first activation finds the controls loaded by OnInitDialog.
	internal static int PropertyPageOnSetActive(CPropertyPage* page)
	{
		AfxWndInfo info = AfxInfo(page);
		if (info.FirstSetActive) info.FirstSetActive = false;
		else WndUpdateData((CWnd*)page, 0);
		return 1;
	}
	// CPropertyPage::OnKillActive
	internal static int PropertyPageOnKillActive(CPropertyPage* page) => WndUpdateData((CWnd*)page, 1) != 0 ? 1 : 0;
	// CPropertyPage::OnWizardNext / OnWizardBack: go to the next / previous page.
	internal static int PropertyPageOnWizardNext(CPropertyPage* page) => 0;
	internal static int PropertyPageOnWizardBack(CPropertyPage* page) => 0;

	// ---- CPropertySheet ----
	internal static int AfxSheetPageCount(CPropertySheet* sheet) => sheet->m_pages.m_nSize;
	internal static CPropertyPage* AfxSheetPage(CPropertySheet* sheet, int i)
		=> i < 0 || i >= sheet->m_pages.m_nSize ? null : (CPropertyPage*)(nint)(uint)((int*)(nint)(uint)sheet->m_pages.m_pData)[i];

	// CPropertySheet::AddPage
	internal static void PropertySheetAddPage(CPropertySheet* sheet, CPropertyPage* page)
	{
		CPtrArray* a = &sheet->m_pages;
		if (a->m_nSize >= a->m_nMaxSize)
		{
			int max = a->m_nMaxSize < 4 ? 8 : a->m_nMaxSize * 2;
			int* data = (int*)malloc((uint)max * 4);
			for (int i = 0; i < a->m_nSize; i++) data[i] = ((int*)(nint)(uint)a->m_pData)[i];
			if (a->m_pData != 0) free((void*)(nint)(uint)a->m_pData);
			a->m_pData = (int)(nint)data;
			a->m_nMaxSize = max;
		}
		((int*)(nint)(uint)a->m_pData)[a->m_nSize++] = (int)(nint)page;
		AfxWndInfo sinfo = AfxInfo(sheet);
		sinfo.Kind = AfxKind.Sheet;
		AfxWndInfo pinfo = AfxInfo(page);
		pinfo.Kind = AfxKind.Page;
		int h = AfxHandleOf(sheet);
		if (h != 0) AfxSheetAddTab(sheet, a->m_nSize - 1);
	}

	private static int AfxSheetTab(CPropertySheet* sheet)
	{
		int h = AfxHandleOf(sheet);
		return h == 0 ? 0 : (int)(nint)GetDlgItem((HWND__*)(nint)h, AFX_IDC_TAB_CONTROL);
	}

	// One tab per page, titled by the page's PSP title when it has one.
	private static void AfxSheetAddTab(CPropertySheet* sheet, int index)
	{
		int tab = AfxSheetTab(sheet);
		if (tab == 0) return;
		CPropertyPage* page = AfxSheetPage(sheet, index);
		int* psp = (int*)PropertyPageGetPSP(page);
		char* title = null;
		if ((psp[1] & 8) != 0 && (uint)psp[5] > 0xFFFF) title = (char*)(nint)(uint)psp[5];
		int* item = (int*)malloc(28);
		item[0] = 1;                                  // TCIF_TEXT
		item[3] = (int)(nint)(title != null ? title : AtlStrNil());
		SendMessageW((HWND__*)(nint)tab, 0x133Eu, (uint)index, (int)(nint)item); // TCM_INSERTITEMW
		free(item);
	}

	// Make the page's window (first activation): WM_CREATE, then OnInitDialog.
	private static void AfxSheetCreatePage(CPropertySheet* sheet, CPropertyPage* page)
	{
		if (((CWnd*)page)->m_hWnd != null) return;
		AfxWndInfo info = AfxInfo(page);
		info.Kind = AfxKind.Page;
		info.FirstSetActive = true;
		int* psp = (int*)PropertyPageGetPSP(page);
		AfxCreateDialogWindow((CWnd*)page, AfxHandleOf(sheet), psp[3], "", WS_CHILD);
		AfxVtblOf(page)->OnInitDialog((CWnd*)page);
	}

	// Switch pages: OnKillActive on the old page (it may refuse), OnSetActive on the new.
	internal static int AfxSheetActivate(CPropertySheet* sheet, int index)
	{
		AfxWndInfo info = AfxInfo(sheet);
		CPropertyPage* page = AfxSheetPage(sheet, index);
		if (page == null) return 0;
		if (AfxHandleOf(sheet) == 0)
		{
			info.ActivePage = index;
			sheet->m_psh_nStartPage = (uint)index;
			return 1;
		}
		CPropertyPage* old = AfxSheetPage(sheet, info.ActivePage);
		if (old != null && old != page && ((CWnd*)old)->m_hWnd != null)
		{
			if (AfxVtblOf(old)->OnKillActive((CWnd*)old) == 0) return 0;
			ShowWindow(((CWnd*)old)->m_hWnd, 0);
		}
		AfxSheetCreatePage(sheet, page);
		info.ActivePage = index;
		int tab = AfxSheetTab(sheet);
		if (tab != 0) SendMessageW((HWND__*)(nint)tab, 0x130Cu, (uint)index, 0);   // TCM_SETCURSEL
		AfxVtblOf(page)->OnSetActive((CWnd*)page);
		ShowWindow(((CWnd*)page)->m_hWnd, 5);
		return 1;
	}

	// CPropertySheet::SetActivePage (by index)
	internal static int PropertySheetSetActivePage(CPropertySheet* sheet, int nPage) => AfxSheetActivate(sheet, nPage);
	internal static int PropertySheetSetActivePage(CPropertySheet* sheet, uint nPage) => AfxSheetActivate(sheet, (int)nPage);

	// CPropertySheet::GetActivePage
	internal static CPropertyPage* PropertySheetGetActivePage(CPropertySheet* sheet)
	{
		AfxWndInfo info = AfxInfo(sheet);
		int i = info.ActivePage >= 0 ? info.ActivePage : (int)sheet->m_psh_nStartPage;
		return AfxSheetPage(sheet, i);
	}

	// CPropertySheet::EnableStackedTabs
	internal static void PropertySheetEnableStackedTabs(CPropertySheet* sheet, int bStacked) => sheet->m_bStacked = bStacked;
	// CPropertySheet::PreTranslateMessage: nothing of its own headless.
	internal static int PropertySheetPreTranslateMessage(CPropertySheet* sheet, tagMSG* pMsg) => WndPreTranslateMessage((CWnd*)sheet, pMsg);

	// CPropertySheet::DoModal
	internal static int PropertySheetDoModal(CPropertySheet* sheet)
	{
		CWnd* obj = (CWnd*)sheet;
		AfxWndInfo info = AfxInfo(sheet);
		info.Kind = AfxKind.Sheet;
		info.Ended = false;
		info.Result = -1;
		int start = info.ActivePage >= 0 ? info.ActivePage : (int)sheet->m_psh_nStartPage;
		info.ActivePage = -1;
		bool wizard = (sheet->m_psh_dwFlags & (0x20 | 0x1000000 | 0x4000)) != 0;
		int parent = AfxHandleOf((CWnd*)(nint)(uint)sheet->m_pParentWnd);
		int h = AfxCreateDialogWindow(obj, parent, 0, AtlStrToString(&sheet->m_strCaption), WS_POPUP | WS_CAPTION | WS_SYSMENU | WS_VISIBLE);
		AfxWndCreate(h, AFX_IDC_TAB_CONTROL, "SysTabControl32", "", WS_CHILD | WS_VISIBLE);
		if (wizard)
		{
			AfxWndCreate(h, ID_WIZBACK, "Button", "< &Back", WS_CHILD | WS_VISIBLE);
			AfxWndCreate(h, ID_WIZNEXT, "Button", "&Next >", WS_CHILD | WS_VISIBLE);
			AfxWndCreate(h, ID_WIZFINISH, "Button", "Finish", WS_CHILD | WS_VISIBLE);
			AfxWndCreate(h, 2, "Button", "Cancel", WS_CHILD | WS_VISIBLE);
		}
		else
		{
			AfxWndCreate(h, 1, "Button", "OK", WS_CHILD | WS_VISIBLE);
			AfxWndCreate(h, 2, "Button", "Cancel", WS_CHILD | WS_VISIBLE);
			AfxWndCreate(h, ID_APPLY_NOW, "Button", "&Apply", WS_CHILD | WS_VISIBLE);
		}
		for (int i = 0; i < AfxSheetPageCount(sheet); i++) AfxSheetAddTab(sheet, i);
		if (AfxSheetPageCount(sheet) > 0) AfxSheetActivate(sheet, start < 0 || start >= AfxSheetPageCount(sheet) ? 0 : start);
		AfxVtblOf(obj)->OnInitDialog(obj);
		int result = AfxRunModalLoop(obj);
		AfxDestroyDialogWindow(obj);
		for (int i = 0; i < AfxSheetPageCount(sheet); i++)
		{
			CWnd* p = (CWnd*)AfxSheetPage(sheet, i);
			if (p->m_hWnd != null) AfxDetach(p);
			AfxInfo(p).FirstSetActive = true;
		}
		return result;
	}

	// The sheet's own buttons and tab changes (CPropertySheet with the system's property sheet behind it).
	private static bool AfxSheetHandle(CWnd* obj, uint msg, uint wParam, int lParam, out int result)
	{
		result = 0;
		AfxWndInfo info = AfxInfo(obj);
		if (info.Kind == AfxKind.Dialog && msg == 0x10) { AfxVtblOf(obj)->OnCancel(obj); return true; } // WM_CLOSE
		if (info.Kind != AfxKind.Sheet) return false;
		CPropertySheet* sheet = (CPropertySheet*)obj;
		CPropertyPage* active = AfxSheetPage(sheet, info.ActivePage);
		CWnd* a = (CWnd*)active;
		if (msg == 0x10) { msg = WM_COMMAND; wParam = 2; } // WM_CLOSE as Cancel
		if (msg == 0x471)                    // PSM_PRESSBUTTON (back, next, finish, OK, apply, cancel): posted as the button's command
		{
			int[] ids = { ID_WIZBACK, ID_WIZNEXT, ID_WIZFINISH, 1, ID_APPLY_NOW, 2 };
			if (wParam <= 5) PostMessageW(AfxHandleOf(obj), WM_COMMAND, ids[wParam], 0);
			return true;
		}
		if (msg == WM_COMMAND && (wParam >> 16) == 0)
		{
			int id = (int)(wParam & 0xFFFF);
			switch (id)
			{
				case 1:
				case ID_APPLY_NOW:
					if (a != null && AfxVtblOf(a)->OnKillActive(a) == 0) return true;
					for (int i = 0; i < AfxSheetPageCount(sheet); i++)
					{
						CWnd* p = (CWnd*)AfxSheetPage(sheet, i);
						if (p->m_hWnd != null && AfxVtblOf(p)->OnApply(p) == 0) { AfxSheetActivate(sheet, i); return true; }
					}
					if (id == 1) AfxEndDialog(obj, 1);
					return true;
				case 2:
					if (a != null && AfxVtblOf(a)->OnQueryCancel(a) == 0) return true;
					for (int i = 0; i < AfxSheetPageCount(sheet); i++)
					{
						CWnd* p = (CWnd*)AfxSheetPage(sheet, i);
						if (p->m_hWnd != null) AfxVtblOf(p)->OnReset(p);
					}
					AfxEndDialog(obj, 2);
					return true;
				case ID_WIZBACK:
				case ID_WIZNEXT:
					{
						if (a == null) return true;
						int r = id == ID_WIZNEXT ? AfxVtblOf(a)->OnWizardNext(a) : AfxVtblOf(a)->OnWizardBack(a);
						if (r == -1) return true;
						int target = r == 0 ? info.ActivePage + (id == ID_WIZNEXT ? 1 : -1) : AfxSheetFindTemplate(sheet, r);
						if (target >= 0) AfxSheetActivate(sheet, target);
						return true;
					}
				case ID_WIZFINISH:
					if (a != null && AfxVtblOf(a)->OnWizardFinish(a) == 0) return true;
					AfxEndDialog(obj, ID_WIZFINISH);
					return true;
			}
			return false;
		}
		if (msg == WM_NOTIFY && lParam != 0)
		{
			tagNMHDR* nm = (tagNMHDR*)(nint)lParam;
			if (nm->idFrom == AFX_IDC_TAB_CONTROL && nm->code == -552)       // TCN_SELCHANGING
			{
				result = a != null && AfxVtblOf(a)->OnKillActive(a) == 0 ? 1 : 0;
				return true;
			}
			if (nm->idFrom == AFX_IDC_TAB_CONTROL && nm->code == -551)       // TCN_SELCHANGE
			{
				int sel = SendMessageW((HWND__*)(nint)nm->hwndFrom, 0x130Bu, 0u, 0); // TCM_GETCURSEL
				if (sel >= 0 && sel != info.ActivePage) AfxSheetActivate(sheet, sel);
				return true;
			}
		}
		if (msg == 0x465) // PSM_SETCURSEL: index in wParam, or the page's handle in lParam
		{
			int index = (int)wParam;
			if (lParam != 0)
			{
				for (int i = 0; i < AfxSheetPageCount(sheet); i++)
				{
					if ((nint)AfxSheetPage(sheet, i) == lParam || AfxHandleOf(AfxSheetPage(sheet, i)) == lParam) index = i;
				}
			}
			result = AfxSheetActivate(sheet, index);
			return true;
		}
		return false;
	}

	private static int AfxSheetFindTemplate(CPropertySheet* sheet, int templateId)
	{
		for (int i = 0; i < AfxSheetPageCount(sheet); i++)
		{
			int* psp = (int*)PropertyPageGetPSP(AfxSheetPage(sheet, i));
			if (psp[3] == templateId) return i;
		}
		return -1;
	}
}
