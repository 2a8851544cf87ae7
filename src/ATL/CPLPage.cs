internal partial class Module1
{
	internal unsafe static int sqf(PropTab* tab, int iTab)
	{
		return tft((UserSheet*)aefd(GetParent(((CWnd*)tab)->m_hWnd)), iTab);
	}
}
