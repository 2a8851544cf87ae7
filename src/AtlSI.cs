internal partial class Module1
{
	/// <summary>
	/// Starts the wait cursor on the module state's current app and returns the cursor pointer
	/// unchanged.
	/// </summary>
	internal unsafe static CWaitCursor* WaitCursorConstruct(CWaitCursor* cursor)
	{
		CmdTargetBeginWaitCursor(AfxGetModuleState()->m_pCurrentWinApp);
		return cursor;
	}

	/// <summary>
	/// Sends PSM_GETTABCONTROL (1140) to the sheet window and wraps the tab control handle it
	/// returns as a CWnd.
	/// </summary>
	internal unsafe static CTabCtrl* PropertySheetGetTabControl(CPropertySheet* sheet)
	{
		return (CTabCtrl*)WndFromHandle((HWND__*)SendMessageW(((CWnd*)sheet)->m_hWnd, 1140u, 0u, 0));
	}

	/// <summary>
	/// Sends TCM_SETITEMW (4925) with the item index as wParam and the item structure as lParam.
	/// </summary>
	internal unsafe static int TabCtrlSetItem(CTabCtrl* tab, int nItem, tagTCITEMW* pTabCtrlItem)
	{
		return SendMessageW(((CWnd*)tab)->m_hWnd, 4925u, (uint)nItem, (int)pTabCtrlItem);
	}
}
