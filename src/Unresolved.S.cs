// Unresolved (helper S): members that the files call but whose behaviour nothing in the first commit shows.
// Each has the plainest body its callers can go on with; the jobs that rest on them are not complete.

internal partial class Module1
{
	// static destructor that evveto/Module1.2.cs adhe() registers with _atexit_m; what it destroys is not shown
	internal static void adhf()
	{
	}
}
