// Stands in for MFC's CArchive: reading and writing over its buffer, which grows on the low heap when
// storing. The code reads CArchive's 32-bit layout: m_nMode at 24 (bit 1 = CArchive::load). The buffer
// pointers sit where MFC keeps them: m_bUserBuf 28, m_nBufSize 32, m_lpBufCur 40, m_lpBufMax 44, m_lpBufStart 48.
// Counts and strings use MFC's wire format (WriteCount/ReadCount, AfxWriteStringLength), so
// data written by the Serialize functions reads back the same way.
using System.Runtime.InteropServices;

internal unsafe partial struct CArchive
{
	[FieldOffset(24)] internal int m_nMode;
	[FieldOffset(28)] internal int m_bUserBuf;
	[FieldOffset(32)] internal int m_nBufSize;
	[FieldOffset(40)] internal int m_lpBufCur;
	[FieldOffset(44)] internal int m_lpBufMax;     // loading: end of the data; storing: end of the buffer
	[FieldOffset(48)] internal int m_lpBufStart;
}

internal unsafe partial class Module1
{
	private const int ArchiveLoad = 1;
	// CArchiveException causes
	private const int ArchExGeneric = 1, ArchExReadOnly = 2, ArchExEndOfFile = 3, ArchExWriteOnly = 4, ArchExBadClass = 6;

	// Room for cb more bytes when storing.
	private static unsafe void ArchiveReserve(CArchive* ar, uint cb)
	{
		long used = ar->m_lpBufCur - ar->m_lpBufStart;
		if (used + cb <= ar->m_nBufSize)
			return;
		long cap = ar->m_nBufSize > 0 ? ar->m_nBufSize : 4096;
		while (cap < used + cb) cap *= 2;
		if (cap > int.MaxValue) AfxThrowArchiveException(ArchExGeneric, (CArchive*)null);
		var buf = (byte*)malloc((uint)cap);
		if (buf == null) AfxThrowMemoryException();
		if (used > 0)
			System.Buffer.MemoryCopy((void*)ar->m_lpBufStart, buf, cap, used);
		if (ar->m_bUserBuf == 0 && ar->m_lpBufStart != 0)
			free((void*)ar->m_lpBufStart);
		ar->m_bUserBuf = 0;
		ar->m_lpBufStart = (int)buf;
		ar->m_lpBufCur = (int)(buf + used);
		ar->m_nBufSize = (int)cap;
		ar->m_lpBufMax = (int)(buf + cap);
	}

	// CArchive::Write(const void* lpBuf, UINT nMax)
	internal static unsafe void ArchiveWrite(CArchive* ar, void* lpBuf, uint nMax)
	{
		if (nMax == 0) return;
		if (lpBuf == null) AfxThrowInvalidArgException();
		if ((ar->m_nMode & ArchiveLoad) != 0) AfxThrowArchiveException(ArchExReadOnly, (CArchive*)null);
		ArchiveReserve(ar, nMax);
		System.Buffer.MemoryCopy(lpBuf, (void*)ar->m_lpBufCur, nMax, nMax);
		ar->m_lpBufCur += (int)nMax;
	}

	// CArchive::Read(void* lpBuf, UINT nMax): the bytes read (fewer at the end of the data).
	internal static unsafe uint ArchiveRead(CArchive* ar, void* lpBuf, uint nMax)
	{
		if (nMax == 0) return 0;
		if (lpBuf == null) AfxThrowInvalidArgException();
		if ((ar->m_nMode & ArchiveLoad) == 0) AfxThrowArchiveException(ArchExWriteOnly, (CArchive*)null);
		// MFC refills from its CFile at the end of the buffer; here the buffer end is the end of
		// the data.
		uint left = (uint)(ar->m_lpBufMax - ar->m_lpBufCur);
		uint n = nMax < left ? nMax : left;
		if (n > 0)
			System.Buffer.MemoryCopy((void*)ar->m_lpBufCur, lpBuf, nMax, n);
		ar->m_lpBufCur += (int)n;
		return n;
	}

	internal static unsafe void ArchiveWriteByte(CArchive* ar, byte v) => ArchiveWrite(ar, &v, 1);
	internal static unsafe void ArchiveWriteWord(CArchive* ar, ushort v) => ArchiveWrite(ar, &v, 2);
	internal static unsafe void ArchiveWriteDWord(CArchive* ar, uint v) => ArchiveWrite(ar, &v, 4);

