/*
 * Places the controller's network array 124 bytes into the controller.
 */
using ATL;
using std;

internal partial class Module1
{
	internal unsafe static WlNetArray* SiteMonCtlrBaseGetNetArray(SiteMonCtlrBase* controller)
	{
		return (WlNetArray*)((byte*)controller + 124);
	}
}
