using System;
using System.Runtime.InteropServices;

// Members of the pages Status, Statistics, Site Monitor, Diagnostics, Information and
// Connection management: the element arrays (CArray SetSize/SetAtGrow/element copy),
// the elements of their std vectors, the list and header items, and the joins to twins defined elsewhere.
// Native layout is the 32-bit one: CArray is +0 vtable, +4 m_pData, +8 m_nSize, +12 m_nMaxSize, +16 m_nGrowBy.
internal unsafe partial class Module1
{
	// ---------------------------------------------------------------- CArray element constructors and destructors

	static void ConstructStringAt4(void* p) => StringConstruct((CString*)((byte*)p + 4));
	/// <summary>
	/// Each constructor/destructor pair must match its element's layout: the CString sits at +4 in
	/// some element types and at +8 in others.
	/// </summary>
	static void DestroyStringAt4(void* p) => StringDestroy((CString*)((byte*)p + 4));
	static void ConstructStringAt8(void* p) => StringConstruct((CString*)((byte*)p + 8));
	static void DestroyStringAt8(void* p) => StringDestroy((CString*)((byte*)p + 8));
	static void DestroyColumnSpec(void* p) => ColumnSpecDestroy((DPTDisplayListCtrl.ColumnSpec*)p);
	static void DestroyColSpecAdv(void* p) => ColSpecAdvDestroy((ColSpecAdv*)p);

	// CArray<DPTNode> (DptNodeArray), 36-byte plain nodes.
	internal static void DptNodeArraySetSize(DptNodeArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 36);

	// DPTNode assignment: the node is plain data (Serialize writes its 36 bytes as they are).
	internal static DPTNode* DptNodeAssign(DPTNode* dst, DPTNode* src)
	{
		// Skipping self-assignment avoids copying a node onto itself.
		if (dst != src)
			Buffer.MemoryCopy(src, dst, 36, 36);
		return dst;
	}

	// CArray<DPTDisplayListCtrl::ColumnSpec> (ColumnSpecArray): int + CString, 8 bytes.
	internal static void ColumnSpecArraySetSize(ColumnSpecArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 8, &ConstructStringAt4, &DestroyColumnSpec);

	// CArray<int> of the status graph history (StatusGraphHistoryArray).
	internal static void IntArraySetSize(StatusGraphHistoryArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 4);

	/// <summary>
	/// The int travels as a pointer-sized value. This fits the 4-byte elements only under the
	/// 32-bit layout stated above.
	/// </summary>
	internal static void IntArraySetAtGrow(StatusGraphHistoryArray* array, int nIndex, int newElement) => PtrArraySetAtGrow((CPtrArray*)array, nIndex, (void*)newElement);

	// CArray<CWlNet> (WlNetArray): +0 vtable, +4 mode, +8 CString name; 12 bytes.
	internal static void WlNetArraySetSize(WlNetArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 12, &ConstructStringAt8, &DestroyStringAt8);

	// CArray<CAvailNet> (AvailNetArray): a CWlNet followed by plain data; 100 bytes.
	internal static void AvailNetArraySetSize(AvailNetArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 100, &ConstructStringAt8, &DestroyStringAt8);

	// CAvailNet assignment: the CWlNet part, then the plain fields +12..+100.
	internal static CAvailNet* AvailNetAssign(CAvailNet* net, CAvailNet* other)
	{
		if (net != other)
		{
			WlNetAssign((CWlNet*)net, (CWlNet*)other);
			// 88 = 100 - 12: everything after the CWlNet part is copied as plain bytes.
			Buffer.MemoryCopy((byte*)other + 12, (byte*)net + 12, 88, 88);
		}
		return net;
	}

	// CAvailNet destructor: its CString name.
	internal static void AvailNetDestroy(CAvailNet* net) => StringDestroy((CString*)((byte*)net + 8));

