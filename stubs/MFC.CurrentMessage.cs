// Stands in for two small pieces of outside code that the info tooltips use:
// - MFC's CWnd::GetCurrentMessage (the message the window procedure is handling, AfxGetThreadState()->m_lastSentMsg).
//   The MFC stand-in's message dispatch records each message with AfxSetCurrentMessage before calling the handler.
// - user32 LoadStringW: the applet's string table was a resource that is not in the code, so no string
//   is found (0, the buffer holds an empty string), as Windows answers for a missing id.

internal partial class Module1
{
	// MSG (32-bit layout): hwnd +0, message +4, wParam +8, lParam +12, time +16, pt +20.
	private static unsafe tagMSG* afxLastSentMsg;

	/// <summary>
	/// The stub never sets pt, unlike MFC, which fills time and pt from GetMessageTime and
	/// GetMessagePos.
	/// </summary>
	internal static unsafe tagMSG* GetCurrentMessage()
	{
		if (afxLastSentMsg == null)
		{
			afxLastSentMsg = (tagMSG*)@new(28u);
		}
		return afxLastSentMsg;
	}

	internal static unsafe void AfxSetCurrentMessage(HWND__* hWnd, uint message, uint wParam, int lParam)
	{
		byte* msg = (byte*)GetCurrentMessage();
		if (msg == null)
		{
			return;
		}
		*(int*)msg = (int)(nint)hWnd;
		*(uint*)(msg + 4) = message;
		*(uint*)(msg + 8) = wParam;
		*(int*)(msg + 12) = lParam;
		*(uint*)(msg + 16) = (uint)System.Environment.TickCount;
	}

	internal static unsafe int LoadStringW(HINSTANCE__* hInstance, uint uID, char* lpBuffer, int cchBufferMax)
	{
		if (lpBuffer != null && cchBufferMax > 0)
		{
			lpBuffer[0] = '\0';
		}
		return 0;
	}
}
