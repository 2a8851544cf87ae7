// Stands in for MFC (mfc90u): the object model that the applet's classes derive from.
// - Virtual dispatch: the decompiled code calls everything directly, so where MFC calls a virtual of a project
//   class it goes through AfxVtbl, a table of delegate* slots that the project's constructors write at offset 0
//   (a 4-byte slot holding the low-heap address of the table). AfxNewVtbl() makes a table of MFC's base defaults;
//   a constructor copies/overrides slots, casting its own function through its exact type:
//   v->OnKillActive = (delegate*<CWnd*, int>)(delegate*<StatusPage*, int>)&StatusPageOnKillActive;
//   Base constructors for the project's: AfxConstructDialog, AfxConstructPropertyPage, AfxConstructPropertySheet
//   (MFC.Dialogs.cs), AfxConstructWinApp. Message maps: AfxNewMessageMap + AfxMapEntry, handler forms in AfxSig.
// - Runtime classes (CRuntimeClass, IsKindOf, the base classes' GetThisClass), module/thread state, exceptions.
// - Message maps (AFX_MSGMAP/AFX_MSGMAP_ENTRY) and AfxDispatch, which the window model calls for messages it does
//   not handle itself.
// - CWnd attached to the headless window model's handles (small integers), FromHandle, the CWnd members the code calls.
// Dialogs, property sheets/pages and DDX are in MFC.Dialogs.cs; GDI, menus, image lists and controls in MFC.Gdi.cs.
// 32-bit layouts as the code reads them: CWnd::m_hWnd at 32, sizeof(CWnd) 116, CDialog 148, CPropertySheet 204.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// The table of virtuals at offset 0 of every CObject. Slots take the object as the first argument.
internal unsafe struct AfxVtbl
{
	// Mono (arm64) cannot lay out a struct with function-pointer fields: each slot is an nint behind a property
	// of the function-pointer type, so slots are assigned and called like fields.
	private nint _GetRuntimeClass;
	internal delegate*<CObject*, CRuntimeClass*> GetRuntimeClass { get => (delegate*<CObject*, CRuntimeClass*>)_GetRuntimeClass; set => _GetRuntimeClass = (nint)value; }
	private nint _Destructor;
	internal delegate*<CObject*, uint, void*> Destructor { get => (delegate*<CObject*, uint, void*>)_Destructor; set => _Destructor = (nint)value; }            // scalar deleting destructor (flags & 1: free)
	private nint _GetMessageMap;
	internal delegate*<CWnd*, AFX_MSGMAP*> GetMessageMap { get => (delegate*<CWnd*, AFX_MSGMAP*>)_GetMessageMap; set => _GetMessageMap = (nint)value; }
	private nint _PreTranslateMessage;
	internal delegate*<CWnd*, tagMSG*, int> PreTranslateMessage { get => (delegate*<CWnd*, tagMSG*, int>)_PreTranslateMessage; set => _PreTranslateMessage = (nint)value; }
	private nint _PreCreateWindow;
	internal delegate*<CWnd*, tagCREATESTRUCTW*, int> PreCreateWindow { get => (delegate*<CWnd*, tagCREATESTRUCTW*, int>)_PreCreateWindow; set => _PreCreateWindow = (nint)value; }
	private nint _PreSubclassWindow;
	internal delegate*<CWnd*, void> PreSubclassWindow { get => (delegate*<CWnd*, void>)_PreSubclassWindow; set => _PreSubclassWindow = (nint)value; }
	private nint _PostNcDestroy;
	internal delegate*<CWnd*, void> PostNcDestroy { get => (delegate*<CWnd*, void>)_PostNcDestroy; set => _PostNcDestroy = (nint)value; }
	private nint _DoDataExchange;
	internal delegate*<CWnd*, CDataExchange*, void> DoDataExchange { get => (delegate*<CWnd*, CDataExchange*, void>)_DoDataExchange; set => _DoDataExchange = (nint)value; }
	private nint _OnInitDialog;
	internal delegate*<CWnd*, int> OnInitDialog { get => (delegate*<CWnd*, int>)_OnInitDialog; set => _OnInitDialog = (nint)value; }
	private nint _OnOK;
	internal delegate*<CWnd*, void> OnOK { get => (delegate*<CWnd*, void>)_OnOK; set => _OnOK = (nint)value; }
	private nint _OnCancel;
	internal delegate*<CWnd*, void> OnCancel { get => (delegate*<CWnd*, void>)_OnCancel; set => _OnCancel = (nint)value; }
	private nint _OnSetActive;
	internal delegate*<CWnd*, int> OnSetActive { get => (delegate*<CWnd*, int>)_OnSetActive; set => _OnSetActive = (nint)value; }
	private nint _OnKillActive;
	internal delegate*<CWnd*, int> OnKillActive { get => (delegate*<CWnd*, int>)_OnKillActive; set => _OnKillActive = (nint)value; }
	private nint _OnApply;
	internal delegate*<CWnd*, int> OnApply { get => (delegate*<CWnd*, int>)_OnApply; set => _OnApply = (nint)value; }
	private nint _OnReset;
	internal delegate*<CWnd*, void> OnReset { get => (delegate*<CWnd*, void>)_OnReset; set => _OnReset = (nint)value; }
	private nint _OnQueryCancel;
	internal delegate*<CWnd*, int> OnQueryCancel { get => (delegate*<CWnd*, int>)_OnQueryCancel; set => _OnQueryCancel = (nint)value; }
	private nint _OnWizardBack;
	internal delegate*<CWnd*, int> OnWizardBack { get => (delegate*<CWnd*, int>)_OnWizardBack; set => _OnWizardBack = (nint)value; }
	private nint _OnWizardNext;
	internal delegate*<CWnd*, int> OnWizardNext { get => (delegate*<CWnd*, int>)_OnWizardNext; set => _OnWizardNext = (nint)value; }
	private nint _OnWizardFinish;
	internal delegate*<CWnd*, int> OnWizardFinish { get => (delegate*<CWnd*, int>)_OnWizardFinish; set => _OnWizardFinish = (nint)value; }
	private nint _InitInstance;
	internal delegate*<CWinApp*, int> InitInstance { get => (delegate*<CWinApp*, int>)_InitInstance; set => _InitInstance = (nint)value; }
	private nint _ExitInstance;
	internal delegate*<CWinApp*, int> ExitInstance { get => (delegate*<CWinApp*, int>)_ExitInstance; set => _ExitInstance = (nint)value; }
}

