// Stands in for the Windows SDK headers: the declarations of the Win32 structures and handles that the code names; layouts in Win32.Types.W.cs.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HBITMAP__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HBRUSH__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HDC__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HFONT__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HICON__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HINSTANCE__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HKEY__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HMENU__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HRGN__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HWND__ {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct _CRYPTOAPI_BLOB {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct _FILETIME {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct _HD_ITEMW {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct _IMAGELIST {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct _RTL_CRITICAL_SECTION {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct _SECURITY_ATTRIBUTES {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct _TREEITEM {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct _VALIDATE_INFO {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct __POSITION {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct in_addr {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagACTION_ATTRIBUTE_ST {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagACT_NODE_DATA {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagADAPTER_PARAM_VAL {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagBITMAP {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagBRAND_CPLINFO {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagCOMBOBOXINFO {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagCONT_NODE_DATA {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagCOPYDATASTRUCT {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagCREATESTRUCTW {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagCommonCurrentPolicyInfo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagCommonRuleMatchInfoCache {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagDRAWTEXTPARAMS {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagIPADDRESS_INFO {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagLITEM {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagLOGFONTW {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagLOGPALETTE {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagLVCOLUMNW {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagMEASUREITEMSTRUCT {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagMSG {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagNMHDR {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagNODE_DATA {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagPARENT_ATTRIBUTE_ST {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagPOINT {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagRASENTRYNAMEW {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagRECT {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagTCHITTESTINFO {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagTCITEMW {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagTEXTMETRICW {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagTVINSERTSTRUCTW {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tagVARIANT {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct tm {}
