// Stands in for user32 MoveWindow (CWnd::MoveWindow, InfoAndStatusData.cs WndMoveWindow) on the headless window model of Win32.cs:
// the window takes the new position and size (relative to its parent), then gets WM_SIZE as Windows sends it.
internal unsafe partial class Module1
{
	internal static int MoveWindow(W32Arg hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint)
	{
		var w = Win32Get(hWnd.I);
		if (w == null)
		{
			return 0;
		}
		w.X = X;
		w.Y = Y;
		w.Width = nWidth;
		w.Height = nHeight;
		// Only WM_SIZE is sent; Windows also sends WM_MOVE and WM_WINDOWPOSCHANGING/CHANGED.
		SendMessageW(hWnd, 0x0005u, 0u, (nHeight & 0xFFFF) << 16 | (nWidth & 0xFFFF)); // WM_SIZE, SIZE_RESTORED
		if (bRepaint != 0)
		{
			InvalidateRect(hWnd, null, 1);
		}
		return 1;
	}
}
