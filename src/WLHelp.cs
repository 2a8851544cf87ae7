using std;

internal partial class Module1
{
	internal unsafe static void srn()
	{
		_atexit_m((delegate*<void>)&sro);
	}

	internal unsafe static int srp(CWnd* wnd, uint message, uint wParam, int lParam)
	{
		return PostMessageW(wnd->m_hWnd, message, wParam, lParam);
	}
}