// CRuntimeClass, 32-bit layout (static-library MFC: m_pBaseClass at 16). m_pfnCreateObject is a managed
// function pointer, kept after the native part.
internal unsafe partial struct CRuntimeClass
{
	[FieldOffset(0)] internal int m_lpszClassName;   // ANSI name on the low heap
	[FieldOffset(4)] internal int m_nObjectSize;
	[FieldOffset(8)] internal uint m_wSchema;
	[FieldOffset(16)] internal int m_pBaseClass;
	[FieldOffset(20)] internal int m_pNextClass;
	[FieldOffset(24)] internal int m_pClassInit;
	[FieldOffset(28)] internal nint m_pfnCreateObject; // delegate*<CObject*>
}

// Message maps. AFX_MSGMAP: the base map's getter and the entries; AFX_MSGMAP_ENTRY as 32-bit MFC has it,
// with the handler (a delegate*) kept as nint at 20. The entry list ends with an entry whose nSig is AfxSig.end.
internal unsafe partial struct AFX_MSGMAP
{
	[FieldOffset(0)] internal nint pfnGetBaseMap;      // delegate*<AFX_MSGMAP*>, or 0
	[FieldOffset(8)] internal AFX_MSGMAP_ENTRY* lpEntries;
}

[StructLayout(LayoutKind.Explicit, Size = 28)]
internal unsafe struct AFX_MSGMAP_ENTRY
{
	[FieldOffset(0)] internal uint nMessage;
	[FieldOffset(4)] internal uint nCode;               // notification code (WM_COMMAND, WM_NOTIFY)
	[FieldOffset(8)] internal uint nID;
	[FieldOffset(12)] internal uint nLastID;
	[FieldOffset(16)] internal int nSig;                // AfxSig: the handler's form
	[FieldOffset(20)] internal nint pfn;
}

// Handler forms (first argument always the object).
internal enum AfxSig
{
	end = 0,
	vv,         // void f(p)                                   WM_COMMAND, WM_DESTROY, WM_PAINT ...
	vw,         // void f(p, uint wParam)                      WM_TIMER (nIDEvent)
	vNMHDRpl,   // void f(p, tagNMHDR*, int* pResult)          WM_NOTIFY
	lwl,        // int f(p, uint wParam, int lParam)           ON_MESSAGE, ON_REGISTERED_MESSAGE
	@is,        // int f(p, tagCREATESTRUCTW*)                 WM_CREATE
	vwp,        // void f(p, uint nFlags, CPoint point)        mouse messages
	vwww,       // void f(p, uint, uint, uint)                 WM_KEYDOWN, WM_CHAR ...
	vW,         // void f(p, CWnd*)                            WM_SETFOCUS, WM_KILLFOCUS
	vwwW,       // void f(p, uint, uint, CScrollBar*)          WM_HSCROLL, WM_VSCROLL
	bWww,       // int f(p, CWnd*, uint, uint)                 WM_SETCURSOR
	bD,         // int f(p, CDC*)                              WM_ERASEBKGND
	bv,         // int f(p)                                    result-returning command handlers
	vb,         // void f(p, int)                              WM_ENABLE ...
	bNMHDRpl,   // int f(p, tagNMHDR*, int* pResult)           ON_NOTIFY_EX
}

internal unsafe partial struct CPoint
{
	[FieldOffset(0)] internal int x;
	[FieldOffset(4)] internal int y;
}

internal unsafe partial struct CSize
{
	[FieldOffset(0)] internal int cx;
	[FieldOffset(4)] internal int cy;
}

internal unsafe partial struct CRect
{
	[FieldOffset(0)] internal int left;
	[FieldOffset(4)] internal int top;
	[FieldOffset(8)] internal int right;
	[FieldOffset(12)] internal int bottom;
}

internal unsafe partial struct CWnd
{
	[FieldOffset(0)] internal int __vfptr;
	[FieldOffset(32)] internal HWND__* m_hWnd;
}

internal unsafe partial struct CObject
{
	[FieldOffset(0)] internal int __vfptr;
}

// AFX_MODULE_STATE as the code reads it: m_pCurrentWinApp +4, m_hCurrentInstanceHandle +8, m_hCurrentResourceHandle +12.
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AFX_MODULE_STATE
{
	[FieldOffset(0)] internal int m_fSingleThreaded;
	[FieldOffset(4)] internal CWinApp* m_pCurrentWinApp;
	[FieldOffset(8)] internal HINSTANCE__* m_hCurrentInstanceHandle; // 8-byte read of a 4-byte slot (+12 stays 0)
	[FieldOffset(12)] internal int m_hCurrentResourceHandle;
	[FieldOffset(16)] internal int m_lpszCurrentAppName;
	[FieldOffset(31)] byte __end;
}