	// CArray<SiteNet> (SiteNetArray): a CAvailNet plus an int at +100; 104 bytes.
	internal static void SiteNetArraySetSize(SiteNetArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 104, &ConstructStringAt8, &DestroyStringAt8);

	// CArray<CNetDisplayList::CNetData> (NetDataArray): +4 CString, the rest plain; 76 bytes.
	internal static void NetDataArraySetSize(NetDataArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 76, &ConstructStringAt4, &DestroyStringAt4);

	// CopyElements for CNetData.
	internal static void CopyNetDataElements(CNetDisplayList.CNetData* pDest, CNetDisplayList.CNetData* pSrc, int nCount)
	{
		// A count of 0 accepts null pointers; any other count with a null pointer throws.
		if (nCount != 0 && (pDest == null || pSrc == null))
			AfxThrowInvalidArgException();
		for (int i = 0; i < nCount; i++)
		{
			// Stride of 76 bytes; for example, element 2 starts at +152.
			byte* d = (byte*)pDest + i * 76;
			byte* s = (byte*)pSrc + i * 76;
			// An element copied onto itself is left untouched.
			if (d == s)
				continue;
			*(int*)d = *(int*)s;
			// The CString goes through StringAssign, not a byte copy. Only the 68 bytes after it
			// (76 - 8) are plain.
			StringAssign((CString*)(d + 4), (CString*)(s + 4));
			Buffer.MemoryCopy(s + 8, d + 8, 68, 68);
		}
	}

	// CArray<ColSpecAdv> (ColSpecAdvArray): +4 CString, the rest plain; 36 bytes.
	internal static void ColSpecAdvArraySetSize(ColSpecAdvArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 36, &ConstructStringAt4, &DestroyColSpecAdv);

	// CArray<int> (IntArray, ayq).
	internal static void IntArraySetSize(IntArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 4);

	/// <summary>
	/// newElement is dereferenced, so it must not be null.
	/// </summary>
	internal static void IntArraySetAtGrow(IntArray* array, int nIndex, int* newElement) => PtrArraySetAtGrow((CPtrArray*)array, nIndex, (void*)*newElement);

	internal static void IntArraySetSize(ayq* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 4);

	internal static void IntArraySetAtGrow(ayq* array, int nIndex, int* newElement) => PtrArraySetAtGrow((CPtrArray*)array, nIndex, (void*)*newElement);

	// memmove_s on addresses kept in ints (DiagsAndInfoPages.cs ColumnSpecArrayRemoveAt).
	internal static void CheckedMemmove(int dest, uint destSize, int src, uint count) => CheckedMemmove((void*)dest, destSize, (void*)src, count);

	// ---------------------------------------------------------------- joins

	// CWnd::ScreenToClient(LPRECT).
	internal static void WndScreenToClientRect(CWnd* wnd, tagRECT* rect)
	{
		// A RECT is two POINTs: left/top at +0 and right/bottom at +8. Each is converted in turn.
		WndScreenToClient(wnd, (tagPOINT*)rect);
		WndScreenToClient(wnd, (tagPOINT*)((byte*)rect + 8));
	}

	// SiteMonCtlrBase start/stop called with the controller kept in an int.
	internal static void SiteMonCtlrBaseStart(int controller) => SiteMonCtlrBaseStart((SiteMonCtlrBase*)controller);
	internal static void SiteMonCtlrBaseStop(int controller) => SiteMonCtlrBaseStop((SiteMonCtlrBase*)controller);
	internal static void SiteMonCtlrBaseStop(uint controller) => SiteMonCtlrBaseStop((SiteMonCtlrBase*)controller);

	// ---------------------------------------------------------------- Statistics page

	// StatisticsData constructor (256 bytes, zero-filled by @new).
	internal static StatisticsData* StatisticsDataConstruct(StatisticsData* memory, Session* session, int visible)
	{
		// Fields not written here stay as @new's zero fill. Only the session, the visible flag and
		// the two CStrings need setting.
		byte* p = (byte*)memory;
		*(int*)(p + 4) = (int)session;
		*(int*)(p + 8) = visible;
		StringConstruct((CString*)(p + 168));
		*(long*)(p + 184) = 0;
		*(int*)(p + 192) = 0;
		StringConstruct((CString*)(p + 240));
		return memory;
	}

