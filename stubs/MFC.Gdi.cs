// Stands in for MFC's GDI wrappers (CDC, CGdiObject/CBitmap/CFont/CBrush/CPen, CImageList, CMenu: a handle
// at +4 after the 4-byte vtable slot, m_hAttribDC +8 in CDC), their FromHandle temporaries, and the members of
// the control classes (CListCtrl, CTreeCtrl, CListBox, CBitmapButton) that the code calls, on the headless
// window model and GDI stand-in (Win32.cs, Gdi32.cs). Item structures are built on the low heap because the
// window model reads them from 4-byte message parameters.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial struct CDC
{
	[FieldOffset(4)] internal int m_hDC;
	[FieldOffset(8)] internal int m_hAttribDC;
	[FieldOffset(15)] byte __end;
}

internal unsafe partial struct CGdiObject
{
	[FieldOffset(4)] internal int m_hObject;
}

internal unsafe partial struct CMenu
{
	[FieldOffset(4)] internal int m_hMenu;
}

internal unsafe partial struct CImageList
{
	[FieldOffset(4)] internal int m_hImageList;
}

internal unsafe partial class Module1
{
	// FromHandle temporaries: one small object per handle (vtable slot 0, handle at +4), kept for the run.
	private static readonly Dictionary<long, nint> afxTempGdi = new Dictionary<long, nint>();
	/// <summary>
	/// MFC deletes its temporary GDI objects at idle time. These are never freed, so a pointer from
	/// a FromHandle here stays valid for the whole run.
	/// </summary>
	private static void* AfxTempObject(int kind, int h, uint size)
	{
		if (h == 0) return null;
		long key = ((long)kind << 32) | (uint)h;
		// The Attach functions below add nothing to this table. So FromHandle of an attached
		// handle still gives a separate temporary, where MFC gives the attached object.
		if (afxTempGdi.TryGetValue(key, out nint p)) return (void*)p;
		byte* o = (byte*)@new(size);
		*(int*)(o + 4) = h;
		if (kind == 1) *(int*)(o + 8) = h; // CDC: m_hAttribDC
		afxTempGdi[key] = (nint)o;
		return o;
	}

	// CDC::FromHandle
	internal static CDC* DcFromHandle(W32Arg hDC) => (CDC*)AfxTempObject(1, hDC.I, 16);
	// CDC::Attach
	internal static int DcAttach(CDC* dc, W32Arg hDC)
	{
		if (hDC.I == 0) return 0;
		dc->m_hDC = hDC.I;
		dc->m_hAttribDC = hDC.I;
		return 1;
	}
	// CDC::FillSolidRect
	internal static void DcFillSolidRect(CDC* dc, tagRECT* rect, uint color)
	{
		SetBkColor(dc->m_hDC, color);
		ExtTextOutW(dc->m_hDC, 0, 0, 2u, rect, null, 0u, null); // ETO_OPAQUE
	}
	// CDC::SelectGdiObject(HDC, HGDIOBJ): select, give the previous object as a temporary CGdiObject
	internal static CGdiObject* DcSelectGdiObject(W32Arg hDC, W32Arg h) => GdiObjectFromHandle(SelectObject(hDC, h));

	// CGdiObject::FromHandle
	internal static CGdiObject* GdiObjectFromHandle(W32Arg h) => (CGdiObject*)AfxTempObject(2, h.I, 8);
	// CGdiObject::Attach
	internal static int GdiObjectAttach(CGdiObject* obj, W32Arg h)
	{
		if (h.I == 0) return 0;
		obj->m_hObject = h.I;
		return 1;
	}
	// CGdiObject::DeleteObject
	internal static int GdiObjectDeleteObject(CGdiObject* obj)
	{
		int h = obj->m_hObject;
		if (h == 0) return 0;
		obj->m_hObject = 0;
		return DeleteObject(h);
	}

	// CImageList::FromHandle
	internal static CImageList* ImageListFromHandle(W32Arg h) => (CImageList*)AfxTempObject(3, h.I, 8);

	// CMenu::FromHandle, CMenu::Attach
	internal static CMenu* MenuFromHandle(W32Arg hMenu) => (CMenu*)AfxTempObject(4, hMenu.I, 8);
	internal static int MenuAttach(CMenu* menu, W32Arg hMenu)
	{
		if (hMenu.I == 0) return 0;
		menu->m_hMenu = hMenu.I;
		return 1;
	}