// An MFC exception thrown as a C# exception; Object is the CException on the low heap (kind by name).
internal unsafe class AfxException : Exception
{
	internal readonly string Kind;
	internal readonly int Cause;
	internal readonly CException* Object;
	internal AfxException(string kind, int cause, CException* obj) : base("MFC " + kind + " (cause " + cause + ")")
	{
		Kind = kind; Cause = cause; Object = obj;
	}
}

internal unsafe partial class Module1
{
	// ---- window model: the only places that touch it ----
	internal static int AfxWndCreate(int parent, int id, string className, string text, uint style)
		=> Win32CreateWindow(parent, id, className, text, style);
	internal static CWnd* AfxWndObject(int h)
	{
		var w = Win32Get(h);
		return w == null ? null : (CWnd*)(nint)(uint)w.Object;
	}
	internal static void AfxWndSetObject(int h, CWnd* p)
	{
		var w = Win32Get(h);
		if (w != null) w.Object = (int)(nint)p;
	}
	// EndDialog was called on the window (the model keeps the result).
	internal static bool AfxWndEnded(int h, out int result)
	{
		var w = Win32Get(h);
		result = w != null ? w.ModalResult : 2;
		return w == null || w.ModalEnded;
	}
	// DestroyWindow: the model sends WM_DESTROY to the window and its children, then drops them.
	internal static void AfxWndDestroy(int h) => DestroyWindow(h);
	internal static void AfxWndSetStyle(int h, int index, uint style)
	{
		var w = Win32Get(h);
		if (w == null) return;
		if (index == -20) { w.ExStyle = style; return; }
		w.Style = style & ~0x18000000u;
		w.Visible = (style & 0x10000000u) != 0;
		w.Enabled = (style & 0x08000000u) == 0;
	}
	// One message of a modal loop (CWinThread::PumpMessage): the PreTranslateMessage of its window, then of each
	// parent, may take it (CWnd::WalkPreTranslateTree); else it is dispatched.
	internal static bool AfxPumpOne()
	{
		tagMSG msg;
		if (!Win32PeekMessage(&msg)) return false;
		for (int h = msg.hwnd; h != 0; h = Win32Get(h)?.Parent ?? 0)
		{
			CWnd* obj = AfxWndObject(h);
			if (obj != null && AfxVtblOf(obj)->PreTranslateMessage(obj, &msg) != 0) return true;
		}
		if (msg.message != 0x12u) DispatchMessageW(&msg); // WM_QUIT is not dispatched
		return true;
	}

	// Called when a modal loop finds nothing to do (headless): return true to keep waiting (a test may drive the
	// dialog from here), false to end the loop with IDCANCEL.
	internal static Func<bool> AfxModalIdle;

	// ---- vtables ----
	internal static AfxVtbl* AfxNewVtbl()
	{
		AfxVtbl* v = (AfxVtbl*)malloc((uint)sizeof(AfxVtbl));
		v->GetRuntimeClass = &AfxDefGetRuntimeClass;
		v->Destructor = &AfxDefDestructor;
		v->GetMessageMap = &AfxDefGetMessageMap;
		v->PreTranslateMessage = &WndPreTranslateMessage;
		v->PreCreateWindow = &WndPreCreateWindow;
		v->PreSubclassWindow = &WndPreSubclassWindow;
		v->PostNcDestroy = &AfxDefVoid;
		v->DoDataExchange = &AfxDefDoDataExchange;
		v->OnInitDialog = &AfxDefOnInitDialog;
		v->OnOK = &AfxDefOnOK;
		v->OnCancel = &AfxDefOnCancel;
		v->OnSetActive = &AfxDefOnSetActive;
		v->OnKillActive = &AfxDefOnKillActive;
		v->OnApply = &AfxDefOnApply;
		v->OnReset = &AfxDefVoid;
		v->OnQueryCancel = &AfxDefTrue;
		v->OnWizardBack = &AfxDefZero;
		v->OnWizardNext = &AfxDefZero;
		v->OnWizardFinish = &AfxDefTrue;
		v->InitInstance = &AfxDefInitInstance;
		v->ExitInstance = &AfxDefExitInstance;
		return v;
	}

	private static AfxVtbl* afxDefaultVtbl;
	internal static AfxVtbl* AfxDefaultVtbl() => afxDefaultVtbl != null ? afxDefaultVtbl : (afxDefaultVtbl = AfxNewVtbl());

	// The object's table (4-byte slot at offset 0); MFC's defaults when the object has none.
	internal static AfxVtbl* AfxVtblOf(void* obj)
	{
		if (obj == null) return AfxDefaultVtbl();
		int v = *(int*)obj;
		return v != 0 ? (AfxVtbl*)(nint)(uint)v : AfxDefaultVtbl();
	}
	internal static void AfxSetVtbl(void* obj, AfxVtbl* v) => *(int*)obj = (int)(nint)v;