	// ---------------------------------------------------------------- Status page

	// Kill the page's timers. The code that sets them is not in the files; the Statistics page beside it
	// refreshes with timers 1 and 2, so those two ids are killed on the page's window (killing an id that
	// is not set does nothing).
	internal static void StatusPageKillTimers(CStatusPage* page)
	{
		// The window handle is at +32. A null or destroyed window returns without calling
		// KillTimer.
		HWND__* hWnd = (HWND__*)*(int*)((nint)page + 32);
		if (hWnd == null || IsWindow(hWnd) == 0)
			return;
		KillTimer(hWnd, 1u);
		KillTimer(hWnd, 2u);
	}

	// ---------------------------------------------------------------- std::vector<SUPPLICANT_INFO_t> elements (4 CStrings, 16 bytes)

	// copy-construct.
	internal static void SupplicantInfoCopyConstruct(SUPPLICANT_INFO_t* dest, SUPPLICANT_INFO_t* src)
	{
		// Four 4-byte CStrings, at i = 0, 4, 8, 12. Each is constructed before it is assigned
		// into.
		for (int i = 0; i < 16; i += 4)
		{
			StringConstruct((CString*)((byte*)dest + i));
			StringAssign((CString*)((byte*)dest + i), (CString*)((byte*)src + i));
		}
	}

	// destroy.
	internal static void SupplicantInfoDestroy(SUPPLICANT_INFO_t* item)
	{
		for (int i = 0; i < 16; i += 4)
			StringDestroy((CString*)((byte*)item + i));
	}

	// ---------------------------------------------------------------- list-view and header items (32-bit LVITEMW / HDITEMW)

	// LVITEMW: +0 mask, +4 iItem, +8 iSubItem, +12 state, +16 stateMask, +20 pszText, +24 cchTextMax, +28 iImage, +32 lParam.
	static int SendListItem(int hWnd, uint message, uint wParam, uint mask, int item, int subItem, uint state, uint stateMask, char* text, int image, int lParam, int* outParam)
	{
		// 60 bytes leaves room past the 36 written bytes. Fields not written, such as cchTextMax
		// at +24, are left as @new gives them.
		byte* lv = (byte*)@new(60u);
		*(uint*)lv = mask;
		*(int*)(lv + 4) = item;
		*(int*)(lv + 8) = subItem;
		*(uint*)(lv + 12) = state;
		*(uint*)(lv + 16) = stateMask;
		*(int*)(lv + 20) = (int)text;
		*(int*)(lv + 28) = image;
		*(int*)(lv + 32) = lParam;
		// The item's address goes through the int lParam, which matches only the 32-bit layout.
		int result = SendMessageW((HWND__*)hWnd, message, wParam, (int)lv);
		// lParam is read back after the call; ListItemData relies on this.
		if (outParam != null)
			*outParam = *(int*)(lv + 32);
		delete(lv);
		return result;
	}

	// CListCtrl::InsertItem(nMask, nItem, lpszItem, nState, nStateMask, nImage, lParam): LVM_INSERTITEMW.
	internal static int ListCtrlInsertItem(CListCtrl* list, uint nMask, int nItem, char* lpszItem, uint nState, uint nStateMask, int nImage, int lParam)
	{
		// Inserts always use subitem 0 and wParam 0.
		return SendListItem(*(int*)((byte*)list + 32), 4173u, 0u, nMask, nItem, 0, nState, nStateMask, lpszItem, nImage, lParam, null);
	}