	// CBitmapButton::SizeToContent: the window takes the size of its bitmap (m_bitmap at +116).
	internal static void BitmapButtonSizeToContent(CBitmapButton* button)
	{
		int hBitmap = *(int*)((byte*)button + 120);
		int h = *(int*)((byte*)button + 32);
		Win32Window w = Win32Get(h);
		if (hBitmap == 0 || w == null) return;
		int* bm = (int*)malloc(24);
		if (GetObjectW(hBitmap, 24, bm) != 0)
		{
			w.Width = bm[1];
			w.Height = bm[2];
		}
		free(bm);
	}

	// CListCtrl::SetItemState (LVM_SETITEMSTATE)
	internal static int ListCtrlSetItemState(CListCtrl* list, int nItem, uint nState, uint nMask)
	{
		int* item = (int*)malloc(64);
		item[0] = 8;               // LVIF_STATE
		item[1] = nItem;
		item[3] = (int)nState;
		item[4] = (int)nMask;
		int r = SendMessageW(((CWnd*)list)->m_hWnd, 0x102Bu, (uint)nItem, (int)(nint)item);
		free(item);
		return r;
	}

	// CListCtrl::SetItem(nItem, nSubItem, nMask, lpszItem, nImage, nState, nStateMask, lParam) (LVM_SETITEMW)
	internal static int ListCtrlSetItem(CListCtrl* list, int nItem, int nSubItem, uint nMask, int lpszItem, int nImage, uint nState, uint nStateMask, int lParam)
	{
		int* item = (int*)malloc(64);
		item[0] = (int)nMask;
		item[1] = nItem;
		item[2] = nSubItem;
		item[3] = (int)nState;
		item[4] = (int)nStateMask;
		item[5] = lpszItem;
		item[7] = nImage;
		item[8] = lParam;
		int r = SendMessageW(((CWnd*)list)->m_hWnd, 0x104Cu, 0u, (int)(nint)item);
		free(item);
		return r;
	}
	internal static int ListCtrlSetItem(CListCtrl* list, int nItem, int nSubItem, uint nMask, char* lpszItem, int nImage, uint nState, uint nStateMask, int lParam)
		=> ListCtrlSetItem(list, nItem, nSubItem, nMask, (int)(nint)lpszItem, nImage, nState, nStateMask, lParam);

	// CTreeCtrl::SetItem(hItem, nMask, lpszItem, nImage, nSelectedImage, nState, nStateMask, lParam) (TVM_SETITEMW)
	internal static int TreeCtrlSetItem(CTreeCtrl* tree, _TREEITEM* hItem, uint nMask, int lpszItem, int nImage, int nSelectedImage, uint nState, uint nStateMask, int lParam)
	{
		int* item = (int*)malloc(40);
		item[0] = (int)nMask;
		item[1] = (int)(nint)hItem;
		item[2] = (int)nState;
		item[3] = (int)nStateMask;
		item[4] = lpszItem;
		item[6] = nImage;
		item[7] = nSelectedImage;
		item[9] = lParam;
		int r = SendMessageW(((CWnd*)tree)->m_hWnd, 0x113Fu, 0u, (int)(nint)item);
		free(item);
		return r;
	}

	// CTreeCtrl::GetItemData (TVM_GETITEMW with TVIF_PARAM): the callers take it as their node type.
	internal static AfxItemData TreeCtrlGetItemData(CTreeCtrl* tree, _TREEITEM* hItem)
	{
		int* item = (int*)malloc(40);
		item[0] = 4;               // TVIF_PARAM
		item[1] = (int)(nint)hItem;
		SendMessageW(((CWnd*)tree)->m_hWnd, 0x113Eu, 0u, (int)(nint)item);
		int data = item[9];
		free(item);
		return new AfxItemData { V = data };
	}

	// CListBox::~CListBox (through CWnd::~CWnd): the object lets go of its window.
	internal static void ListBoxDestroy(CListBox* listBox)
	{
		int h = AfxHandleOf(listBox);
		if (h != 0 && AfxWndObject(h) == (CWnd*)listBox) DestroyWindow(h);
		AfxDetach((CWnd*)listBox);
	}
}

// An item's data (a 4-byte address) that the callers take as their own node type.
internal unsafe struct AfxItemData
{
	internal int V;
	public static implicit operator tagACT_NODE_DATA*(AfxItemData d) => (tagACT_NODE_DATA*)(nint)(uint)d.V;
	public static implicit operator tagCONT_NODE_DATA*(AfxItemData d) => (tagCONT_NODE_DATA*)(nint)(uint)d.V;
	public static implicit operator tagNODE_DATA*(AfxItemData d) => (tagNODE_DATA*)(nint)(uint)d.V;
	public static implicit operator int(AfxItemData d) => d.V;
}

