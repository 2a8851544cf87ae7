// Element destructors of the project's CArray instances, as the array code calls them.
internal unsafe partial class Module1
{
	// DPTDisplayListCtrl::ColumnSpec::~ColumnSpec(): the spec is an int and a CString at +4
	// (see its assignment ColumnSpecAssign); destroying it destroys the string.
	internal static unsafe void ColumnSpecDestroy(DPTDisplayListCtrl.ColumnSpec* self) => StringDestroy((CString*)((byte*)self + 4));
}
