// Stands in for ATL/MFC's CString (MFC's CStringT<wchar_t>, a global name; its base CSimpleStringT = ATL.CSimpleString,
// CAtlStringW, CSimpleStringW) and for ATL's CTime/CTimeSpan (also MFC's global names).
// Native layout as the 32-bit code reads it: a CString is one 4-byte slot holding a pointer to
// UTF-16 character data; a CStringData header (pStringMgr, nDataLength, nAllocLength, nRefs)
// precedes the characters, as in ATL. Buffers live on the low heap (malloc/free), so their
// addresses fit the 4-byte slots. Strings are not shared: every assignment copies (nRefs stays 1).
// An empty string points at one shared, never-freed empty data block; a zero slot (memory that
// was never constructed) reads as empty too.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CString { [FieldOffset(0)] internal int m_pszData; }

namespace ATL
{
	[StructLayout(LayoutKind.Explicit)]
	internal unsafe partial struct CSimpleString { [FieldOffset(0)] internal int m_pszData; }
	[StructLayout(LayoutKind.Explicit)]
	internal unsafe partial struct CAtlStringW { [FieldOffset(0)] internal int m_pszData; }
	[StructLayout(LayoutKind.Explicit)]
	internal unsafe partial struct CSimpleStringW { [FieldOffset(0)] internal int m_pszData; }

	// ATL's CStringData, the header in front of the characters (16 bytes).
	[StructLayout(LayoutKind.Explicit)]
	internal unsafe partial struct CStringData
	{
		[FieldOffset(0)] internal int pStringMgr;
		[FieldOffset(4)] internal int nDataLength;
		[FieldOffset(8)] internal int nAllocLength;
		[FieldOffset(12)] internal int nRefs;
	}

	internal unsafe partial struct CTime { [FieldOffset(0)] internal long m_time; }
	internal unsafe partial struct CTimeSpan { [FieldOffset(0)] internal long m_timeSpan; }
}

internal unsafe partial struct CTime { [FieldOffset(0)] internal long m_time; }
internal unsafe partial struct CTimeSpan { [FieldOffset(0)] internal long m_timeSpan; }

internal unsafe partial class Module1
{
	// ---- the string core (slot = 4-byte pointer to the characters) ----

	private static ATL.CStringData* s_atlStrNil;

	// The shared empty string's characters.
	internal static unsafe char* AtlStrNil()
	{
		if (s_atlStrNil == null)
		{
			var data = (ATL.CStringData*)malloc((uint)(sizeof(ATL.CStringData) + 2));
			data->pStringMgr = 0;
			data->nDataLength = 0;
			data->nAllocLength = 0;
			data->nRefs = -1;   // locked: never freed
			*(char*)(data + 1) = '\0';
			s_atlStrNil = data;
		}
		return (char*)(s_atlStrNil + 1);
	}

	internal static unsafe ATL.CStringData* AtlStrData(char* chars) => (ATL.CStringData*)chars - 1;

	// The characters a slot points at ("" for a zero slot).
	internal static unsafe char* AtlStrChars(void* str)
	{
		int p = *(int*)str;
		return p == 0 ? AtlStrNil() : (char*)p;
	}

	internal static unsafe int AtlStrLength(void* str)
	{
		int p = *(int*)str;
		return p == 0 ? 0 : AtlStrData((char*)p)->nDataLength;
	}

	internal static unsafe int AtlStrLen(char* psz)
	{
		if (psz == null) return 0;
		int n = 0;
		while (psz[n] != '\0') n++;
		return n;
	}

	// A new buffer for nAlloc characters (plus terminator), empty.
	private static unsafe char* AtlStrAlloc(int nAlloc)
	{
		if (nAlloc < 0) AfxThrowInvalidArgException();
		var data = (ATL.CStringData*)malloc((uint)(sizeof(ATL.CStringData) + (nAlloc + 1) * 2));
		if (data == null) AfxThrowMemoryException();
		data->pStringMgr = 0;
		data->nDataLength = 0;
		data->nAllocLength = nAlloc;
		data->nRefs = 1;
		*(char*)(data + 1) = '\0';
		return (char*)(data + 1);
	}

	private static unsafe void AtlStrFree(int p)
	{
		if (p == 0) return;
		var data = AtlStrData((char*)p);
		if (data == s_atlStrNil || data->nRefs < 0) return;
		free(data);
	}

