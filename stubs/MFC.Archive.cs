// Stands in for MFC's CArchive: an archive over a growable byte buffer on the low heap
// (storing), or over a copy of given bytes (loading), with helpers to take the stored bytes
// out or to load/save them from/to a file. The code reads CArchive's 32-bit layout:
// m_nMode at 24 (bit 1 = CArchive::load), m_strFileName (CString) at 20. The buffer pointers sit
// where MFC keeps them: m_nBufSize 32, m_pFile 36, m_lpBufCur 40, m_lpBufMax 44, m_lpBufStart 48.
// Counts and strings use MFC's wire format (WriteCount/ReadCount, AfxWriteStringLength), so
// data written by the Serialize functions reads back the same way.
using System.Runtime.InteropServices;

internal unsafe partial struct CArchive
{
	[FieldOffset(0)] internal int m_pDocument;
	[FieldOffset(16)] internal uint m_nObjectSchema;
	[FieldOffset(20)] internal ATL.cj m_strFileName;
	[FieldOffset(24)] internal int m_nMode;
	[FieldOffset(28)] internal int m_bUserBuf;
	[FieldOffset(32)] internal int m_nBufSize;
	[FieldOffset(36)] internal int m_pFile;
	[FieldOffset(40)] internal int m_lpBufCur;
	[FieldOffset(44)] internal int m_lpBufMax;     // loading: end of the data; storing: end of the buffer
	[FieldOffset(48)] internal int m_lpBufStart;
	[FieldOffset(52)] internal int m_nMapCount;
	[FieldOffset(71)] private byte __end;
}

internal unsafe partial class Module1
{
	private const int ArchiveStore = 0, ArchiveLoad = 1;
	// CArchiveException causes
	private const int ArchExGeneric = 1, ArchExReadOnly = 2, ArchExEndOfFile = 3, ArchExWriteOnly = 4, ArchExBadClass = 6;

	// A new archive; for loading, a copy of cb bytes at data is what it reads.
	internal static unsafe CArchive* ArchiveCreate(int nMode, void* data, int cb)
	{
		var ar = (CArchive*)@new((uint)sizeof(CArchive));
		if (ar == null) AfxThrowMemoryException();
		CollZero(ar, sizeof(CArchive));
		AtlStrInit(&ar->m_strFileName);
		ar->m_nMode = nMode;
		ar->m_nObjectSchema = uint.MaxValue;
		int size = cb > 0 ? cb : 0;
		int cap = (nMode & ArchiveLoad) != 0 ? size : (size > 4096 ? size : 4096);
		var buf = (byte*)malloc((uint)(cap > 0 ? cap : 1));
		if (buf == null) AfxThrowMemoryException();
		if (size > 0 && data != null)
			System.Buffer.MemoryCopy(data, buf, cap, size);
		ar->m_lpBufStart = (int)buf;
		ar->m_lpBufCur = (int)buf;
		ar->m_nBufSize = cap;
		ar->m_lpBufMax = (nMode & ArchiveLoad) != 0 ? (int)(buf + size) : (int)(buf + cap);
		return ar;
	}

	internal static unsafe CArchive* ArchiveCreateStoring() => ArchiveCreate(ArchiveStore, null, 0);

	internal static unsafe CArchive* ArchiveCreateLoading(void* data, int cb) => ArchiveCreate(ArchiveLoad, data, cb);

	// Loading from a file's bytes; null when the file cannot be read.
	internal static unsafe CArchive* ArchiveCreateLoadingFromFile(char* path)
	{
		byte[] bytes;
		try { bytes = System.IO.File.ReadAllBytes(new string(path)); }
		catch (System.Exception) { return null; }
		CArchive* ar;
		fixed (byte* p = bytes) ar = ArchiveCreate(ArchiveLoad, p, bytes.Length);
		AtlStrSet(&ar->m_strFileName, path);
		return ar;
	}

	// The bytes stored so far (storing) or the bytes loaded (loading).
	internal static unsafe byte* ArchiveGetBuffer(CArchive* ar) => (byte*)ar->m_lpBufStart;

	internal static unsafe int ArchiveGetLength(CArchive* ar) =>
		(ar->m_nMode & ArchiveLoad) != 0 ? ar->m_lpBufMax - ar->m_lpBufStart : ar->m_lpBufCur - ar->m_lpBufStart;

	internal static unsafe byte[] ArchiveToArray(CArchive* ar)
	{
		var bytes = new byte[ArchiveGetLength(ar)];
		Marshal.Copy((System.IntPtr)ArchiveGetBuffer(ar), bytes, 0, bytes.Length);
		return bytes;
	}

	// Writes the stored bytes to a file; 0 on failure.
	internal static unsafe int ArchiveSaveToFile(CArchive* ar, char* path)
	{
		try { System.IO.File.WriteAllBytes(new string(path), ArchiveToArray(ar)); }
		catch (System.Exception) { return 0; }
		return 1;
	}

	// CArchive::Close + delete.
	internal static unsafe void ArchiveDelete(CArchive* ar)
	{
		if (ar == null) return;
		if (ar->m_bUserBuf == 0 && ar->m_lpBufStart != 0)
			free((void*)ar->m_lpBufStart);
		ar->m_lpBufStart = ar->m_lpBufCur = ar->m_lpBufMax = 0;
		aedd(&ar->m_strFileName);
		delete(ar);
	}