	internal static int ListCtrlInsertItem(CListCtrl* list, uint nMask, int nItem, int lpszItem, uint nState, uint nStateMask, int nImage, int lParam)
	{
		return ListCtrlInsertItem(list, nMask, nItem, (char*)lpszItem, nState, nStateMask, nImage, lParam);
	}

	static int ListItemText(CListCtrl* list, int item, int subItem, char* text)
	{
		// Mask 1 sends only the text, for the given row and subitem.
		return SendListItem(*(int*)((byte*)list + 32), 4212u, (uint)item, 1u, item, subItem, 0u, 0u, text, 0, 0, null);
	}

	static int ListItemData(int hWnd, int item)
	{
		int data = 0;
		// Mask 4 asks for the lParam. A failed call and item data of 0 both return 0.
		if (SendListItem(hWnd, 4171u, 0u, 4u, item, 0, 0u, 0u, null, 0, 0, &data) == 0)
			return 0;
		return data;
	}

	// HDITEMW: +0 mask, +4 cxy, +8 pszText, +12 hbm, +16 cchTextMax, +20 fmt, +24 lParam, +28 iImage, +32 iOrder; 48 bytes.
	static int HeaderItem(void* header, uint message, int index, uint mask, int* cxy, int* fmt, int* lParam)
	{
		byte* hd = (byte*)@new(48u);
		*(uint*)hd = mask;
		// Only the fields whose pointers are given are filled in; mask must name the same fields.
		if (cxy != null) *(int*)(hd + 4) = *cxy;
		if (fmt != null) *(int*)(hd + 20) = *fmt;
		if (lParam != null) *(int*)(hd + 24) = *lParam;
		int result = SendMessageW((HWND__*)*(int*)((byte*)header + 32), message, (uint)index, (int)hd);
		// Values are copied back only for message 4619. With 4620 the header only reads the
		// buffer.
		if (message == 4619u)
		{
			if (cxy != null) *cxy = *(int*)(hd + 4);
			if (fmt != null) *fmt = *(int*)(hd + 20);
			if (lParam != null) *lParam = *(int*)(hd + 24);
		}
		delete(hd);
		return result;
	}

	// HeaderCtrlEx: item data kept in the item's lParam.
	internal static HeaderCtrlEx.ItemData* HeaderCtrlExGetItemData(HeaderCtrlEx* header, int index)
	{
		int data = 0;
		// Mask 8 selects the item's lParam, which holds the ItemData pointer.
		HeaderItem(header, 4619u, index, 8u, null, null, &data);
		return (HeaderCtrlEx.ItemData*)data;
	}

	internal static int HeaderCtrlExSetItemData(HeaderCtrlEx* header, int index, uint data)
	{
		int value = (int)data;
		return HeaderItem(header, 4620u, index, 8u, null, null, &value);
	}

	// width of a column.
	internal static int HeaderCtrlExGetItemWidth(HeaderCtrlEx* header, int index)
	{
		int cx = 0;
		// Mask 1 selects the width (cxy).
		HeaderItem(header, 4619u, index, 1u, &cx, null, null);
		return cx;
	}

	internal static int HeaderCtrlExSetItemWidth(HeaderCtrlEx* header, int index, int cx)
	{
		return HeaderItem(header, 4620u, index, 1u, &cx, null, null);
	}

	// SortableHeaderCtrl (CNetDisplayList +316): mark the sort column (+272 in the list) up or down (+276 ascending).
	internal static void SortableHeaderCtrlUpdateItem(SortableHeaderCtrl* header, int index)
	{
		// This holds only for a header embedded at +316 of a CNetDisplayList. The list is found by
		// stepping back from the header.
		byte* list = (byte*)header - 316;
		int fmt = 0;
		HeaderItem(header, 4619u, index, 4u, null, &fmt, null);
		// Both arrow bits are cleared first, so every column except the sort column ends up with
		// neither. For example, 0x402 becomes 0x002.
		fmt &= ~(0x400 | 0x200);
		if (index == *(int*)(list + 272))
			fmt |= *(int*)(list + 276) != 0 ? 0x400 : 0x200;
		HeaderItem(header, 4620u, index, 4u, null, &fmt, null);
	}

