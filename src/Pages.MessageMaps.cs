using System;

// Message maps and class objects of the pages Status, Statistics, Site Monitor, Diagnostics, Information and
// Connection management and their controls, in the MFC stand-in's form (stubs/MFC.cs:
// AfxNewMessageMap/AfxMapEntry, AfxNewRuntimeClass). Only the entries the files prove: the handler's form
// (OnCreate is WM_CREATE, OnDestroy WM_DESTROY, (uint nFlags, CPoint) a mouse message, (tagNMHDR*, int*) a
// notification of the control the code names) and ID_HELP for the pages' help handlers. Each map is made once.
internal unsafe partial class Module1
{
	const uint O2_WM_CREATE = 0x0001, O2_WM_DESTROY = 0x0002, O2_WM_SETFOCUS = 0x0007, O2_WM_KILLFOCUS = 0x0008;
	const uint O2_WM_GETDLGCODE = 0x0087, O2_WM_NOTIFY = 0x004E, O2_WM_COMMAND = 0x0111, O2_WM_TIMER = 0x0113;
	const uint O2_WM_KEYUP = 0x0101, O2_WM_LBUTTONDOWN = 0x0201, O2_WM_LBUTTONUP = 0x0202, O2_WM_CAPTURECHANGED = 0x0215;
	const uint O2_ID_HELP = 0xE146;
	const uint O2_NM_DBLCLK = unchecked((uint)-3), O2_NM_CUSTOMDRAW = unchecked((uint)-12), O2_LVN_ITEMCHANGED = unchecked((uint)-101);

	static AFX_MSGMAP* o2StatusMap, o2StatisticsMap, o2ConnMgmtMap, o2DiagsMap, o2InfoMap, o2SiteMonMap;
	static AFX_MSGMAP* o2NetListMap, o2HeaderExMap, o2SortHeaderMap, o2PushMenuBtnMap, o2ViewSelectorMap, o2StatusBarMap, o2CtxMenuMap;

	// CStatusPage: help, destroy.
	internal static AFX_MSGMAP* wiv()
	{
		if (o2StatusMap != null)
			return o2StatusMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		AfxMapEntry(map, 0, O2_WM_COMMAND, 0, O2_ID_HELP, O2_ID_HELP, AfxSig.vv, (void*)(delegate*<CStatusPage*, void>)&StatusPageOnHelp);
		AfxMapEntry(map, 1, O2_WM_DESTROY, 0, 0, 0, AfxSig.vv, (void*)(delegate*<CStatusPage*, void>)&StatusPageOnDestroy);
		return o2StatusMap = map;
	}

	// StatisticsPage: help, destroy (no OnTimer handler is in the files).
	internal static AFX_MSGMAP* wck()
	{
		if (o2StatisticsMap != null)
			return o2StatisticsMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		AfxMapEntry(map, 0, O2_WM_COMMAND, 0, O2_ID_HELP, O2_ID_HELP, AfxSig.vv, (void*)(delegate*<StatisticsPage*, void>)&StatisticsPageOnHelp);
		AfxMapEntry(map, 1, O2_WM_DESTROY, 0, 0, 0, AfxSig.vv, (void*)(delegate*<StatisticsPage*, void>)&StatisticsPageOnDestroy);
		return o2StatisticsMap = map;
	}

