// Unresolved (helper M): own members that the files call but whose behaviour nothing shows.
// Each has the plainest body its callers can go on with; the jobs that rest on them are not complete.

internal unsafe partial class Module1
{
	// ActionData initialisation (InitializeActionData): a count followed by that many values; what they fill is not shown.
	internal static void aerc(ActionData* data, int count, params int[] values)
	{
	}

	// tagACTION_ATTRIBUTE_ST's destructor: the structure's members are not shown.
	internal static void aerd(tagACTION_ATTRIBUTE_ST* attribute)
	{
	}
}
