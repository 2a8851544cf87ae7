// Layouts of the Win32 SDK structures (32-bit build) that the Win32 stand-in (Win32.cs, Gdi32.cs, Kernel32.cs)
// and its callers use: the named fields, and each type's native size (so locals and arrays have room for what
// the API writes into them). The code addresses most of them by raw byte offsets.
using System.Runtime.InteropServices;

internal unsafe partial struct tagRECT
{
	[FieldOffset(0)] internal int left;
	[FieldOffset(4)] internal int top;
	[FieldOffset(8)] internal int right;
	[FieldOffset(12)] internal int bottom;
}

internal unsafe partial struct tagPOINT
{
	[FieldOffset(0)] internal int x;
	[FieldOffset(4)] internal int y;
}

internal unsafe partial struct tagNMHDR
{
	[FieldOffset(0)] internal int hwndFrom;
	[FieldOffset(4)] internal uint idFrom;
	[FieldOffset(8)] internal int code;
}

internal unsafe partial struct tagMSG
{
	[FieldOffset(0)] internal int hwnd;
	[FieldOffset(4)] internal uint message;
	[FieldOffset(8)] internal uint wParam;
	[FieldOffset(12)] internal int lParam;
	[FieldOffset(16)] internal uint time;
	[FieldOffset(20)] internal tagPOINT pt;
}

internal unsafe partial struct tagTEXTMETRICW { [FieldOffset(59)] byte __end; }
internal unsafe partial struct tagLOGFONTW { [FieldOffset(91)] byte __end; }
internal unsafe partial struct tagBITMAP { [FieldOffset(23)] byte __end; }
internal unsafe partial struct tagLVCOLUMNW { [FieldOffset(43)] byte __end; }
internal unsafe partial struct _HD_ITEMW { [FieldOffset(47)] byte __end; }
internal unsafe partial struct tagTCITEMW { [FieldOffset(27)] byte __end; }
internal unsafe partial struct tagTVINSERTSTRUCTW { [FieldOffset(67)] byte __end; }
internal unsafe partial struct tagTCHITTESTINFO { [FieldOffset(11)] byte __end; }
internal unsafe partial struct tagCOMBOBOXINFO { [FieldOffset(51)] byte __end; }
internal unsafe partial struct tagCREATESTRUCTW { [FieldOffset(47)] byte __end; }
internal unsafe partial struct tagMEASUREITEMSTRUCT { [FieldOffset(23)] byte __end; }
internal unsafe partial struct tagDRAWTEXTPARAMS { [FieldOffset(19)] byte __end; }
internal unsafe partial struct tagCOPYDATASTRUCT { [FieldOffset(11)] byte __end; }
internal unsafe partial struct _FILETIME { [FieldOffset(7)] byte __end; }
internal unsafe partial struct _RTL_CRITICAL_SECTION { [FieldOffset(23)] byte __end; }
internal unsafe partial struct _SECURITY_ATTRIBUTES { [FieldOffset(11)] byte __end; }
internal unsafe partial struct tagVARIANT { [FieldOffset(15)] byte __end; }
internal unsafe partial struct tm { [FieldOffset(35)] byte __end; }
internal unsafe partial struct in_addr { [FieldOffset(3)] byte __end; }
internal unsafe partial struct _CRYPTOAPI_BLOB { [FieldOffset(7)] byte __end; }
// LITEM: mask, iLink, state, stateMask, WCHAR szID[48], WCHAR szUrl[2083] (+2 padding).
internal unsafe partial struct tagLITEM { [FieldOffset(4279)] byte __end; }
// LOGPALETTE with its one PALETTEENTRY.
internal unsafe partial struct tagLOGPALETTE { [FieldOffset(7)] byte __end; }
