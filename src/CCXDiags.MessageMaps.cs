// Message maps of the CCX diagnostics dialogs, CBaseDlg, CTabCtrlWithDisable and the app (CCXDiags.cs).
// Only the entries that the code proves are written: a handler's form names its message (OnDestroy, OnSetCursor,
// OnTimer). MainDlgOnRestore and MainDlgOnDiagsComplete (ON_MESSAGE) and BaseDlgOnMessageHandled take
// (wParam, lParam), but nothing names their message ids, so they have no entry.

internal unsafe partial class Module1
{
	/// <summary>
	/// Each map is built on first request and cached here, so later calls return the same pointer.
	/// </summary>
	private static AFX_MSGMAP* baseDlgMap, mainDlgMap, waitDlgMap, outputDlgMap, tabWithDisableMap, wlAppMap;

	// CBaseDlg : CDialog
	internal static AFX_MSGMAP* BaseDlgGetThisMessageMap()
		=> baseDlgMap != null ? baseDlgMap : (baseDlgMap = AfxNewMessageMap(&AfxEmptyMap, 0));

	// CCXDiagsMainDlg : CDialog
	internal static AFX_MSGMAP* MainDlgGetThisMessageMap()
	{
		if (mainDlgMap == null)
		{
			// The entry count 3 must match the entries written below, which use indexes 0 to 2.
			AFX_MSGMAP* map = AfxNewMessageMap(&AfxEmptyMap, 3);
			AfxMapEntry(map, 0, WM_DESTROY, 0, 0, 0, AfxSig.vv, (delegate*<CCXDiagsMainDlg*, void>)&MainDlgOnDestroy);
			AfxMapEntry(map, 1, 0x0020u, 0, 0, 0, AfxSig.bWww, (delegate*<CCXDiagsMainDlg*, CWnd*, uint, uint, int>)&MainDlgOnSetCursor); // WM_SETCURSOR
			AfxMapEntry(map, 2, WM_TIMER, 0, 0, 0, AfxSig.vw, (delegate*<CCXDiagsMainDlg*, uint, void>)&MainDlgOnTimer);
			// The map is cached only after every entry is filled, so a partially filled map is
			// never returned.
			mainDlgMap = map;
		}
		return mainDlgMap;
	}

	// CCXDiagsWaitDlg : CDialog, CCXOutputDialog : CDialog
	internal static AFX_MSGMAP* WaitDlgGetThisMessageMap()
		=> waitDlgMap != null ? waitDlgMap : (waitDlgMap = AfxNewMessageMap(&AfxEmptyMap, 0));
	internal static AFX_MSGMAP* OutputDlgGetThisMessageMap()
		=> outputDlgMap != null ? outputDlgMap : (outputDlgMap = AfxNewMessageMap(&AfxEmptyMap, 0));

	// CTabCtrlWithDisable : CTabCtrl (its key handling is PreTranslateMessage, a virtual)
	internal static AFX_MSGMAP* TabWithDisableGetThisMessageMap()
		=> tabWithDisableMap != null ? tabWithDisableMap : (tabWithDisableMap = AfxNewMessageMap(&AfxEmptyMap, 0));

	// WlControlPanelApp : ControlPanelApp (CWinApp)
	internal static AFX_MSGMAP* WlAppGetThisMessageMap()
		=> wlAppMap != null ? wlAppMap : (wlAppMap = AfxNewMessageMap(&AfxEmptyMap, 0));
}
