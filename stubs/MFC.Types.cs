// Stands in for MFC: the declarations of its classes that the code names; their members are in MFC*.cs.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AFX_CLASSINIT {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AFX_MSGMAP {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CArchive {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CBitmap {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CBitmapButton {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CBrush {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CButton {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CByteArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CCheckListBox {}
internal unsafe partial class CComCtlWrapper { internal unsafe partial struct ImageList_AddMasked_Type { } internal unsafe partial struct ImageList_Draw_Type { } internal unsafe partial struct ImageList_GetBkColor_Type { } internal unsafe partial struct ImageList_GetIcon_Type { } internal unsafe partial struct ImageList_GetImageCount_Type { } internal unsafe partial struct ImageList_GetImageInfo_Type { } internal unsafe partial struct ImageList_Remove_Type { } internal unsafe partial struct ImageList_ReplaceIcon_Type { } internal unsafe partial struct ImageList_SetBkColor_Type { } internal unsafe partial struct InitCommonControls_Type { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CComboBox {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CDC {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CDWordArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CDataExchange {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CDialog {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CDllIsolationWrapperBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CDumpContext {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CEdit {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CEvent {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CException {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CFile {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CFileStatus {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CFont {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CGdiObject {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CHeaderCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CImageList {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CLinkCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CListBox {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CListCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CMapStringToPtr {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CMenu {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CObList { internal unsafe partial struct CNode { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CObject {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct COleMessageFilter {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CPalette {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CPen {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CPlex {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CPoint {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CPropertyPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CPropertySheet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CPtrArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CPtrList { internal unsafe partial struct CNode { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CRect {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CRgn {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CRuntimeClass {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CScrollBar {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CSingleLock {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CSize {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CStatic {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CStatusBar {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CStatusBarCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CStringList { internal unsafe partial struct CNode { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CSyncObject {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CTabCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CTime {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CTimeSpan {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CToolTipCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CTreeCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWaitCursor {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWinApp {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWinThread {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWnd {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWordArray {}
