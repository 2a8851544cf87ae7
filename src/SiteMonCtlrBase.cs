using ATL;
using std;

internal partial class Module1
{
	internal unsafe static WlNetArray* sxq(SiteMonCtlrBase* controller)
	{
		return (WlNetArray*)((byte*)controller + 124);
	}
}