	// ---------------------------------------------------------------- Site Monitor

	// the network index (into the page's SiteNet array) of a list row: the row's item data.
	internal static int CNetDisplayListGetNetIndex(CNetDisplayList* list, int item)
	{
		// Negative rows and rows at or past the count (the result of message 4100) give -1.
		if (item < 0)
			return -1;
		if (item >= SendMessageW((HWND__*)*(int*)((byte*)list + 32), 4100u, 0u, 0))
			return -1;
		return ListItemData(*(int*)((byte*)list + 32), item);
	}

	// rebuild the list from the networks: one row per SiteNet, its name as text, its index as item data.
	internal static void SMNetDisplayListRebuild(SMNetDisplayList* list, SiteNetArray* nets)
	{
		CListCtrl* listCtrl = (CListCtrl*)list;
		int hWnd = *(int*)((byte*)list + 32);
		// This is sent before any insert, so the list holds only the rows added below.
		SendMessageW((HWND__*)hWnd, 4105u, 0u, 0);
		int count = *(int*)((byte*)nets + 8);
		for (int i = 0; i < count; i++)
		{
			SiteNet* net = SiteNetArrayGetAt(nets, i);
			// Mask 1|4 sets the text and lParam. lParam = i is the array index that
			// CNetDisplayListGetNetIndex reads back.
			ListCtrlInsertItem(listCtrl, 1u | 4u, i, WlNetGetName((CWlNet*)net), 0u, 0u, 0, i);
		}
	}

	// show the selected network: the action button (4105, +1496) is enabled only while one is selected.
	internal static void SiteMonPageShowSelectedNet(SiteMonPage* page, CAvailNet* net)
	{
		CWnd* button = (CWnd*)((byte*)page + 1496);
		// The button is enabled or disabled only once its window exists (handle at +32 nonzero).
		if (*(int*)((byte*)button + 32) != 0)
			WndEnableWindow(button, net != null ? 1 : 0);
	}

	// fill the view selector with the networks of the list (after the MRU entries): item text = network name.
	internal static void SiteMonViewSelectorFillNetworks(SiteMonViewSelector* selector, int netArray)
	{
		int hWnd = *(int*)((byte*)selector + 32);
		// Entries below keep (the first MRU index plus the MRU count) survive. For example, 0 + 2
		// keeps items 0 and 1.
		int keep = *(int*)((byte*)selector + 152) + *(int*)((byte*)selector + 156);
		// Deleting from the end backwards leaves the lower indices unchanged while the loop runs.
		for (int i = SendMessageW((HWND__*)hWnd, 326u, 0u, 0) - 1; i >= keep && i >= 0; i--)
			SiteMonViewSelectorDeleteItem(selector, i);
		WlNetArray* array = (WlNetArray*)netArray;
		int count = *(int*)((byte*)array + 8);
		for (int i = 0; i < count; i++)
		{
			CWlNet* net = GetNetworkAt(array, i);
			// -1 appends at the end. The network name is the CWlNet's CString at +8.
			SiteMonViewSelectorInsertItem(selector, -1, (CString*)((byte*)net + 8), 0, -1);
		}
	}

	// SiteMonViewSelector constructor (180 bytes from @new, zero-filled): no MRU entry yet (+152 first MRU item,
	// +156 count). The MRU size (+160, read by SiteMonViewSelectorGetMRUSize/SiteMonViewSelectorAddMRUItem) is set nowhere in the files: 4 is this stand-in's choice.
	internal static SiteMonViewSelector* SiteMonViewSelectorConstruct(SiteMonViewSelector* selector)
	{
		// The MRU size at +160 is 4. The first-item and count fields start at 0, meaning no MRU
		// entry.
		byte* p = (byte*)selector;
		*(int*)(p + 152) = 0;
		*(int*)(p + 156) = 0;
		*(int*)(p + 160) = 4;
		return selector;
	}

