using System;

// Message maps and class objects of the pages Status, Statistics, Site Monitor, Diagnostics, Information and
// Connection management and their controls, in the MFC stand-in's form (stubs/MFC.cs:
// AfxNewMessageMap/AfxMapEntry, AfxNewRuntimeClass). Only the entries the files prove: the handler's form
// (OnCreate is WM_CREATE, OnDestroy WM_DESTROY, (uint nFlags, CPoint) a mouse message, (tagNMHDR*, int*) a
// notification of the control the code names) and ID_HELP for the pages' help handlers. Each map is made once.
internal unsafe partial class Module1
{
	// WM_CREATE, WM_DESTROY, WM_NOTIFY, WM_COMMAND and WM_TIMER are the MFC stand-in's (stubs/MFC.cs).
	const uint WM_SETFOCUS = 0x0007, WM_KILLFOCUS = 0x0008, WM_GETDLGCODE = 0x0087;
	/// <summary>
	/// These are the standard Win32 message numbers. An entry keyed to a wrong number never fires,
	/// and nothing reports it.
	/// </summary>
	const uint WM_KEYUP = 0x0101, WM_LBUTTONDOWN = 0x0201, WM_LBUTTONUP = 0x0202, WM_CAPTURECHANGED = 0x0215;
	const uint ID_HELP = 0xE146;
	/// <summary>
	/// The Windows headers define notification codes as negative numbers, and they are stored here
	/// in their 32-bit two's-complement form: -3 becomes 0xFFFFFFFD, and LVN_ITEMCHANGED is -100 -
	/// 1 = -101.
	/// </summary>
	const uint NM_DBLCLK = unchecked((uint)-3), NM_CUSTOMDRAW = unchecked((uint)-12), LVN_ITEMCHANGED = unchecked((uint)-101);

	static AFX_MSGMAP* statusPageMap, statisticsPageMap, connMgmtPageMap, diagsPageMap, infoPageMap, siteMonPageMap;
	static AFX_MSGMAP* netDisplayListMap, headerCtrlExMap, sortableHeaderMap, pushMenuBtnMap, viewSelectorMap, statusBarMap, siteMonCtxMenuMap;

	// CStatusPage: help, destroy.
	internal static AFX_MSGMAP* StatusPageGetThisMessageMap()
	{
		if (statusPageMap != null)
			return statusPageMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		// The entry matches the id range ID_HELP..ID_HELP with code 0, so only the help command
		// reaches this handler.
		AfxMapEntry(map, 0, WM_COMMAND, 0, ID_HELP, ID_HELP, AfxSig.vv, (delegate*<CStatusPage*, void>)&StatusPageOnHelp);
		AfxMapEntry(map, 1, WM_DESTROY, 0, 0, 0, AfxSig.vv, (delegate*<CStatusPage*, void>)&StatusPageOnDestroy);
		return statusPageMap = map;
	}

	// StatisticsPage: help, destroy (no OnTimer handler is in the files).
	internal static AFX_MSGMAP* StatisticsPageGetThisMessageMap()
	{
		if (statisticsPageMap != null)
			return statisticsPageMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		AfxMapEntry(map, 0, WM_COMMAND, 0, ID_HELP, ID_HELP, AfxSig.vv, (delegate*<StatisticsPage*, void>)&StatisticsPageOnHelp);
		AfxMapEntry(map, 1, WM_DESTROY, 0, 0, 0, AfxSig.vv, (delegate*<StatisticsPage*, void>)&StatisticsPageOnDestroy);
		return statisticsPageMap = map;
	}

	// ConnMgmtPage: help, the timers, and the rule list 4194 (selection change starts the selection timer,
	// double click edits the rule, custom draw greys read-only rules); destroy (ConnMgmtPageOnDestroy: the base's OnDestroy, then
	// stop the timers).
	internal static AFX_MSGMAP* ConnMgmtPageGetThisMessageMap()
	{
		if (connMgmtPageMap != null)
			return connMgmtPageMap;
		// The count given to AfxNewMessageMap must equal the number of entries written at indices
		// 0..n-1. Adding a handler means raising the count as well.
		AFX_MSGMAP* map = AfxNewMessageMap(null, 6);
		AfxMapEntry(map, 0, WM_COMMAND, 0, ID_HELP, ID_HELP, AfxSig.vv, (delegate*<ConnMgmtPage*, void>)&ConnMgmtPageOnHelp);
		// AfxSig.vw passes the timer id as the single uint, so this one handler serves all of the
		// page's timers.
		AfxMapEntry(map, 1, WM_TIMER, 0, 0, 0, AfxSig.vw, (delegate*<ConnMgmtPage*, uint, void>)&ConnMgmtPageOnTimer);
		// Notifications are matched by code and by the sending control's id range, here the single
		// id 4194. The three list entries differ only in their code.
		AfxMapEntry(map, 2, WM_NOTIFY, LVN_ITEMCHANGED, 4194, 4194, AfxSig.vNMHDRpl, (delegate*<ConnMgmtPage*, tagNMHDR*, int*, void>)&ConnMgmtPageOnItemChangedRuleList);
		AfxMapEntry(map, 3, WM_NOTIFY, NM_DBLCLK, 4194, 4194, AfxSig.vNMHDRpl, (delegate*<ConnMgmtPage*, tagNMHDR*, int*, void>)&ConnMgmtPageOnDblClkRuleList);
		AfxMapEntry(map, 4, WM_NOTIFY, NM_CUSTOMDRAW, 4194, 4194, AfxSig.vNMHDRpl, (delegate*<ConnMgmtPage*, tagNMHDR*, int*, void>)&ConnMgmtPageOnCustomDrawRuleList);
		AfxMapEntry(map, 5, WM_DESTROY, 0, 0, 0, AfxSig.vv, (delegate*<ConnMgmtPage*, void>)&ConnMgmtPageOnDestroy);
		return connMgmtPageMap = map;
	}