// More of MFC and std: CWordArray, CStringList, CMapStringToPtr, CByteArray, CPlex,
// CFile::Remove, CArchive string helpers (over the collection and archive code), std::locale.
internal unsafe partial class Module1
{
	// CWordArray::SetSize / SetAtGrow
	internal static void WordArraySetSize(CWordArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 2);
	internal static void WordArraySetAtGrow(CWordArray* array, int nIndex, ushort newElement)
	{
		if (nIndex < 0) AfxThrowInvalidArgException();
		if (nIndex >= array->m_nSize) ArraySetSize(array, nIndex + 1, -1, 2);
		((ushort*)(nint)(uint)array->m_pData)[nIndex] = newElement;
	}

	// CStringList::CStringList(nBlockSize), CStringList::AddTail(const CString&)
	internal static CStringList* StringListConstruct(void* list, int nBlockSize)
	{
		*(int*)list = 0;
		ListInit(list, nBlockSize);
		return (CStringList*)list;
	}
	internal static __POSITION* StringListAddTailCString(CStringList* list, CString* newElement) => StringListAddTailString(list, SimpleStringGetString((ATL.CSimpleString*)newElement));

	// CByteArray::Copy
	internal static void ByteArrayCopy(CByteArray* dst, CByteArray* src)
	{
		if (dst == src) return;
		ArraySetSize(dst, src->m_nSize, -1, 1);
		byte* d = (byte*)(nint)(uint)dst->m_pData, s = (byte*)(nint)(uint)src->m_pData;
		for (int i = 0; i < src->m_nSize; i++) d[i] = s[i];
	}

	// CFile::Remove
	internal static void FileRemove(char* lpszFileName, void* pTM)
	{
		string path = new string(lpszFileName);
		try
		{
			if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
			else AfxThrow("CFileException", 2);       // fileNotFound
		}
		catch (System.IO.IOException) { AfxThrow("CFileException", 5); }       // accessDenied
		catch (UnauthorizedAccessException) { AfxThrow("CFileException", 5); }
	}
	internal static void FileRemove(char* lpszFileName, int pTM) => FileRemove(lpszFileName, (void*)(nint)pTM);

	// std::locale::_Locimp::_Incref: the refcount after the vtable slot.
	internal static void LocimpIncref(int impl)
	{
		if (impl != 0) System.Threading.Interlocked.Increment(ref *(int*)((nint)(uint)impl + 4));
	}

	// ColSpecAdv's destructor: its CString at +4.
	internal static void ColSpecAdvDestroy(ColSpecAdv* item) => StringDestroy((CString*)((byte*)item + 4));

	// AfxWriteStringLength: MFC's CString length prefix (Unicode marker 0xFF 0xFFFE first).
	internal static void AfxWriteStringLength(CArchive* ar, uint nLength, int bUnicode)
	{
		if (bUnicode != 0)
		{
			ArchiveWriteByte(ar, 0xFF);
			ArchiveWriteWord(ar, 0xFFFE);
		}
		if (nLength < 0xFF) ArchiveWriteByte(ar, (byte)nLength);
		else
		{
			ArchiveWriteByte(ar, 0xFF);
			if (nLength < 0xFFFE) ArchiveWriteWord(ar, (ushort)nLength);
			else
			{
				ArchiveWriteWord(ar, 0xFFFF);
				ArchiveWriteDWord(ar, nLength);
			}
		}
	}

	// SerializeElements<CString>: each string with its length prefix (m_nMode +24: 1 = loading).
	internal static void SerializeStringElements(CArchive* ar, int pElements, int nCount)
	{
		CString* str = (CString*)(nint)(uint)pElements;
		bool loading = (*(int*)((byte*)ar + 24) & 1) != 0;
		for (int i = 0; i < nCount; i++, str++)
		{
			if (loading) ArchiveReadString(ar, str);
			else
			{
				int len = StringGetLength((ATL.CSimpleString*)str);
				AfxWriteStringLength(ar, (uint)len, 1);
				ArchiveWrite(ar, SimpleStringGetString((ATL.CSimpleString*)str), (uint)(len * 2));
			}
		}
	}
}