	private static CRuntimeClass* AfxDefGetRuntimeClass(CObject* p) => AfxClass("CObject");
	private static void* AfxDefDestructor(CObject* p, uint flags)
	{
		afxInfo.Remove((nint)p);
		if ((flags & 1) != 0) free(p);
		return p;
	}
	private static AFX_MSGMAP* AfxDefGetMessageMap(CWnd* p) => AfxEmptyMap();
	private static void AfxDefVoid(CWnd* p) { }
	private static void AfxDefDoDataExchange(CWnd* p, CDataExchange* pDX) { }
	private static int AfxDefOnInitDialog(CWnd* p) => DialogOnInitDialog((CDialog*)p);
	private static void AfxDefOnOK(CWnd* p) => DialogOnOK((CDialog*)p);
	private static void AfxDefOnCancel(CWnd* p) => AfxEndDialog(p, 2);
	private static int AfxDefOnSetActive(CWnd* p) => PropertyPageOnSetActive((CPropertyPage*)p);
	private static int AfxDefOnKillActive(CWnd* p) => PropertyPageOnKillActive((CPropertyPage*)p);
	private static int AfxDefOnApply(CWnd* p) => 1;
	private static int AfxDefTrue(CWnd* p) => 1;
	private static int AfxDefZero(CWnd* p) => 0;
	private static int AfxDefInitInstance(CWinApp* p) => 1;
	private static int AfxDefExitInstance(CWinApp* p) => 0;

	// ---- runtime classes ----
	private static readonly Dictionary<string, nint> afxClasses = new Dictionary<string, nint>();
	private static CRuntimeClass* afxFirstClass;

	internal static CRuntimeClass* AfxNewRuntimeClass(string name, int size, uint schema, CRuntimeClass* baseClass, delegate*<CObject*> create)
	{
		CRuntimeClass* c = (CRuntimeClass*)malloc(40);
		byte* s = (byte*)malloc((uint)name.Length + 1);
		for (int i = 0; i < name.Length; i++) s[i] = (byte)name[i];
		c->m_lpszClassName = (int)(nint)s;
		c->m_nObjectSize = size;
		c->m_wSchema = schema;
		c->m_pBaseClass = (int)(nint)baseClass;
		c->m_pfnCreateObject = (nint)create;
		return c;
	}

	// MFC's own classes, made once by name; the base follows MFC's hierarchy.
	internal static CRuntimeClass* AfxClass(string name)
	{
		if (afxClasses.TryGetValue(name, out nint c)) return (CRuntimeClass*)c;
		string b; int size;
		switch (name)
		{
			case "CObject": b = null; size = 4; break;
			case "CCmdTarget": b = "CObject"; size = 32; break;
			case "CWnd": b = "CCmdTarget"; size = 116; break;
			case "CDialog": b = "CWnd"; size = 148; break;
			case "CPropertyPage": b = "CDialog"; size = 180; break;
			case "CPropertySheet": b = "CWnd"; size = 204; break;
			case "CBitmapButton": b = "CButton"; size = 164; break;
			case "CWinThread": b = "CCmdTarget"; size = 96; break;
			case "CWinApp": b = "CWinThread"; size = 184; break;
			case "CFile": b = "CObject"; size = 28; break;
			default: b = "CWnd"; size = 116; break; // CButton, CStatic, CTabCtrl, CToolTipCtrl ...
		}
		// Every class made here gets no create function, so CreateObject cannot make any of them,
		// even those MFC creates dynamically, such as CWnd.
		CRuntimeClass* r = AfxNewRuntimeClass(name, size, 0xFFFF, b == null ? null : AfxClass(b), null);
		afxClasses[name] = (nint)r;
		return r;
	}

	internal static void AfxClassInit(CRuntimeClass* pNewClass)
	{
		if (pNewClass == null) return;
		pNewClass->m_pNextClass = (int)(nint)afxFirstClass;
		afxFirstClass = pNewClass;
	}

	// CObject::IsKindOf
	internal static int ObjectIsKindOf(CObject* obj, CRuntimeClass* cls)
	{
		if (obj == null || cls == null) return 0;
		AfxVtbl* v = AfxVtblOf(obj);
		if (v->GetRuntimeClass == null) return 0;
		for (CRuntimeClass* c = v->GetRuntimeClass(obj); c != null; c = (CRuntimeClass*)(nint)(uint)c->m_pBaseClass)
		{
			if (c == cls) return 1;
		}
		return 0;
	}

	internal static CRuntimeClass* DialogGetThisClass() => AfxClass("CDialog");
	internal static CRuntimeClass* PropertySheetGetThisClass() => AfxClass("CPropertySheet");
	internal static CRuntimeClass* PropertyPageGetThisClass() => AfxClass("CPropertyPage");
	internal static CRuntimeClass* WndGetThisClass() => AfxClass("CWnd");
	internal static CRuntimeClass* ButtonGetThisClass() => AfxClass("CButton");
	internal static CRuntimeClass* ToolTipCtrlGetThisClass() => AfxClass("CToolTipCtrl");
	internal static CRuntimeClass* StaticGetThisClass() => AfxClass("CStatic");
	internal static CRuntimeClass* BitmapButtonGetThisClass() => AfxClass("CBitmapButton");
	internal static CRuntimeClass* ObjectGetThisClass() => AfxClass("CObject");
	internal static CRuntimeClass* FileGetThisClass() => AfxClass("CFile");
	internal static CRuntimeClass* CmdTargetGetThisClass() => AfxClass("CCmdTarget");
	internal static CRuntimeClass* TabCtrlGetThisClass() => AfxClass("CTabCtrl");
	internal static CRuntimeClass* WinAppGetThisClass() => AfxClass("CWinApp");

	// ---- module and thread state ----
	private static AFX_MODULE_STATE* afxModuleState;
	private static CWinThread* afxThread;