	internal static unsafe bool ArchiveIsLoading(CArchive* ar) => (ar->m_nMode & ArchiveLoad) != 0;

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
	internal static unsafe void aeil(CArchive* ar, void* lpBuf, uint nMax)
	{
		if (nMax == 0) return;
		if (lpBuf == null) AfxThrowInvalidArgException();
		if ((ar->m_nMode & ArchiveLoad) != 0) AfxThrowArchiveException(ArchExReadOnly, (CArchive*)null);
		ArchiveReserve(ar, nMax);
		System.Buffer.MemoryCopy(lpBuf, (void*)ar->m_lpBufCur, nMax, nMax);
		ar->m_lpBufCur += (int)nMax;
	}

	// CArchive::Read(void* lpBuf, UINT nMax): the bytes read (fewer at the end of the data).
	internal static unsafe uint aeik(CArchive* ar, void* lpBuf, uint nMax)
	{
		if (nMax == 0) return 0;
		if (lpBuf == null) AfxThrowInvalidArgException();
		if ((ar->m_nMode & ArchiveLoad) == 0) AfxThrowArchiveException(ArchExWriteOnly, (CArchive*)null);
		uint left = (uint)(ar->m_lpBufMax - ar->m_lpBufCur);
		uint n = nMax < left ? nMax : left;
		if (n > 0)
			System.Buffer.MemoryCopy((void*)ar->m_lpBufCur, lpBuf, nMax, n);
		ar->m_lpBufCur += (int)n;
		return n;
	}

	// Exactly cb bytes, or CArchiveException::endOfFile.
	internal static unsafe void ArchiveReadExact(CArchive* ar, void* p, uint cb)
	{
		if (aeik(ar, p, cb) != cb)
			AfxThrowArchiveException(ArchExEndOfFile, (CArchive*)null);
	}

	internal static unsafe void ArchiveWriteByte(CArchive* ar, byte v) => aeil(ar, &v, 1);
	internal static unsafe void ArchiveWriteWord(CArchive* ar, ushort v) => aeil(ar, &v, 2);
	internal static unsafe void ArchiveWriteDWord(CArchive* ar, uint v) => aeil(ar, &v, 4);
	internal static unsafe void ArchiveWriteInt(CArchive* ar, int v) => aeil(ar, &v, 4);
	internal static unsafe void ArchiveWriteLong(CArchive* ar, long v) => aeil(ar, &v, 8);

	internal static unsafe byte ArchiveReadByte(CArchive* ar) { byte v; ArchiveReadExact(ar, &v, 1); return v; }
	internal static unsafe ushort ArchiveReadWord(CArchive* ar) { ushort v; ArchiveReadExact(ar, &v, 2); return v; }
	internal static unsafe uint ArchiveReadDWord(CArchive* ar) { uint v; ArchiveReadExact(ar, &v, 4); return v; }
	internal static unsafe int ArchiveReadInt(CArchive* ar) { int v; ArchiveReadExact(ar, &v, 4); return v; }
	internal static unsafe long ArchiveReadLong(CArchive* ar) { long v; ArchiveReadExact(ar, &v, 8); return v; }

	// CArchive::WriteCount(DWORD_PTR dwCount): a WORD, or 0xFFFF and a DWORD.
	internal static unsafe void aeii(CArchive* ar, uint dwCount)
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
	internal static unsafe uint aeih(CArchive* ar)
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
	internal static unsafe CArchive* ArchiveReadString(CArchive* ar, ATL.cj* str)
	{
		int nCharSize;
		uint nLength = AfxReadStringLength(ar, &nCharSize);
		if (nLength > int.MaxValue / 2) AfxThrowArchiveException(ArchExGeneric, (CArchive*)null);
		if (nCharSize == 2)
		{
			char* buf = aeel((ATL.et*)str, (int)nLength);
			ArchiveReadExact(ar, buf, nLength * 2);
			aeem((ATL.et*)str, (int)nLength);
		}
		else
		{
			var bytes = (byte*)malloc(nLength + 1);
			try
			{
				ArchiveReadExact(ar, bytes, nLength);
				char* buf = aeel((ATL.et*)str, (int)nLength);
				for (uint i = 0; i < nLength; i++) buf[i] = (char)bytes[i];
				aeem((ATL.et*)str, (int)nLength);
			}
			finally { free(bytes); }
		}
		return ar;
	}

	// CArchive::ReadObject(const CRuntimeClass* pClassRefRequested).
	// The null-object tag reads as null. A stored object would have to be created from its class and
	// read by its virtual Serialize; no code here writes objects (WriteObject is never called), so any
	// other tag is CArchiveException::badClass.
	internal static unsafe CObject* aemg(CArchive* ar, CRuntimeClass* pClassRefRequested)
	{
		if ((ar->m_nMode & ArchiveLoad) == 0) AfxThrowArchiveException(ArchExWriteOnly, (CArchive*)null);
		ushort wTag = ArchiveReadWord(ar);
		if (wTag == 0)   // wNullTag
			return null;
		AfxThrowArchiveException(ArchExBadClass, (CArchive*)null);
		return null;
	}
}