	internal static unsafe byte ArchiveReadByte(CArchive* ar) { byte v; ArchiveReadExact(ar, &v, 1); return v; }
	internal static unsafe ushort ArchiveReadWord(CArchive* ar) { ushort v; ArchiveReadExact(ar, &v, 2); return v; }
	internal static unsafe uint ArchiveReadDWord(CArchive* ar) { uint v; ArchiveReadExact(ar, &v, 4); return v; }

	// CArchive::WriteCount(DWORD_PTR dwCount): a WORD, or 0xFFFF and a DWORD.
	internal static unsafe void ArchiveWriteCount(CArchive* ar, uint dwCount)
	{
		if (dwCount < 0xFFFF)
		{
			ArchiveWriteWord(ar, (ushort)dwCount);
		}
		else
		{
			ArchiveWriteWord(ar, 0xFFFF);
			ArchiveWriteDWord(ar, dwCount);
		}
	}

	// CArchive::ReadCount()
	internal static unsafe uint ArchiveReadCount(CArchive* ar)
	{
		ushort wCount = ArchiveReadWord(ar);
		if (wCount != 0xFFFF)
			return wCount;
		return ArchiveReadDWord(ar);
	}

	// AfxReadStringLength(CArchive&, int& nCharSize): the length that AfxWriteStringLength wrote;
	// nCharSize is 2 for a UTF-16 string, 1 for an ANSI one.
	internal static unsafe uint AfxReadStringLength(CArchive* ar, int* nCharSize)
	{
		*nCharSize = 1;
		byte bLength = ArchiveReadByte(ar);
		if (bLength < 0xFF)
			return bLength;
		ushort wLength = ArchiveReadWord(ar);
		if (wLength == 0xFFFE)
		{
			// Unicode marker, then the length proper
			*nCharSize = 2;
			bLength = ArchiveReadByte(ar);
			if (bLength < 0xFF)
				return bLength;
			wLength = ArchiveReadWord(ar);
		}
		if (wLength < 0xFFFF)
			return wLength;
		return ArchiveReadDWord(ar);
	}

	// operator>>(CArchive&, CString&): reads what operator<< (length prefix + characters) wrote.
	internal static unsafe CArchive* ArchiveReadString(CArchive* ar, CString* str)
	{
		int nCharSize;
		uint nLength = AfxReadStringLength(ar, &nCharSize);
		if (nLength > int.MaxValue / 2) AfxThrowArchiveException(ArchExGeneric, (CArchive*)null);
		if (nCharSize == 2)
		{
			char* buf = StringGetBufferSetLength((ATL.CSimpleString*)str, (int)nLength);
			ArchiveReadExact(ar, buf, nLength * 2);
			StringReleaseBuffer((ATL.CSimpleString*)str, (int)nLength);
		}
		else
		{
			var bytes = (byte*)malloc(nLength + 1);
			try
			{
				ArchiveReadExact(ar, bytes, nLength);
				char* buf = StringGetBufferSetLength((ATL.CSimpleString*)str, (int)nLength);
				// Each byte becomes the char of the same value, where MFC converts ANSI text
				// through the active code page.
				for (uint i = 0; i < nLength; i++) buf[i] = (char)bytes[i];
				StringReleaseBuffer((ATL.CSimpleString*)str, (int)nLength);
			}
			finally { free(bytes); }
		}
		return ar;
	}

	// CArchive::ReadObject(const CRuntimeClass* pClassRefRequested).
	// The null-object tag reads as null. A stored object would have to be created from its class and
	// read by its virtual Serialize; no code here writes objects (WriteObject is never called), so any
	// other tag is CArchiveException::badClass.
	internal static unsafe CObject* ArchiveReadObject(CArchive* ar, CRuntimeClass* pClassRefRequested)
	{
		if ((ar->m_nMode & ArchiveLoad) == 0) AfxThrowArchiveException(ArchExWriteOnly, (CArchive*)null);
		ushort wTag = ArchiveReadWord(ar);
		if (wTag == 0)   // wNullTag
			return null;
		AfxThrowArchiveException(ArchExBadClass, (CArchive*)null);
		return null;
	}
}
