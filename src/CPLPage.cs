internal partial class Module1
{
	/// <summary>
	/// Treats the page's parent window as a UserSheet and asks it whether tab iTab is enabled.
	/// </summary>
	internal unsafe static int PropTabIsTabEnabled(PropTab* tab, int iTab)
	{
		return UserSheetIsTabEnabled((UserSheet*)WndFromHandle(GetParent(((CWnd*)tab)->m_hWnd)), iTab);
	}
}
