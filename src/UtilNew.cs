internal partial class Module1
{
	/// <summary>
	/// Registers tcv with _atexit_m.
	/// </summary>
	internal unsafe static void tcu()
	{
		_atexit_m((delegate*<void>)&tcv);
	}
}