	// Make sure the slot owns a buffer of at least nLength characters; keeps the content.
	internal static unsafe char* AtlStrReserve(void* str, int nLength)
	{
		int p = *(int*)str;
		if (p != 0)
		{
			var data = AtlStrData((char*)p);
			if (data != s_atlStrNil && data->nRefs >= 0 && data->nAllocLength >= nLength)
				return (char*)p;
		}
		int oldLen = AtlStrLength(str);
		int alloc = nLength;
		if (p != 0 && AtlStrData((char*)p) != s_atlStrNil && alloc < AtlStrData((char*)p)->nAllocLength * 3 / 2)
			alloc = AtlStrData((char*)p)->nAllocLength * 3 / 2;
		char* chars = AtlStrAlloc(alloc);
		int keep = oldLen < nLength ? oldLen : nLength;
		if (keep > 0)
			System.Buffer.MemoryCopy((void*)p, chars, (long)alloc * 2, (long)keep * 2);
		chars[keep] = '\0';
		AtlStrData(chars)->nDataLength = keep;
		AtlStrFree(p);
		*(int*)str = (int)chars;
		return chars;
	}

	// Set the length of the owned buffer (0 <= nLength <= nAllocLength) and terminate.
	internal static unsafe void AtlStrSetLength(void* str, int nLength)
	{
		if (nLength == 0 && (*(int*)str == 0 || AtlStrData((char*)*(int*)str) == s_atlStrNil))
		{
			*(int*)str = (int)AtlStrNil();
			return;
		}
		char* chars = AtlStrReserve(str, nLength);
		AtlStrData(chars)->nDataLength = nLength;
		chars[nLength] = '\0';
	}

	// Assign nLength characters from src (which may point into the string itself).
	internal static unsafe void AtlStrSet(void* str, char* src, int nLength)
	{
		// A null source with a positive length empties the string here. The library's SetString
		// throws an invalid-argument exception in that case.
		if (src == null || nLength <= 0)
		{
			AtlStrEmpty(str);
			return;
		}
		int p = *(int*)str;
		if (p != 0 && AtlStrData((char*)p) != s_atlStrNil && AtlStrData((char*)p)->nAllocLength >= nLength)
		{
			System.Buffer.MemoryCopy(src, (void*)p, (long)nLength * 2, (long)nLength * 2);
			AtlStrData((char*)p)->nDataLength = nLength;
			((char*)p)[nLength] = '\0';
			return;
		}
		char* chars = AtlStrAlloc(nLength);
		System.Buffer.MemoryCopy(src, chars, (long)nLength * 2, (long)nLength * 2);
		chars[nLength] = '\0';
		AtlStrData(chars)->nDataLength = nLength;
		AtlStrFree(p);
		*(int*)str = (int)chars;
	}

	internal static unsafe void AtlStrSet(void* str, char* psz) => AtlStrSet(str, psz, AtlStrLen(psz));

	internal static unsafe void AtlStrSet(void* str, string s)
	{
		if (s == null) { AtlStrEmpty(str); return; }
		fixed (char* p = s) AtlStrSet(str, p, s.Length);
	}

	// The string as a managed string (for stand-ins that work on .NET strings).
	internal static unsafe string AtlStrToString(void* str) => new string(AtlStrChars(str), 0, AtlStrLength(str));

	internal static unsafe void AtlStrInit(void* str) => *(int*)str = (int)AtlStrNil();

	internal static unsafe void AtlStrEmpty(void* str)
	{
		AtlStrFree(*(int*)str);
		*(int*)str = (int)AtlStrNil();
	}

	internal static unsafe int AtlStrCompare(char* a, char* b, bool ignoreCase)
	{
		// A null pointer compares as the empty string here. The library passes it on to wcscmp,
		// which does not accept null.
		if (a == null) a = AtlStrNil();
		if (b == null) b = AtlStrNil();
		for (int i = 0; ; i++)
		{
			int x = a[i], y = b[i];
			if (ignoreCase)
			{
				// Every letter is folded with invariant lower case here. The library's
				// CompareNoCase goes through _wcsicmp, which follows the current locale.
				x = char.ToLowerInvariant((char)x);
				y = char.ToLowerInvariant((char)y);
			}
			if (x != y) return x < y ? -1 : 1;
			if (x == 0) return 0;
		}
	}

	// ---- CStringT / CSimpleStringT members ----

	// CStringT() : empty.
	internal static unsafe CString* StringConstruct(CString* self)
	{
		AtlStrInit(self);
		return self;
	}

	// CStringT(const CStringT& strSrc)
	internal static unsafe CString* StringConstruct(CString* self, CString* strSrc)
	{
		AtlStrInit(self);
		if (strSrc != null)
			AtlStrSet(self, AtlStrChars(strSrc), AtlStrLength(strSrc));
		return self;
	}

	// CStringT(PCXSTR pszSrc)
	internal static unsafe CString* StringConstruct(CString* self, char* pszSrc)
	{
		AtlStrInit(self);
		AtlStrSet(self, pszSrc);
		return self;
	}

	// ~CStringT()
	internal static unsafe void StringDestroy(CString* self)
	{
		AtlStrFree(*(int*)self);
		*(int*)self = 0;
	}