	// ConnMgmtPage: help, the timers, and the rule list 4194 (selection change starts the selection timer,
	// double click edits the rule, custom draw greys read-only rules); destroy (xhq: the base's OnDestroy, then
	// stop the timers).
	internal static AFX_MSGMAP* xga()
	{
		if (o2ConnMgmtMap != null)
			return o2ConnMgmtMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 6);
		AfxMapEntry(map, 0, O2_WM_COMMAND, 0, O2_ID_HELP, O2_ID_HELP, AfxSig.vv, (void*)(delegate*<ConnMgmtPage*, void>)&xgd);
		AfxMapEntry(map, 1, O2_WM_TIMER, 0, 0, 0, AfxSig.vw, (void*)(delegate*<ConnMgmtPage*, uint, void>)&xhk);
		AfxMapEntry(map, 2, O2_WM_NOTIFY, O2_LVN_ITEMCHANGED, 4194, 4194, AfxSig.vNMHDRpl, (void*)(delegate*<ConnMgmtPage*, tagNMHDR*, int*, void>)&xhl);
		AfxMapEntry(map, 3, O2_WM_NOTIFY, O2_NM_DBLCLK, 4194, 4194, AfxSig.vNMHDRpl, (void*)(delegate*<ConnMgmtPage*, tagNMHDR*, int*, void>)&xhm);
		AfxMapEntry(map, 4, O2_WM_NOTIFY, O2_NM_CUSTOMDRAW, 4194, 4194, AfxSig.vNMHDRpl, (void*)(delegate*<ConnMgmtPage*, tagNMHDR*, int*, void>)&xhn);
		AfxMapEntry(map, 5, O2_WM_DESTROY, 0, 0, 0, AfxSig.vv, (void*)(delegate*<ConnMgmtPage*, void>)&xhq);
		return o2ConnMgmtMap = map;
	}

	// CDiagsPage: help (the buttons' ids are not in the files).
	internal static AFX_MSGMAP* txn()
	{
		if (o2DiagsMap != null)
			return o2DiagsMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
		AfxMapEntry(map, 0, O2_WM_COMMAND, 0, O2_ID_HELP, O2_ID_HELP, AfxSig.vv, (void*)(delegate*<CDiagsPage*, void>)&txx);
		return o2DiagsMap = map;
	}

	// CInfoPage: help.
	internal static AFX_MSGMAP* uit()
	{
		if (o2InfoMap != null)
			return o2InfoMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
		AfxMapEntry(map, 0, O2_WM_COMMAND, 0, O2_ID_HELP, O2_ID_HELP, AfxSig.vv, (void*)(delegate*<CInfoPage*, void>)&uiw);
		return o2InfoMap = map;
	}

	// SiteMonPage: create, destroy, help, and the item changes of the network list 4104.
	internal static AFX_MSGMAP* vsc()
	{
		if (o2SiteMonMap != null)
			return o2SiteMonMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 4);
		AfxMapEntry(map, 0, O2_WM_CREATE, 0, 0, 0, AfxSig.@is, (void*)(delegate*<SiteMonPage*, tagCREATESTRUCTW*, int>)&vsf);
		AfxMapEntry(map, 1, O2_WM_DESTROY, 0, 0, 0, AfxSig.vv, (void*)(delegate*<SiteMonPage*, void>)&vsg);
		AfxMapEntry(map, 2, O2_WM_COMMAND, 0, O2_ID_HELP, O2_ID_HELP, AfxSig.vv, (void*)(delegate*<SiteMonPage*, void>)&vta);
		AfxMapEntry(map, 3, O2_WM_NOTIFY, O2_LVN_ITEMCHANGED, 4104, 4104, AfxSig.vNMHDRpl, (void*)(delegate*<SiteMonPage*, tagNMHDR*, int*, void>)&vsz);
		return o2SiteMonMap = map;
	}

	// CNetDisplayList: key up (passed to the parent), destroy.
	internal static AFX_MSGMAP* upx()
	{
		if (o2NetListMap != null)
			return o2NetListMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		AfxMapEntry(map, 0, O2_WM_KEYUP, 0, 0, 0, AfxSig.vwww, (void*)(delegate*<CNetDisplayList*, uint, uint, uint, void>)&CNetDisplayList_OnKeyUp);
		AfxMapEntry(map, 1, O2_WM_DESTROY, 0, 0, 0, AfxSig.vv, (void*)(delegate*<CNetDisplayList*, void>)&CNetDisplayList_OnDestroy);
		return o2NetListMap = map;
	}

	// HeaderCtrlEx: destroy, capture changed (ends a divider drag).
	internal static AFX_MSGMAP* uox()
	{
		if (o2HeaderExMap != null)
			return o2HeaderExMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		AfxMapEntry(map, 0, O2_WM_DESTROY, 0, 0, 0, AfxSig.vv, (void*)(delegate*<HeaderCtrlEx*, void>)&HeaderCtrlEx_OnDestroy);
		AfxMapEntry(map, 1, O2_WM_CAPTURECHANGED, 0, 0, 0, AfxSig.vW, (void*)(delegate*<HeaderCtrlEx*, CWnd*, void>)&HeaderCtrlEx_OnCaptureChanged);
		return o2HeaderExMap = map;
	}

	// SortableHeaderCtrl: a HeaderCtrlEx (CNetDisplayList +316 is used as both) with no entries of its own.
	internal static AFX_MSGMAP* uop()
	{
		if (o2SortHeaderMap != null)
			return o2SortHeaderMap;
		return o2SortHeaderMap = AfxNewMessageMap(&uox, 0);
	}

	// PushMenuBtn: dialog code, mouse buttons, focus.
	internal static AFX_MSGMAP* uvy()
	{
		if (o2PushMenuBtnMap != null)
			return o2PushMenuBtnMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 5);
		AfxMapEntry(map, 0, O2_WM_GETDLGCODE, 0, 0, 0, AfxSig.bv, (void*)(delegate*<PushMenuBtn*, uint>)&PushMenuBtn_OnGetDlgCode);
		AfxMapEntry(map, 1, O2_WM_LBUTTONDOWN, 0, 0, 0, AfxSig.vwp, (void*)(delegate*<PushMenuBtn*, uint, CPoint, void>)&PushMenuBtn_OnLButtonDown);
		AfxMapEntry(map, 2, O2_WM_LBUTTONUP, 0, 0, 0, AfxSig.vwp, (void*)(delegate*<PushMenuBtn*, uint, CPoint, void>)&PushMenuBtn_OnLButtonUp);
		AfxMapEntry(map, 3, O2_WM_SETFOCUS, 0, 0, 0, AfxSig.vW, (void*)(delegate*<PushMenuBtn*, CWnd*, void>)&PushMenuBtn_OnSetFocus);
		AfxMapEntry(map, 4, O2_WM_KILLFOCUS, 0, 0, 0, AfxSig.vW, (void*)(delegate*<PushMenuBtn*, CWnd*, void>)&PushMenuBtn_OnKillFocus);
		return o2PushMenuBtnMap = map;
	}

	// SiteMonViewSelector: destroy.
	internal static AFX_MSGMAP* vwy()
	{
		if (o2ViewSelectorMap != null)
			return o2ViewSelectorMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
		AfxMapEntry(map, 0, O2_WM_DESTROY, 0, 0, 0, AfxSig.vv, (void*)(delegate*<SiteMonViewSelector*, void>)&vxv);
		return o2ViewSelectorMap = map;
	}

	// SiteMonStatusBar: no handler of its own in the files.
	internal static AFX_MSGMAP* vxy()
	{
		if (o2StatusBarMap != null)
			return o2StatusBarMap;
		return o2StatusBarMap = AfxNewMessageMap(null, 0);
	}

	// SiteMonCtxMenuBase: create, destroy.
	internal static AFX_MSGMAP* vyg()
	{
		if (o2CtxMenuMap != null)
			return o2CtxMenuMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		AfxMapEntry(map, 0, O2_WM_CREATE, 0, 0, 0, AfxSig.@is, (void*)(delegate*<SiteMonCtxMenuBase*, tagCREATESTRUCTW*, int>)&vyr);
		AfxMapEntry(map, 1, O2_WM_DESTROY, 0, 0, 0, AfxSig.vv, (void*)(delegate*<SiteMonCtxMenuBase*, void>)&vys);
		return o2CtxMenuMap = map;
	}

	// ---- class objects

	static CRuntimeClass* o2StatusGraphClass, o2SignalClass, o2ViewSelectorClass;

	// StatusGraphCtrl (a CWnd, tsf; its history array ends at +160).
	internal static CRuntimeClass* tsg()
	{
		if (o2StatusGraphClass == null)
			o2StatusGraphClass = AfxNewRuntimeClass("StatusGraphCtrl", 160, 0xFFFF, tsf(), null);
		return o2StatusGraphClass;
	}

	// SignalCtrl (a CWnd, veo; its fields end at +0xB4).
	internal static CRuntimeClass* vep()
	{
		if (o2SignalClass == null)
			o2SignalClass = AfxNewRuntimeClass("SignalCtrl", 180, 0xFFFF, veo(), null);
		return o2SignalClass;
	}

	// SiteMonViewSelector: serial (created by vwo, 180 bytes; its base class getter is vwp), schema 1.
	internal static CRuntimeClass* vwq()
	{
		if (o2ViewSelectorClass == null)
			o2ViewSelectorClass = AfxNewRuntimeClass("SiteMonViewSelector", 180, 1, vwp(), &vwo);
		return o2ViewSelectorClass;
	}
}
