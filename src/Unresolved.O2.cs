using System;

// UNRESOLVED (helper O2): members of the pages Status, Statistics, Site Monitor, Diagnostics,
// Information and Connection management that the files call but whose behaviour nothing shows
// (not their callers, their names, or the files beside them). Each has the plainest body its callers
// can go on with (nothing done, 0/null returned). The jobs resting on them are NOT done.
internal unsafe partial class Module1
{
	// ---- static destructors registered with _atexit_m
	internal static void tan() { }
	internal static void tzx() { }
	internal static void ubo() { }
	internal static void ufc() { }
	internal static void uhs() { }
	internal static void ukq() { }
	internal static void ums() { }
	internal static void uyi() { }
	internal static void uuz() { }
	internal static void veh() { }
	internal static void vhk() { }
	internal static void vrf() { }
	internal static void vvi() { }
	internal static void wbm() { }
	internal static void wic() { }
	internal static void xjz() { }
	internal static void xnq() { }
	internal static void xqs() { }

	// ---- Status page: how the status is read and drawn
	internal static void ttd(StatusGraphCtrl* graph) { }
	internal static void ttj(StatusGraphCtrl* graph) { }
	internal static void tth(StatusGraphCtrl* graph, int value) { }
	internal static void tte(StatusGraphCtrl* graph, int scale, int value) { }
	internal static void vex(SignalCtrl* signal) { }
	internal static int vfh(SignalCtrl* signal, tagCREATESTRUCTW* lpCreateStruct) => 0;
	internal static void vfi(SignalCtrl* signal) { }

	// ---- Statistics page: what is displayed
	internal static void wcw(StatisticsPage* page) { }
	internal static void wda(StatisticsPage* page, int bUseDPT) { }
	internal static void wcr(StatisticsPage* page) { }
	internal static void ucr(DPTListPruner* pruner, int age) { }

	// ---- Site Monitor
	internal static int sxz(AdapterData* adapter, AvailNetArray* alist) => 0;
	internal static void vto(SiteMonPage* page) { }
	internal static void vkh(int controller, CWnd* wnd) { }
	internal static void vkj(SiteMonCtlrBase* controller) { }
	internal static void vxs(SiteMonViewSelector* selector, int first, int count) { }
	internal static void vxn(SiteMonViewSelector* selector, CArchive* ar) { }
	internal static void vxn(SiteMonViewSelector* selector) { }
	internal static void vxo(SiteMonViewSelector* selector, CArchive* ar) { }
	internal static void vsx(int menu) { }
	internal static void uqz(CNetDisplayList* list, uint wParam, int lParam) { }
	internal static void urr(CNetDisplayList* list) { }
	internal static void upq(HeaderCtrlEx* header) { }
	internal static int uwo(PushMenuBtn* button, CPoint point) => 0;
	internal static void uwf(PushMenuBtn* button) { }
	internal static void vbf(CQuickList* list, int item, int subitem, CDC* pDC) { }

	// ---- Diagnostics
	internal static void tym(CDiagsPage* page, int bStop) { }
	internal static int ConnectivityDiagsIsBusy(ConnectivityDiagsProcData* data) => 0;
	internal static void* networkCheckContext;
	internal static int IsNetworkAlive(int a, int b, void* context, int d) => 0;
	internal static HWND__* hS64CPADlg;

	// ---- Information page: driver queries
	internal static uint abvh(int adapter, ATL.cj* driverDate) => 0;
	internal static int abvc(int adapter, ATL.cj* driver) => 0;
	internal static uint abvi(int adapter, ATL.cj* driverVersion) => 0;
	internal static int abvq(int adapter, ATL.cj* desc, ushort subvendor, ushort subdevice) => 0;
	internal static int abwl(int adapter) => 0;

	// ---- Connection management page
	internal static void acks(int data) { }
	internal static void xhd(ConnMgmtPage* page) { }
	internal static void xhe(ConnMgmtPage* page) { }
	internal static void xhf(ConnMgmtPage* page, int bNew) { }
	internal static void xhg(ConnMgmtPage* page) { }
	internal static void xhh(ConnMgmtPage* page) { }
	internal static void xhi(ConnMgmtPage* page) { }
	internal static void xik(ConnMgmtPage* page) { }
	internal static void xht(ConnMgmtPage* page) { }
	internal static void xau(CMOptions* options) { }

	// ---- Profiles dialog buttons
	internal static void xsl(ProfilesDlg* dlg) { }
	internal static void xsm(ProfilesDlg* dlg) { }
	internal static void xsn(ProfilesDlg* dlg) { }
	internal static void xso(ProfilesDlg* dlg) { }
	internal static void xsv(ProfilesDlg* dlg) { }

	// ---- message maps whose entries nothing shows (the handlers' messages or ids are not in the files),
	// or whose classes belong to other jobs: no map.
	internal static AFX_MSGMAP* uca() => null; // DPTDisplayListCtrl
	internal static AFX_MSGMAP* ulh() => null; // CLogoCtrl
	internal static AFX_MSGMAP* ufs() => null; // IEDlg
	internal static AFX_MSGMAP* ugf() => null; // IEDlgModeless
	internal static AFX_MSGMAP* uzu() => null; // FFListCtrl
	internal static AFX_MSGMAP* vaj() => null; // CQuickList
	internal static AFX_MSGMAP* vjg() => null; // SiteMonCtlrBase
	internal static AFX_MSGMAP* vew() => null; // SignalCtrl
	internal static AFX_MSGMAP* vfq() => null; // AutoSignalCtrl
	internal static AFX_MSGMAP* xtq() => null; // ProfTreeCtrl
	internal static AFX_MSGMAP* xsa() => null; // ProfilesDlg
	internal static AFX_MSGMAP* xas() => null; // CMOptions
}
