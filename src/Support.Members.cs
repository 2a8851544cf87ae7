// Members of the support code: OS version checks, the UINT array,
// the log's static objects, the tooltip window's construction.

using System;

internal unsafe partial class Module1
{
	/// <summary>
	/// Any NT major version 6 or higher returns 1, so later Windows versions count as well.
	/// </summary>
	internal static int IsVista()
	{
		OperatingSystem os = Environment.OSVersion;
		return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6 ? 1 : 0;
	}

	/// <summary>
	/// Only NT 5.0 matches; 5.1 and later return 0.
	/// </summary>
	internal static int Is2K()
	{
		OperatingSystem os = Environment.OSVersion;
		return os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 0 ? 1 : 0;
	}

	// CArray<UINT> (UIntArray): SetSize and SetAtGrow.
	internal static void UIntArraySetSize(UIntArray* array, int nNewSize, int nGrowBy)
	{
		ArraySetSize(array, nNewSize, nGrowBy, 4);
	}

	/// <summary>
	/// The +8 field is the element count and +4 the data pointer. Negative indexes throw; an index
	/// at or past the count first grows the array to nIndex + 1 elements.
	/// </summary>
	internal static void UIntArraySetAtGrow(UIntArray* array, int nIndex, uint newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
			return;
		}
		if (nIndex >= *(int*)((byte*)array + 8))
		{
			ArraySetSize(array, nIndex + 1, -1, 4);
		}
		((uint*)*(int*)((byte*)array + 4))[nIndex] = newElement;
	}

	// The log's lock: a CEvent (+4 its handle), auto-reset and signalled (LockLog waits, UnlockLog sets).
	private static byte* logLock;
	/// <summary>
	/// Created on first use: a 16-byte block whose +4 holds an auto-reset event that starts
	/// signalled, so the first LockLog passes at once.
	/// </summary>
	internal static byte* nkd
	{
		get
		{
			if (logLock == null)
			{
				byte* lockObject = (byte*)@new(16u);
				*(int*)(lockObject + 4) = (int)CreateEventW(null, 0, 1, null);
				logLock = lockObject;
			}
			return logLock;
		}
	}

	// The log's lines: a CPtrList of CString* (ClearLog).
	private static byte* logLines;
	/// <summary>
	/// Created on first use as a 28-byte CPtrList with block size 10.
	/// </summary>
	internal static byte* njl
	{
		get
		{
			if (logLines == null)
			{
				byte* list = (byte*)@new(28u);
				PtrListConstruct((CPtrList*)list, 10);
				logLines = list;
			}
			return logLines;
		}
	}

	// The log's text (ClearLog empties it).
	private static byte* logText;
	internal static byte* njq
	{
		get
		{
			if (logText == null)
			{
				byte* text = (byte*)@new(4u);
				StringConstruct((CString*)text);
				logText = text;
			}
			return logText;
		}
	}

	// CWndToolTip (136 bytes): +116 client rectangle, +132 text state; the rest is the window's (zero until created).
	internal static CWndToolTip* ToolTipConstruct(CWndToolTip* toolTip)
	{
		*(int*)((byte*)toolTip + 132) = 0;
		return toolTip;
	}
}