	// GetString() / operator PCXSTR
	internal static unsafe char* SimpleStringGetString(ATL.CSimpleString* self) => AtlStrChars(self);

	// Empty()
	internal static unsafe void StringEmpty(ATL.CSimpleString* self) => AtlStrEmpty(self);

	// GetLength()
	internal static unsafe int StringGetLength(ATL.CSimpleString* self) => AtlStrLength(self);

	// IsEmpty()
	internal static unsafe bool StringIsEmpty(ATL.CSimpleString* self) => AtlStrLength(self) == 0;

	// operator=(const CStringT&)
	internal static unsafe CString* StringAssign(CString* self, CString* strSrc)
	{
		if (self != strSrc && *(int*)self != *(int*)strSrc)
			AtlStrSet(self, AtlStrChars(strSrc), AtlStrLength(strSrc));
		return self;
	}

	// operator=(PCXSTR)
	internal static unsafe CString* StringAssign(CString* self, char* pszSrc)
	{
		AtlStrSet(self, pszSrc);
		return self;
	}

	// operator=(PCYSTR): an ANSI string, converted with the ANSI code page (CP_ACP).
	internal static unsafe CString* StringAssign(CString* self, sbyte* pszSrc)
	{
		int n = 0;
		if (pszSrc != null)
			while (pszSrc[n] != 0) n++;
		if (n == 0)
		{
			AtlStrEmpty(self);
			return self;
		}
		char* buf = StringGetBufferSetLength((ATL.CSimpleString*)self, n);
		int written = MultiByteToWideChar(0u, 0u, pszSrc, n, buf, n);
		StringReleaseBuffer((ATL.CSimpleString*)self, written > 0 ? written : 0);
		return self;
	}

	// operator= where the decompiled caller left the destination as a 4-byte address.
	internal static unsafe CString* StringAssign(int self, CString* strSrc) => StringAssign((CString*)self, strSrc);

	// Compare(PCXSTR)
	internal static unsafe int CStringCompare(CString* self, char* psz) => AtlStrCompare(AtlStrChars(self), psz, false);

	// CompareNoCase(PCXSTR)
	internal static unsafe int StringCompareNoCase(CString* self, char* psz) => AtlStrCompare(AtlStrChars(self), psz, true);

	// GetBuffer(int nMinBufferLength)
	internal static unsafe char* StringGetBuffer(ATL.CSimpleString* self, int nMinBufferLength)
	{
		int len = AtlStrLength(self);
		return AtlStrReserve(self, nMinBufferLength > len ? nMinBufferLength : len);
	}

	// GetBufferSetLength(int nLength)
	internal static unsafe char* StringGetBufferSetLength(ATL.CSimpleString* self, int nLength)
	{
		if (nLength < 0) AfxThrowInvalidArgException();
		char* chars = AtlStrReserve(self, nLength);
		AtlStrData(chars)->nDataLength = nLength;
		chars[nLength] = '\0';
		return chars;
	}

	// ReleaseBuffer(int nNewLength = -1)
	internal static unsafe void StringReleaseBuffer(ATL.CSimpleString* self, int nNewLength)
	{
		int p = *(int*)self;
		if (p == 0 || AtlStrData((char*)p) == s_atlStrNil)
			return;
		int alloc = AtlStrData((char*)p)->nAllocLength;
		if (nNewLength == -1)
		{
			nNewLength = 0;
			while (nNewLength < alloc && ((char*)p)[nNewLength] != '\0') nNewLength++;
		}
		if (nNewLength < 0 || nNewLength > alloc) AfxThrowInvalidArgException();
		AtlStrSetLength(self, nNewLength);
	}

	// ---- the same members under their readable names (CAtlStringW / CSimpleStringW) ----

	// CAtlStringW::operator=(const CAtlStringW&)
	internal static unsafe ATL.CAtlStringW* AssignString(ATL.CAtlStringW* self, ATL.CAtlStringW* strSrc)
	{
		StringAssign((CString*)self, (CString*)strSrc);
		return self;
	}

	// CAtlStringW::Empty()
	internal static unsafe void ResetString(ATL.CAtlStringW* self) => AtlStrEmpty(self);

	// CSimpleStringW::operator PCXSTR
	internal static unsafe char* StringAsPointer(ATL.CSimpleStringW* self) => AtlStrChars(self);

	// CSimpleStringW::GetString()
	internal static unsafe char* StringGetString(ATL.CSimpleStringW* self) => AtlStrChars(self);

	// CAtlStringW::Compare(PCXSTR)
	internal static unsafe int StringCompare(ATL.CAtlStringW* self, char* psz) => AtlStrCompare(AtlStrChars(self), psz, false);
}
