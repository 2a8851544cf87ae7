// Unresolved (helper L): members that the files call but whose behaviour nothing shows.
// Each has the plainest body its callers can go on with; the jobs that rest on them are not done.
internal unsafe partial class Module1
{
	// A CStringT member without arguments that CIpAddrEditDlg's OnOK (xlt) applies to its non-empty
	// text (jobs.md 8: UNKNOWN). Trim/MakeUpper/MakeLower would all fit; nothing shows which.
	internal static unsafe void aenv(ATL.cj* self)
	{
	}
}
