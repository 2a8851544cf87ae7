/*
 * Registers spz to run at module exit through _atexit_m.
 */
using std;

internal partial class Module1
{
	internal unsafe static void spy()
	{
		_atexit_m((delegate*<void>)&spz);
	}
}