	internal static AFX_MODULE_STATE* AfxGetModuleState()
	{
		if (afxModuleState == null)
		{
			// The instance and resource handles stay 0 (the one module; the stand-ins load no resources): the code
			// reads the 4-byte slots at +4 and +8 as 8-byte pointers, so each following slot must stay 0.
			afxModuleState = (AFX_MODULE_STATE*)malloc(32);
		}
		return afxModuleState;
	}

	// The current thread: the app object (a CWinThread) once a CWinApp was made, else a plain thread object.
	internal static CWinThread* AfxGetThread()
	{
		CWinApp* app = AfxGetModuleState()->m_pCurrentWinApp;
		if (app != null) return (CWinThread*)app;
		if (afxThread == null) afxThread = (CWinThread*)malloc(96);
		return afxThread;
	}

	// CWinApp::CWinApp for the project's app constructor: the app becomes the module's current app.
	internal static CWinApp* AfxConstructWinApp(CWinApp* app)
	{
		if (*(int*)app == 0) AfxSetVtbl(app, AfxDefaultVtbl());
		AfxGetModuleState()->m_pCurrentWinApp = app;
		return app;
	}

	// AfxFindResourceHandle: the one module holds every resource.
	internal static HINSTANCE__* AfxFindResourceHandle(W32Arg lpszName, W32Arg lpszType) => (HINSTANCE__*)(nint)AfxGetModuleState()->m_hCurrentResourceHandle;
	internal static HINSTANCE__* AfxFindResourceHandle(W32Arg lpszName, uint lpszType) => (HINSTANCE__*)(nint)AfxGetModuleState()->m_hCurrentResourceHandle;

	private static void* afxStringMgr;
	internal static ATL.IAtlStringMgr* AfxGetStringManager()
	{
		if (afxStringMgr == null) afxStringMgr = malloc(16);
		return (ATL.IAtlStringMgr*)afxStringMgr;
	}

	// COM is not used headless; AfxOleInit installs the thread's message filter object (+64) as MFC does.
	internal static int AfxOleInit()
	{
		byte* thread = (byte*)AfxGetThread();
		// Only a 64-byte block is stored. No COleMessageFilter is constructed or registered and
		// OLE is not initialized, unlike MFC's AfxOleInit.
		if (*(int*)(thread + 64) == 0) *(int*)(thread + 64) = (int)(nint)malloc(64);
		return 1;
	}

	// CWaitCursor::CWaitCursor -> CCmdTarget::BeginWaitCursor (app): no cursor headless.
	internal static void CmdTargetBeginWaitCursor(CWinApp* app) { }

	// CSingleLock::Unlock: the lock object's sync object at +0, m_bAcquired at +8.
	internal static int SingleLockUnlock(CSingleLock* singleLock)
	{
		byte* l = (byte*)singleLock;
		// Only the flag is cleared. The sync object's Unlock is never called, unlike MFC, which
		// releases the object when the lock was acquired.
		if (*(int*)(l + 8) != 0) *(int*)(l + 8) = 0;
		return 1;
	}

	// ---- memory ----
	internal static void* OperatorNew(uint nSize) => @new(nSize);
	internal static void OperatorDelete(void* p) => free(p);
	internal static void* OperatorNewArray(uint nSize) => @new(nSize);                     // operator new[]
	internal static void OperatorDeleteArray(void* p) => free(p);                             // operator delete[]
	internal static void OperatorDeleteArray(uint p) => free((void*)(nint)p);

	// ---- exceptions ----
	private static void AfxThrow(string kind, int cause)
	{
		CException* e = (CException*)malloc(16);
		*(int*)((byte*)e + 8) = cause;
		throw new AfxException(kind, cause, e);
	}
	internal static void AfxThrowInvalidArgException() => AfxThrow("CInvalidArgException", 0);
	internal static void AfxThrowMemoryException() => AfxThrow("CMemoryException", 0);
	/// <summary>
	/// The archive name is dropped, where MFC keeps it in the exception's m_strFileName.
	/// </summary>
	internal static void AfxThrowArchiveException(int cause, void* lpszArchiveName) => AfxThrow("CArchiveException", cause);
	internal static void AfxThrowArchiveException(int cause, int lpszArchiveName) => AfxThrow("CArchiveException", cause);
	internal static void AfxThrowOleException(int sc) => AfxThrow("COleException", sc);
	internal static void AfxThrowUserException() => AfxThrow("CUserException", 0);

	// ---- message maps ----
	private static AFX_MSGMAP* afxEmptyMap;
	internal static AFX_MSGMAP* AfxEmptyMap() => afxEmptyMap != null ? afxEmptyMap : (afxEmptyMap = AfxNewMessageMap(null, 0));

	// A map with room for n entries (plus the end entry); fill them with AfxMapEntry.
	internal static AFX_MSGMAP* AfxNewMessageMap(delegate*<AFX_MSGMAP*> getBaseMap, int n)
	{
		AFX_MSGMAP* map = (AFX_MSGMAP*)malloc(16);
		map->pfnGetBaseMap = (nint)getBaseMap;
		map->lpEntries = (AFX_MSGMAP_ENTRY*)malloc((uint)((n + 1) * sizeof(AFX_MSGMAP_ENTRY)));
		return map;
	}

