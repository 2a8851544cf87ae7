internal partial class Module1
{
	/// <summary>
	/// Registers sul with _atexit_m.
	/// </summary>
	internal unsafe static void suk()
	{
		_atexit_m((delegate*<void>)&sul);
	}

	/// <summary>
	/// ANDs the ints at bytes 228 and 224 bitwise: 1 and 1 give 1, while 1 and 2 give 0.
	/// </summary>
	internal unsafe static int WlControlPanelAppIsConnMgmtAllowed(WlControlPanelApp* app)
	{
		return *((int*)app + 57) & *((int*)app + 56);
	}
}
