/*
 * Provides the per-element steps for a vector of CString: copy-constructing into raw storage,
 * assigning across a range, destroying a range and moving into uninitialized storage. Each CString
 * takes 4 bytes, so every range walk moves its pointers by 4, and the end pointer is exclusive.
 * The construct helpers build a string only when the target is non-null. If StringConstruct
 * throws, they run the matching delete on the slot before the exception leaves. The allocator
 * arguments are passed along, but the shown destroy helpers use only the string pointer.
 */
using ATL;
using std;

internal partial class Module1
{
	internal unsafe static void StdConsValString(StringAllocator* _Alval, CString* _Pdest, CString* _Src)
	{
		// Keeps the target address for the placement delete in the finally block.
		CString* ptr = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				StringConstruct(_Pdest, _Src);
			}
			// Reached only if construction did not throw. A null target also counts as done.
			constructed = true;
		}
		finally
		{
			// Runs only while an exception is unwinding out of StringConstruct.
			if (!constructed)
			{
				delete(ptr, _Pdest);
			}
		}
	}

	/// <summary>
	/// Assigns each source string onto an existing destination string. Copying three strings from
	/// _First writes _Dest, _Dest+4 and _Dest+8.
	/// </summary>
	internal unsafe static CString* StdCopyStrings(CString* _First, CString* _Last, CString* _Dest)
	{
		CString* ptr = _Dest;
		CString* ptr2 = _First;
		if (ptr2 != _Last)
		{
			do
			{
				StringAssign(ptr, ptr2);
				ptr = (CString*)((byte*)ptr + 4);
				ptr2 = (CString*)((byte*)ptr2 + 4);
			}
			while (ptr2 != _Last);
		}
		// Points one past the last string written. An empty range returns _Dest itself.
		return ptr;
	}

	/// <summary>
	/// Destroys each string in [_First, _Last) in order. An empty range does nothing.
	/// </summary>
	internal unsafe static void StdDestroyRangeStrings(CString* _First, CString* _Last, StringAllocator* _Al)
	{
		CString* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				StdDestValString(_Al, ptr);
				ptr = (CString*)((byte*)ptr + 4);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// The allocator sits 12 bytes into the pair.
	/// </summary>
	internal unsafe static CString* StringVectorUmove(StringVectorPair* pair, CString* _First, CString* _Last, CString* _Ptr)
	{
		_Nonscalar_ptr_iterator_tag _Tag = default(_Nonscalar_ptr_iterator_tag);

		return StdUninitMoveStrings(_First, _Last, _Ptr, (StringAllocator*)((byte*)pair + 12), 0, _Tag);
	}

	internal unsafe static void StringAllocatorConstruct(StringAllocator* alloc, CString* _Ptr, CString* _Val)
	{
		CString* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				StringConstruct(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static CString* skd(CString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ske(StringAllocator* alloc, CString* _Ptr, CString* _Val)
	{
		CString* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				StringConstruct(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static CString* skf(CString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Ignores both arguments and returns a default tag, which selects the non-scalar overloads
	/// below.
	/// </summary>
	internal unsafe static _Nonscalar_ptr_iterator_tag StdPtrCatStrings(CString* first, CString* dest)
	{
		_Nonscalar_ptr_iterator_tag _Result = default(_Nonscalar_ptr_iterator_tag);

		return _Result;
	}

	/// <summary>
	/// Same as the three-argument copy, but it advances the parameters themselves and returns the
	/// moved _Dest.
	/// </summary>
	internal unsafe static CString* StdCopyStrings(CString* _First, CString* _Last, CString* _Dest, _Nonscalar_ptr_iterator_tag _Unnamed_parameter3)
	{
		if (_First != _Last)
		{
			do
			{
				StringAssign(_Dest, _First);
				_Dest = (CString*)((byte*)_Dest + 4);
				_First = (CString*)((byte*)_First + 4);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	internal unsafe static void StdDestroyRangeStrings(CString* _First, CString* _Last, StringAllocator* _Al, _Nonscalar_ptr_iterator_tag _Unnamed_parameter3)
	{
		if (_First != _Last)
		{
			do
			{
				StdDestValString(_Al, _First);
				_First = (CString*)((byte*)_First + 4);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static CString* StdUninitializedMoveStrings(CString* _First, CString* _Last, CString* _Dest, StringAllocator* _Al)
	{
		_Nonscalar_ptr_iterator_tag _Tag = default(_Nonscalar_ptr_iterator_tag);

		return StdUninitMoveStrings(_First, _Last, _Dest, _Al, 0, _Tag);
	}

	internal unsafe static void StdConstructString(CString* _Ptr, CString* _Val)
	{
		CString* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				StringConstruct(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static CString* skj(CString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The allocator is not used; only the string's destructor runs.
	/// </summary>
	internal unsafe static void StdDestValString(StringAllocator* _Alval, CString* _Pdest)
	{
		StringDestroy(_Pdest);
	}

	/// <summary>
	/// Always returns null and ignores str.
	/// </summary>
	internal unsafe static CString* StdValTypeString(CString* str)
	{
		return null;
	}

	internal unsafe static void StringAllocatorDestroy(StringAllocator* alloc, CString* _Ptr)
	{
		StringDestroy(_Ptr);
	}

	internal unsafe static void sko(StringAllocator* _Alval, CString* _Pdest, CString* _Src)
	{
		CString* ptr = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				StringConstruct(_Pdest, _Src);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Pdest);
			}
		}
	}

	internal unsafe static void StdDestroyString(CString* _Ptr)
	{
		StringDestroy(_Ptr);
	}

	internal unsafe static void aeua(StringAllocator* alloc, CString* _Ptr, CString* _Val)
	{
		CString* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				StringConstruct(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static CString* skq(CString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Registers sma with _atexit_m.
	/// </summary>
	internal unsafe static void slz()
	{
		_atexit_m((delegate*<void>)&sma);
	}

	internal unsafe static HINSTANCE__* AfxGetInstanceHandle()
	{
		return AfxGetModuleState()->m_hCurrentInstanceHandle;
	}

	/// <summary>
	/// Sends WM_SETICON (128). A nonzero bBigIcon sets the big icon, and the result is the previous
	/// icon handle.
	/// </summary>
	internal unsafe static HICON__* WndSetIcon(CWnd* wnd, HICON__* hIcon, int bBigIcon)
	{
		return (HICON__*)SendMessageW(wnd->m_hWnd, 128u, (uint)bBigIcon, (int)hIcon);
	}

	/// <summary>
	/// Passes WM_CREATE on to the default window procedure and returns its result.
	/// </summary>
	internal unsafe static int WndOnCreate(CWnd* wnd, tagCREATESTRUCTW* lpCreateStruct)
	{
		return WndDefault(wnd);
	}

	/// <summary>
	/// Truncates the id to 16 bits, finds the module that holds that group-icon resource (type 14)
	/// and loads the icon from that module.
	/// </summary>
	internal unsafe static HICON__* WinAppLoadIcon(CWinApp* app, uint nIDResource)
	{
		ushort nIDResource2 = (ushort)nIDResource;
		HINSTANCE__* hInst = AfxFindResourceHandle((ushort*)(nint)nIDResource2, (ushort*)(nint)14);
		return LoadIconW(hInst, (ushort*)(nint)nIDResource2);
	}
}