	internal static void AfxMapEntry(AFX_MSGMAP* map, int i, uint nMessage, uint nCode, uint nID, uint nLastID, AfxSig sig, void* pfn)
	{
		AFX_MSGMAP_ENTRY* e = map->lpEntries + i;
		e->nMessage = nMessage; e->nCode = nCode; e->nID = nID; e->nLastID = nLastID; e->nSig = (int)sig; e->pfn = (nint)pfn;
	}

	internal static AFX_MSGMAP_ENTRY* AfxFindEntry(AFX_MSGMAP* map, uint msg, uint code, uint id)
	{
		// A chain of more than 32 base maps is cut off here, while MFC follows the base maps to
		// the end.
		for (int depth = 0; map != null && depth < 32; depth++)
		{
			for (AFX_MSGMAP_ENTRY* e = map->lpEntries; e != null && e->nSig != 0; e++)
			{
				if (e->nMessage == msg && e->nCode == code && id >= e->nID && id <= e->nLastID) return e;
			}
			map = map->pfnGetBaseMap == 0 ? null : ((delegate*<AFX_MSGMAP*>)map->pfnGetBaseMap)();
		}
		return null;
	}

	private const uint WM_CREATE = 1, WM_DESTROY = 2, WM_COMMAND = 0x111, WM_NOTIFY = 0x4E, WM_TIMER = 0x113;

	// Runs the message map of the window's MFC object; the window model calls it for messages it does not handle.
	// Returns the handler's result (0 when no entry matches).
	internal static int AfxDispatch(int hwnd, uint msg, uint wParam, int lParam)
	{
		CWnd* obj = AfxWndObject(hwnd);
		if (obj == null) return 0;
		AfxSetCurrentMessage((HWND__*)(nint)hwnd, msg, wParam, lParam);
		afxCurMsg = msg; afxCurWParam = wParam; afxCurLParam = lParam;
		if (AfxReflect(obj, msg, wParam, lParam, out int reflected)) return reflected;
		bool handled = AfxDispatchMap(obj, msg, wParam, lParam, out int result);
		if (msg == 0x82u) // WM_NCDESTROY: the object lets go of its window (CWnd::OnNcDestroy), then PostNcDestroy
		{
			obj->m_hWnd = null;
			AfxWndSetObject(hwnd, null);
			AfxVtblOf(obj)->PostNcDestroy(obj);
			return 0;
		}
		return handled ? result : AfxDefaultHandling(obj, hwnd, msg, wParam, lParam);
	}

	internal static bool AfxDispatchMap(CWnd* obj, uint msg, uint wParam, int lParam, out int result)
	{
		result = 0;
		AfxVtbl* v = AfxVtblOf(obj);
		AFX_MSGMAP* map = v->GetMessageMap != null ? v->GetMessageMap(obj) : null;
		uint code = 0, id = 0;
		if (msg == WM_COMMAND) { id = wParam & 0xFFFF; code = wParam >> 16; }
		else if (msg == WM_NOTIFY && lParam != 0) { id = ((tagNMHDR*)(nint)lParam)->idFrom; code = (uint)((tagNMHDR*)(nint)lParam)->code; }
		return AfxRunEntry(obj, AfxFindEntry(map, msg, code, id), wParam, lParam, out result);
	}

	// Notifications reflected to the control that sent them (ON_NOTIFY_REFLECT, ON_CONTROL_REFLECT): MFC offers
	// them to the child's map (message + WM_REFLECT_BASE, id 0) before the parent's.
	private static bool AfxReflect(CWnd* parent, uint msg, uint wParam, int lParam, out int result)
	{
		result = 0;
		int child = 0; uint code = 0;
		if (msg == WM_NOTIFY && lParam != 0) { child = ((tagNMHDR*)(nint)lParam)->hwndFrom; code = (uint)((tagNMHDR*)(nint)lParam)->code; }
		else if (msg == WM_COMMAND && lParam != 0) { child = lParam; code = wParam >> 16; }
		if (child == 0) return false;
		CWnd* c = AfxWndObject(child);
		if (c == null || c == parent) return false;
		AfxVtbl* v = AfxVtblOf(c);
		AFX_MSGMAP* map = v->GetMessageMap != null ? v->GetMessageMap(c) : null;
		return AfxRunEntry(c, AfxFindEntry(map, msg + 0xBC00u, code, 0), wParam, lParam, out result);
	}

