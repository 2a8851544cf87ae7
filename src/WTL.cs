/*
 * Registers tei for exit and wraps two CWnd calls: redrawing a window and the default WM_COPYDATA
 * handling.
 */
using std;

internal partial class Module1
{
	internal unsafe static void teh()
	{
		_atexit_m((delegate*<void>)&tei);
	}

	internal unsafe static int WndRedrawWindow(CWnd* wnd, tagRECT* lpRectUpdate, CRgn* prgnUpdate, uint flags)
	{
		void* ptr2;
		if (prgnUpdate == null)
		{
			void* ptr = null;
			ptr2 = ptr;
		}
		else
		{
			// Passes the region's handle from byte 4 of the CRgn. A null CRgn passes a null
			// region.
			ptr2 = ((void*)*(int*)((nint)(void*)prgnUpdate + 4));
		}
		return RedrawWindow(wnd->m_hWnd, lpRectUpdate, (HRGN__*)ptr2, flags);
	}

	internal unsafe static int WndOnCopyData(CWnd* wnd, CWnd* pWnd, tagCOPYDATASTRUCT* pCopyDataStruct)
	{
		return WndDefault(wnd);
	}
}
