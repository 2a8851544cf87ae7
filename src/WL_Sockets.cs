/*
 * Enters and leaves the session's critical section at byte 24. SessionConstruct must have
 * initialized it, and each lock needs a matching unlock.
 */
using std;

internal partial class Module1
{
	internal unsafe static void SessionLock(Session* session)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)session + 24));
	}

	internal unsafe static void SessionUnlock(Session* session)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)session + 24));
	}
}