	internal static bool AfxRunEntry(CWnd* obj, AFX_MSGMAP_ENTRY* e, uint wParam, int lParam, out int result)
	{
		result = 0;
		if (e == null) return false;
		nint f = e->pfn;
		switch ((AfxSig)e->nSig)
		{
			case AfxSig.vv: ((delegate*<CWnd*, void>)f)(obj); break;
			case AfxSig.vw: ((delegate*<CWnd*, uint, void>)f)(obj, wParam); break;
			case AfxSig.vNMHDRpl: { int r = 0; ((delegate*<CWnd*, tagNMHDR*, int*, void>)f)(obj, (tagNMHDR*)(nint)lParam, &r); result = r; break; }
			case AfxSig.bNMHDRpl: { int r = 0; int handled = ((delegate*<CWnd*, tagNMHDR*, int*, int>)f)(obj, (tagNMHDR*)(nint)lParam, &r); result = r; if (handled == 0) return false; break; }
			case AfxSig.lwl: result = ((delegate*<CWnd*, uint, int, int>)f)(obj, wParam, lParam); break;
			case AfxSig.@is: result = ((delegate*<CWnd*, tagCREATESTRUCTW*, int>)f)(obj, (tagCREATESTRUCTW*)(nint)lParam); break;
			case AfxSig.vwp:
				{
					CPoint pt; pt.x = (short)(lParam & 0xFFFF); pt.y = (short)(lParam >> 16);
					((delegate*<CWnd*, uint, CPoint, void>)f)(obj, wParam, pt); break;
				}
			case AfxSig.vwww: ((delegate*<CWnd*, uint, uint, uint, void>)f)(obj, wParam, (uint)lParam & 0xFFFF, (uint)lParam >> 16); break;
			case AfxSig.vW: ((delegate*<CWnd*, CWnd*, void>)f)(obj, wParam == 0 ? null : WndFromHandle((int)wParam)); break;
			case AfxSig.vwwW: ((delegate*<CWnd*, uint, uint, CScrollBar*, void>)f)(obj, wParam & 0xFFFF, wParam >> 16, lParam == 0 ? null : (CScrollBar*)WndFromHandle(lParam)); break;
			case AfxSig.bWww: result = ((delegate*<CWnd*, CWnd*, uint, uint, int>)f)(obj, wParam == 0 ? null : WndFromHandle((int)wParam), (uint)lParam & 0xFFFF, (uint)lParam >> 16); break;
			case AfxSig.bD: result = ((delegate*<CWnd*, CDC*, int>)f)(obj, DcFromHandle((int)wParam)); break;
			case AfxSig.bv: result = ((delegate*<CWnd*, int>)f)(obj); break;
			case AfxSig.vb: ((delegate*<CWnd*, int, void>)f)(obj, (int)wParam); break;
			default: return false;
		}
		return true;
	}

	// What MFC's base classes do with a message that no map entry takes: dialogs end on IDOK/IDCANCEL through
	// OnOK/OnCancel, sheets run their buttons and tab changes (MFC.Dialogs.cs).
	private static int AfxDefaultHandling(CWnd* obj, int hwnd, uint msg, uint wParam, int lParam)
	{
		if (AfxSheetHandle(obj, msg, wParam, lParam, out int r)) return r;
		if (msg == WM_COMMAND && (wParam >> 16) == 0)
		{
			uint id = wParam & 0xFFFF;
			if (AfxInfo(obj).Kind == AfxKind.Dialog)
			{
				if (id == 1) { AfxVtblOf(obj)->OnOK(obj); return 0; }
				if (id == 2) { AfxVtblOf(obj)->OnCancel(obj); return 0; }
			}
		}
		return 0;
	}

	// CWnd::GetCurrentMessage's data for Default().
	private static uint afxCurMsg, afxCurWParam;
	private static int afxCurLParam;

	// CWnd::Default: DefWindowProc of the current message; the headless window has no default behaviour.
	internal static int WndDefault(CWnd* window) => WndDefWindowProc(window, afxCurMsg, afxCurWParam, afxCurLParam);
	// CWnd::DefWindowProc
	internal static int WndDefWindowProc(CWnd* window, uint message, uint wParam, int lParam) => 0;

	// Base-class message handlers (CWnd::OnDestroy, OnSetFocus, OnHScroll, OnVScroll, OnSysColorChange): Default().
	internal static void WndOnDestroy(CWnd* window) => WndDefault(window);
	internal static void WndOnSetFocus(CWnd* window, CWnd* pOldWnd) => WndDefault(window);
	internal static void WndOnHScroll(CWnd* window, uint nSBCode, uint nPos, CScrollBar* pScrollBar) => WndDefault(window);
	internal static void WndOnVScroll(CWnd* window, uint nSBCode, uint nPos, CScrollBar* pScrollBar) => WndDefault(window);
	internal static void WndOnSysColorChange(CWnd* window) => WndDefault(window);

	// ---- CWnd and handles ----
	internal static int AfxHandleOf(void* wnd) => wnd == null ? 0 : (int)(nint)((CWnd*)wnd)->m_hWnd;

	private static readonly Dictionary<int, nint> afxTempWnds = new Dictionary<int, nint>();

	// CWnd::FromHandle: the attached object, else a temporary CWnd kept for the handle.
	internal static CWnd* WndFromHandle(int h)
	{
		if (h == 0) return null;
		CWnd* obj = AfxWndObject(h);
		if (obj != null) return obj;
		// Temporaries stay until AfxAttach takes their handle. MFC deletes its temporary CWnd
		// objects at idle time.
		if (afxTempWnds.TryGetValue(h, out nint t)) return (CWnd*)t;
		CWnd* w = (CWnd*)@new(116);
		AfxSetVtbl(w, AfxDefaultVtbl());
		w->m_hWnd = (HWND__*)(nint)h;
		afxTempWnds[h] = (nint)w;
		return w;
	}
	internal static CWnd* WndFromHandle(HWND__* h) => WndFromHandle((int)(nint)h);
	internal static CWnd* WndFromHandle(W32Arg h) => WndFromHandle(h.I);

	// Attach the object to the handle (CWnd::Attach/SubclassWindow); the window model then dispatches to it.
	internal static int AfxAttach(CWnd* wnd, int h)
	{
		if (wnd == null || h == 0) return 0;
		if (*(int*)wnd == 0) AfxSetVtbl(wnd, AfxDefaultVtbl());
		wnd->m_hWnd = (HWND__*)(nint)h;
		afxTempWnds.Remove(h);
		AfxWndSetObject(h, wnd);
		return 1;
	}
	internal static int AfxDetach(CWnd* wnd)
	{
		int h = AfxHandleOf(wnd);
		if (h != 0 && AfxWndObject(h) == wnd) AfxWndSetObject(h, null);
		if (wnd != null) wnd->m_hWnd = null;
		return h;
	}