	// CDiagsPage: help (the buttons' ids are not in the files).
	internal static AFX_MSGMAP* DiagsPageGetThisMessageMap()
	{
		if (diagsPageMap != null)
			return diagsPageMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
		AfxMapEntry(map, 0, WM_COMMAND, 0, ID_HELP, ID_HELP, AfxSig.vv, (delegate*<CDiagsPage*, void>)&DiagsPageOnHelp);
		return diagsPageMap = map;
	}

	// CInfoPage: help.
	internal static AFX_MSGMAP* InfoPageGetThisMessageMap()
	{
		if (infoPageMap != null)
			return infoPageMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
		AfxMapEntry(map, 0, WM_COMMAND, 0, ID_HELP, ID_HELP, AfxSig.vv, (delegate*<CInfoPage*, void>)&InfoPageOnHelp);
		return infoPageMap = map;
	}

	// SiteMonPage: create, destroy, help, and the item changes of the network list 4104.
	internal static AFX_MSGMAP* SiteMonPageGetThisMessageMap()
	{
		if (siteMonPageMap != null)
			return siteMonPageMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 4);
		// AfxSig.@is returns the handler's int. By WM_CREATE's rule, a return of -1 stops the
		// window being created.
		AfxMapEntry(map, 0, WM_CREATE, 0, 0, 0, AfxSig.@is, (delegate*<SiteMonPage*, tagCREATESTRUCTW*, int>)&SiteMonPageOnCreate);
		AfxMapEntry(map, 1, WM_DESTROY, 0, 0, 0, AfxSig.vv, (delegate*<SiteMonPage*, void>)&SiteMonPageOnDestroy);
		AfxMapEntry(map, 2, WM_COMMAND, 0, ID_HELP, ID_HELP, AfxSig.vv, (delegate*<SiteMonPage*, void>)&SiteMonPageOnHelp);
		AfxMapEntry(map, 3, WM_NOTIFY, LVN_ITEMCHANGED, 4104, 4104, AfxSig.vNMHDRpl, (delegate*<SiteMonPage*, tagNMHDR*, int*, void>)&SiteMonPageOnListItemChanged);
		return siteMonPageMap = map;
	}

	// CNetDisplayList: key up (passed to the parent), destroy.
	internal static AFX_MSGMAP* CNetDisplayListGetThisMessageMap()
	{
		if (netDisplayListMap != null)
			return netDisplayListMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		// AfxSig.vwww passes the key's character code, repeat count and flags as three uints.
		AfxMapEntry(map, 0, WM_KEYUP, 0, 0, 0, AfxSig.vwww, (delegate*<CNetDisplayList*, uint, uint, uint, void>)&CNetDisplayList_OnKeyUp);
		AfxMapEntry(map, 1, WM_DESTROY, 0, 0, 0, AfxSig.vv, (delegate*<CNetDisplayList*, void>)&CNetDisplayList_OnDestroy);
		return netDisplayListMap = map;
	}

	// HeaderCtrlEx: destroy, capture changed (ends a divider drag).
	internal static AFX_MSGMAP* HeaderCtrlExGetThisMessageMap()
	{
		if (headerCtrlExMap != null)
			return headerCtrlExMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		AfxMapEntry(map, 0, WM_DESTROY, 0, 0, 0, AfxSig.vv, (delegate*<HeaderCtrlEx*, void>)&HeaderCtrlEx_OnDestroy);
		// AfxSig.vW passes the CWnd* that is taking the capture.
		AfxMapEntry(map, 1, WM_CAPTURECHANGED, 0, 0, 0, AfxSig.vW, (delegate*<HeaderCtrlEx*, CWnd*, void>)&HeaderCtrlEx_OnCaptureChanged);
		return headerCtrlExMap = map;
	}

	// SortableHeaderCtrl: a HeaderCtrlEx (CNetDisplayList +316 is used as both) with no entries of its own.
	internal static AFX_MSGMAP* SortableHeaderCtrlGetThisMessageMap()
	{
		if (sortableHeaderMap != null)
			return sortableHeaderMap;
		// This passes a base-map getter where the others pass null, so lookups fall through to
		// HeaderCtrlEx's entries. With zero entries of its own, every handled message goes to
		// HeaderCtrlEx's handlers.
		return sortableHeaderMap = AfxNewMessageMap(&HeaderCtrlExGetThisMessageMap, 0);
	}

	// PushMenuBtn: dialog code, mouse buttons, focus.
	internal static AFX_MSGMAP* PushMenuBtnGetThisMessageMap()
	{
		if (pushMenuBtnMap != null)
			return pushMenuBtnMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 5);
		// AfxSig.bv returns the handler's uint as the WM_GETDLGCODE result.
		AfxMapEntry(map, 0, WM_GETDLGCODE, 0, 0, 0, AfxSig.bv, (delegate*<PushMenuBtn*, uint>)&PushMenuBtn_OnGetDlgCode);
		AfxMapEntry(map, 1, WM_LBUTTONDOWN, 0, 0, 0, AfxSig.vwp, (delegate*<PushMenuBtn*, uint, CPoint, void>)&PushMenuBtn_OnLButtonDown);
		AfxMapEntry(map, 2, WM_LBUTTONUP, 0, 0, 0, AfxSig.vwp, (delegate*<PushMenuBtn*, uint, CPoint, void>)&PushMenuBtn_OnLButtonUp);
		AfxMapEntry(map, 3, WM_SETFOCUS, 0, 0, 0, AfxSig.vW, (delegate*<PushMenuBtn*, CWnd*, void>)&PushMenuBtn_OnSetFocus);
		AfxMapEntry(map, 4, WM_KILLFOCUS, 0, 0, 0, AfxSig.vW, (delegate*<PushMenuBtn*, CWnd*, void>)&PushMenuBtn_OnKillFocus);
		return pushMenuBtnMap = map;
	}

	// SiteMonViewSelector: destroy.
	internal static AFX_MSGMAP* SiteMonViewSelectorGetThisMessageMap()
	{
		if (viewSelectorMap != null)
			return viewSelectorMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
		AfxMapEntry(map, 0, WM_DESTROY, 0, 0, 0, AfxSig.vv, (delegate*<SiteMonViewSelector*, void>)&SiteMonViewSelectorOnDestroy);
		return viewSelectorMap = map;
	}

	// SiteMonStatusBar: no handler of its own in the files.
	internal static AFX_MSGMAP* SiteMonStatusBarGetThisMessageMap()
	{
		if (statusBarMap != null)
			return statusBarMap;
		// This is an empty map with no base, so no message reaches a handler of this class through
		// it.
		return statusBarMap = AfxNewMessageMap(null, 0);
	}

	// SiteMonCtxMenuBase: create, destroy.
	internal static AFX_MSGMAP* SiteMonCtxMenuBaseGetThisMessageMap()
	{
		if (siteMonCtxMenuMap != null)
			return siteMonCtxMenuMap;
		AFX_MSGMAP* map = AfxNewMessageMap(null, 2);
		AfxMapEntry(map, 0, WM_CREATE, 0, 0, 0, AfxSig.@is, (delegate*<SiteMonCtxMenuBase*, tagCREATESTRUCTW*, int>)&SiteMonCtxMenuBaseOnCreate);
		AfxMapEntry(map, 1, WM_DESTROY, 0, 0, 0, AfxSig.vv, (delegate*<SiteMonCtxMenuBase*, void>)&SiteMonCtxMenuBaseOnDestroy);
		return siteMonCtxMenuMap = map;
	}

	// ---- class objects

	static CRuntimeClass* statusGraphClass, signalCtrlClass, viewSelectorClass;

	// StatusGraphCtrl (a CWnd, StatusGraphCtrlGetBaseClass; its history array ends at +160).
	internal static CRuntimeClass* StatusGraphCtrlGetThisClass()
	{
		if (statusGraphClass == null)
			statusGraphClass = AfxNewRuntimeClass("StatusGraphCtrl", 160, 0xFFFF, StatusGraphCtrlGetBaseClass(), null);
		return statusGraphClass;
	}

	// SignalCtrl (a CWnd, SignalCtrlGetBaseClass; its fields end at +0xB4).
	internal static CRuntimeClass* SignalCtrlGetThisClass()
	{
		if (signalCtrlClass == null)
			signalCtrlClass = AfxNewRuntimeClass("SignalCtrl", 180, 0xFFFF, SignalCtrlGetBaseClass(), null);
		return signalCtrlClass;
	}

	// SiteMonViewSelector: serial (created by SiteMonViewSelectorCreateObject, 180 bytes; its base class getter is vwp), schema 1.
	internal static CRuntimeClass* SiteMonViewSelectorGetThisClass()
	{
		if (viewSelectorClass == null)
			viewSelectorClass = AfxNewRuntimeClass("SiteMonViewSelector", 180, 1, SiteMonViewSelectorGetBaseClass(), &SiteMonViewSelectorCreateObject);
		return viewSelectorClass;
	}
}
