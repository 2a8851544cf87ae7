// Stands in for two members of MSVC's C++ standard library bases (release build):
// std::_Container_base0, the iterator-debugging base that does nothing, and std::exception's
// destructor (32-bit layout: vptr 0, _m_what 4, _m_doFree 8; the message is freed when owned).
internal unsafe partial class Module1
{
	// std::_Container_base0::_Orphan_all(): no iterators are tracked in a release build.
	internal static unsafe void ContainerBase0OrphanAll(std._Container_base0* self)
	{
	}

	// std::exception::~exception()
	internal static unsafe void ExceptionDestroy(std.exception* self)
	{
		var p = (byte*)self;
		if (*(int*)(p + 8) != 0 && *(int*)(p + 4) != 0)
			free((void*)*(int*)(p + 4));
		*(int*)(p + 4) = 0;
		*(int*)(p + 8) = 0;
	}
}
