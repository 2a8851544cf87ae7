// KeyInputDlg (enter a network key): members missing from StatisticsPage.cs.
// Layout used (offsets from the edit group at dialog+24): +4 key edit (4067), +8 confirm edit (4036),
// +24 key is encrypted, +28 placeholder shown, +32 the key (65 wide chars).

internal unsafe partial class Module1
{
	// Shows a placeholder in an edit of the group while the key is encrypted: the key itself cannot be shown.
	// KeyInputResetEditGroup calls it for both edits, marks the placeholder (+28) and disables "show key" (4056).
	internal static void KeyInputShowPlaceholder(KeyInputDlg* dialog, HWND__* hWndEdit)
	{
		if (hWndEdit == null)
		{
			return;
		}
		// The placeholder has a fixed length, so it shows nothing of the real key's length.
		fixed (char* placeholder = "********")
		{
			SetWindowTextW(hWndEdit, placeholder);
		}
	}

	// Shows or obscures the key in both edits of the group (EM_SETPASSWORDCHAR through KeyInputSetObscure),
	// then redraws them when asked.
	internal static void KeyInputShowKey(KeyInputDlg* dialog, int bShowKey, KeyInputDlg._tKeyInEditGroup* pEditGroup, int bRedraw)
	{
		if (pEditGroup == null)
		{
			return;
		}
		// bShowKey 0 obscures both edits and any nonzero value shows both, so the two edits always
		// end in the same state.
		int obscure = bShowKey == 0 ? 1 : 0;
		HWND__* keyEdit = (HWND__*)*(int*)((nint)pEditGroup + 4);
		HWND__* confirmEdit = (HWND__*)*(int*)((nint)pEditGroup + 8);
		KeyInputSetObscure(dialog, keyEdit, obscure);
		KeyInputSetObscure(dialog, confirmEdit, obscure);
		// With bRedraw 0, repainting is left to the caller. Otherwise the whole client area of
		// each edit is invalidated and erased.
		if (bRedraw != 0)
		{
			InvalidateRect(keyEdit, null, 1);
			InvalidateRect(confirmEdit, null, 1);
		}
	}
}