	// CWnd::SubclassWindow
	internal static int WndSubclassWindow(CWnd* wnd, HWND__* hWnd)
	{
		int r = AfxAttach(wnd, (int)(nint)hWnd);
		if (r != 0) AfxVtblOf(wnd)->PreSubclassWindow(wnd);
		return r;
	}
	// CWnd::UnsubclassWindow
	internal static HWND__* WndUnsubclassWindow(CWnd* wnd) => (HWND__*)(nint)AfxDetach(wnd);
	// CWnd::PreSubclassWindow, CWnd::PreCreateWindow, CWnd::PreTranslateMessage (bases)
	internal static void WndPreSubclassWindow(CWnd* wnd) { }
	internal static int WndPreCreateWindow(CWnd* wnd, tagCREATESTRUCTW* cs) => 1;
	internal static int WndPreTranslateMessage(CWnd* wnd, tagMSG* pMsg) => 0;

	// CWnd::GetDlgItem: the window model makes a child that is asked for by id on first use.
	internal static CWnd* WndGetDlgItem(CWnd* wnd, int nID)
	{
		int h = AfxHandleOf(wnd);
		if (h == 0) return null;
		return WndFromHandle((int)(nint)GetDlgItem((HWND__*)(nint)h, nID));
	}

	internal static int WndEnableWindow(CWnd* wnd, int bEnable) => wnd == null ? 0 : EnableWindow(wnd->m_hWnd, bEnable);
	internal static int WndShowWindow(CWnd* wnd, int nCmdShow) => wnd == null ? 0 : ShowWindow(wnd->m_hWnd, nCmdShow);

	// CWnd::SetWindowText
	internal static void WndSetWindowText(CWnd* wnd, char* lpszString)
	{
		if (wnd != null) SetWindowTextW(wnd->m_hWnd, lpszString);
	}
	internal static void WndSetWindowText(CWnd* wnd, int lpszString) => WndSetWindowText(wnd, (char*)(nint)lpszString);

	// CWnd::GetDlgCtrlID
	internal static int WndGetDlgCtrlID(CWnd* wnd) => wnd == null ? 0 : GetWindowLongW(wnd->m_hWnd, -12);
	// CWnd::GetStyle
	internal static uint WndGetStyle(CWnd* wnd) => wnd == null ? 0u : (uint)GetWindowLongW(wnd->m_hWnd, -16);

	// CWnd::ModifyStyle / ModifyStyleEx
	internal static int WndModifyStyle(CWnd* wnd, uint dwRemove, uint dwAdd, uint nFlags) => AfxModifyStyle(wnd, -16, dwRemove, dwAdd);
	internal static int WndModifyStyleEx(CWnd* wnd, uint dwRemove, uint dwAdd, uint nFlags) => AfxModifyStyle(wnd, -20, dwRemove, dwAdd);
	/// <summary>
	/// The nFlags of ModifyStyle and ModifyStyleEx never reach here. MFC passes them to
	/// SetWindowPos when they are not 0, but here no frame change or redraw follows.
	/// </summary>
	private static int AfxModifyStyle(CWnd* wnd, int index, uint dwRemove, uint dwAdd)
	{
		if (wnd == null) return 0;
		uint style = (uint)GetWindowLongW(wnd->m_hWnd, index);
		uint newStyle = (style & ~dwRemove) | dwAdd;
		if (style == newStyle) return 0;
		AfxWndSetStyle(AfxHandleOf(wnd), index, newStyle);
		return 1;
	}

	// CWnd::SetFocus
	internal static CWnd* WndSetFocus(CWnd* wnd) => wnd == null ? null : WndFromHandle(SetFocus(wnd->m_hWnd));
	// CWnd::CheckRadioButton
	internal static void WndCheckRadioButton(CWnd* wnd, int nIDFirstButton, int nIDLastButton, int nIDCheckButton)
	{
		for (int id = nIDFirstButton; id <= nIDLastButton; id++)
		{
			CWnd* b = WndGetDlgItem(wnd, id);
			if (b != null) SendMessageW(b->m_hWnd, 0xF1u, id == nIDCheckButton ? 1u : 0u, 0);
		}
	}
	// CButton::GetCheck (on a GetDlgItem result)
	internal static int ButtonGetCheck(CWnd* button) => button == null ? 0 : SendMessageW(button->m_hWnd, 0xF0u, 0u, 0);

	// CWnd::MessageBox
	internal static int WndMessageBoxCore(CWnd* wnd, char* lpszText, char* lpszCaption, uint nType)
		=> MessageBoxW(wnd == null ? null : wnd->m_hWnd, lpszText, lpszCaption, nType);

	// Debug output (OutputDebugString).
	internal static void OutputDebugStringW(char* lpOutputString)
	{
		// Debug.Write is conditional on DEBUG, so a build without it writes nothing here, whereas
		// OutputDebugString always sends the text.
		if (lpOutputString != null) System.Diagnostics.Debug.Write(new string(lpOutputString));
	}
	// wcsstr
	internal static char* CrtWcsstr(char* str, char* sub)
	{
		if (str == null || sub == null) return null;
		if (*sub == 0) return str;
		for (char* p = str; *p != 0; p++)
		{
			char* a = p, b = sub;
			while (*a != 0 && *b != 0 && *a == *b) { a++; b++; }
			if (*b == 0) return p;
		}
		return null;
	}
}