	// ---------------------------------------------------------------- CQuickList

	// rect of the item's cell: LVM_GETSUBITEMRECT (LVIR_BOUNDS).
	internal static void QuickListGetCellRect(CQuickList* list, CQuickList.CListItemData* id, CRect* rect)
	{
		// r[0] = 0 asks for LVIR_BOUNDS, and r[1] carries the subitem (+0x8C). The row (+0x88)
		// goes in wParam.
		int* r = (int*)@new(16u);
		r[0] = 0;
		r[1] = *(int*)((byte*)id + 0x8C);
		SendMessageW((HWND__*)*(int*)((byte*)list + 0x20), 4152u, (uint)*(int*)((byte*)id + 0x88), (int)r);
		*(int*)rect = r[0];
		*(int*)((byte*)rect + 4) = r[1];
		*(int*)((byte*)rect + 8) = r[2];
		*(int*)((byte*)rect + 12) = r[3];
		delete(r);
	}

	// DrawText alignment of a column from its LVCOLUMN format (LVCFMT_RIGHT -> DT_RIGHT, LVCFMT_CENTER -> DT_CENTER).
	internal static uint QuickListGetTextJustify(CQuickList* list, int subitem)
	{
		byte* col = (byte*)@new(48u);
		*(uint*)col = 1u;
		SendMessageW((HWND__*)*(int*)((byte*)list + 0x20), 4191u, (uint)subitem, (int)col);
		// The low two bits map as follows: 1 -> 2, 2 -> 1, and anything else -> 0 (left).
		int fmt = *(int*)(col + 4) & 3;
		delete(col);
		return fmt == 1 ? 2u : (fmt == 2 ? 1u : 0u);
	}

	// select the edit column (keyboard left/right), kept within the columns.
	internal static void QuickListSetNavigationColumn(CQuickList* list, int column)
	{
		int header = SendMessageW((HWND__*)*(int*)((byte*)list + 0x20), 4127u, 0u, 0);
		int columns = header != 0 ? SendMessageW((HWND__*)header, 0x1200u, 0u, 0) : 0;
		// The upper clamp comes first. With no header or no columns, -1 then becomes 0.
		if (column >= columns)
			column = columns - 1;
		if (column < 0)
			column = 0;
		*(int*)((byte*)list + 0x7C) = column;
		InvalidateRect((HWND__*)*(int*)((byte*)list + 0x20), null, 0);
	}

	// RedrawSubitems(top, bottom, column, part, erase): invalidate the cells.
	internal static void QuickListRedrawSubitems(CQuickList* list, int topitem, int bottomitem, int column, int part, int erase)
	{
		int hWnd = *(int*)((byte*)list + 0x20);
		int count = SendMessageW((HWND__*)hWnd, 4100u, 0u, 0);
		if (topitem < 0) topitem = 0;
		// With an empty list, bottomitem becomes -1 and no cell is invalidated.
		if (bottomitem >= count) bottomitem = count - 1;
		int* r = (int*)@new(16u);
		for (int item = topitem; item <= bottomitem; item++)
		{
			// The message overwrites the buffer with the rect, so the request fields are reset on
			// every row.
			r[0] = 0;
			r[1] = column;
			// Only cells whose rect was returned (nonzero result) are invalidated.
			if (SendMessageW((HWND__*)hWnd, 4152u, (uint)item, (int)r) != 0)
				InvalidateRect((HWND__*)hWnd, (tagRECT*)r, erase);
		}
		delete(r);
	}

