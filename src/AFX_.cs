/*
 * Registers sxn with _atexit_m so that it runs when the module exits.
 */
using std;

internal partial class Module1
{
	internal unsafe static void sxm()
	{
		_atexit_m((delegate*<void>)&sxn);
	}
}