	// HitTest(point, item, subitem, onCheck, onImage): LVM_SUBITEMHITTEST.
	internal static bool QuickListHitTest(CQuickList* list, tagPOINT* point, int* item, int* subitem, bool* onCheck, bool* onImage)
	{
		int* hit = (int*)@new(24u);
		hit[0] = *(int*)point;
		hit[1] = *((int*)point + 1);
		SendMessageW((HWND__*)*(int*)((byte*)list + 0x20), 4153u, 0u, (int)hit);
		// Everything is read out before the buffer is freed.
		int flags = hit[2];
		*item = hit[3];
		*subitem = hit[4];
		delete(hit);
		if (onImage != null)
			*onImage = (flags & 2) != 0;
		if (onCheck != null)
			*onCheck = (flags & 8) != 0;
		// A negative item means the point hit no row.
		return *item >= 0;
	}

	// ---------------------------------------------------------------- Diagnostics

	// CWlanRegisterNotification: +4 is the registration (tio/tip); unregistering clears it.
	internal static void UnregisterNotification(CWlanRegisterNotification* notification)
	{
		*(int*)((byte*)notification + 4) = 0;
	}

	// DiagsProcDataBase default IsReady.
	internal static int DiagsBaseIsReady(DiagsProcDataBase* data) => 1;

	// ---------------------------------------------------------------- Connection management

	static CPtrList* EmptyRuleList;

	// The rule list of the connection-management data (+444 of the page): a CPtrList after its 52-byte base.
	internal static CPtrList* ConnMgmtDataGetRuleList(int data)
	{
		if (data == 0)
		{
			if (EmptyRuleList == null)
				EmptyRuleList = (CPtrList*)@new(28u);
			return EmptyRuleList;
		}
		// The CPtrList follows the 52-byte base of the data.
		return (CPtrList*)(data + 52);
	}

	// keep the selected row (+452) for the timer that marks it (ConnMgmtPageOnTimer).
	internal static void ConnMgmtPageSaveSelection(ConnMgmtPage* page)
	{
		*(int*)((nint)page + 452) = ConnMgmtPageGetSelectedIndex(page);
	}

	// texts of a rule row: name (+24), profile (+52).
	internal static void ConnMgmtPageUpdateRuleRow(ConnMgmtPage* page, int nItem)
	{
		ConnRuleInfo* rule = ConnMgmtPageGetRuleAt(page, nItem);
		if (rule == null)
			return;
		CListCtrl* list = (CListCtrl*)((nint)page + 208);
		// Column 0 gets the name and column 1 the profile. Rows without a rule are left as they
		// are.
		ListItemText(list, nItem, 0, SimpleStringGetString((ATL.CSimpleString*)((nint)rule + 24)));
		ListItemText(list, nItem, 1, SimpleStringGetString((ATL.CSimpleString*)((nint)rule + 52)));
	}

	// mark a rule row on or off: its state image (LVIS_STATEIMAGEMASK, image 1 = off, 2 = on).
	internal static void ConnMgmtPageSetRuleState(ConnMgmtPage* page, int iIndex, tagUSER_STATE state)
	{
		if (iIndex < 0)
			return;
		// The state image index goes in bits 12-15. For example, state 0 gives 0x1000 (image 1)
		// and state 1 gives 0x2000 (image 2).
		uint image = (uint)((int)state + 1) << 12;
		// +240 is the handle (+32) of the list at +208. The 0xF000 mask changes only the state
		// image bits.
		SendListItem(*(int*)((nint)page + 240), 4139u, (uint)iIndex, 8u, iIndex, 0, image, 0xF000u, null, 0, 0, null);
	}

	// stop the page's timers: the selection timer (+456, id 1) and the mark timer (id 2).
	internal static void ConnMgmtPageKillTimers(ConnMgmtPage* page)
	{
		int hWnd = *(int*)((nint)page + 32);
		if (hWnd == 0)
			return;
		// The stored id is cleared after killing, so a second call skips it. Timer 2 is killed
		// every time.
		uint timer = (uint)*(int*)((nint)page + 456);
		if (timer != 0)
		{
			KillTimer((HWND__*)hWnd, timer);
			*(int*)((nint)page + 456) = 0;
		}
		KillTimer((HWND__*)hWnd, 2u);
	}
}
