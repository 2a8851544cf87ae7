/*
 * Thin wrappers over Win32 and MFC objects reached through raw pointers and fixed byte offsets,
 * for a diagnostics property page, an info page, list and header controls, GDI objects and a few
 * containers. Most wrappers read a window handle stored at offset 32 of the wrapper object, or a
 * GDI handle at offset 4, and forward it to a Win32 call such as SendMessageW. The container
 * helpers index flat element buffers: DPTNode elements are 36 bytes and ColumnSpec elements 8
 * bytes. In each array the buffer pointer is at offset 4 and the element count at offset 8. The
 * serialize routines write or read the count first, then stream the elements in chunks, so the
 * element layout must stay byte-for-byte fixed.
 */
using System;

internal partial class Module1
{
  /// <summary>
  /// Forwards to the eight-argument overload, passing only the item index and text, with 1 as the
  /// second argument and zeros for the rest.
  /// </summary>
  internal static unsafe int ListCtrlInsertItem(CListCtrl* self, int nItem, char* lpszItem)
  {
    return ListCtrlInsertItem(self, 1, nItem, lpszItem, 0U, 0U, 0, 0);
  }

  internal static unsafe int ListCtrlDeleteAllItems(CListCtrl* self)
  {
    // The list's window handle is read from offset 32 of the wrapper. Every SendMessageW wrapper
    // below reads it from the same offset.
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4105U, 0U, (sbyte*) 0);
  }

  internal static unsafe int ListCtrlGetNextItem(CListCtrl* self, int nItem, int nFlags)
  {
    // nFlags is narrowed to 16 bits before being passed as the pointer-sized argument, so any
    // higher flag bits are dropped.
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4108U, (uint) nItem, (sbyte*) (ushort) nFlags);
  }

  internal static unsafe int ListCtrlGetStringWidth(CListCtrl* self, char* lpsz)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4183U, 0U, (sbyte*) lpsz);
  }

  internal static unsafe int ListCtrlSetColumnWidth(CListCtrl* self, int nCol, int cx)
  {
    // cx goes through a ushort cast, so a negative width such as -1 arrives as 65535 rather than
    // as a negative number.
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4126U, (uint) nCol, (sbyte*) (ushort) cx);
  }

  internal static unsafe int ListCtrlGetCountPerPage(CListCtrl* self)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4136U, 0U, (sbyte*) 0);
  }

  internal static unsafe uint ListCtrlSetExtendedStyle(CListCtrl* self, uint dwNewStyle)
  {
    // The style is passed as the last argument with 0 as the third, and the message's return value
    // is reinterpreted as unsigned.
    return (uint) SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4150U, 0U, (sbyte*) dwNewStyle);
  }

  internal static unsafe uint ListCtrlGetExtendedStyle(CListCtrl* self)
  {
    return (uint) SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4151U, 0U, (sbyte*) 0);
  }

  internal static unsafe void twr(DiagsProcDataBase* self)
  {
  }

  internal static unsafe void tws(DiagsProcDataBase* self)
  {
  }

  /// <summary>
  /// tww through txe return fixed constants or do nothing. They make no use of self's state.
  /// </summary>
  internal static unsafe int tww(DiagsProcDataBase* self, HWND__* hwnd) => 0;

  internal static unsafe int twx(DiagsProcDataBase* self) => 0;

  internal static unsafe int twy(DiagsProcDataBase* self) => 1;

  internal static unsafe int twz(DiagsProcDataBase* self) => 1;

  internal static unsafe int txa(DiagsProcDataBase* self) => 0;

  internal static unsafe int txb(DiagsProcDataBase* self) => 0;

  internal static unsafe int txc(DiagsProcDataBase* self) => 1;

  internal static unsafe void txd(DiagsProcDataBase* self)
  {
  }

  internal static unsafe int txe(DiagsProcDataBase* self, int testNum) => 0;

  /// <summary>
  /// Empties the caller's string before returning 0, so callers get an empty dump rather than stale
  /// text.
  /// </summary>
  internal static unsafe int txf(DiagsProcDataBase* self, CString* strDump)
  {
    StringEmpty((ATL.CSimpleString*) strDump);
    return 0;
  }

  /// <summary>
  /// Returns the int stored at offset 16 of the object unchanged.
  /// </summary>
  internal static unsafe int txg(DiagsProcDataBase* self) => *(int*) ((IntPtr) self + 16);

  internal static unsafe void DiagsPageDoDataExchange(CDiagsPage* self, CDataExchange* pDX)
  {
    // Binds three controls by dialog ID to wrappers embedded in the page at offsets 208, 324 and
    // 440. The helpers below reach the handles of the last two at 356 (324 + 32) and 472 (440 +
    // 32).
    DDX_Control(pDX, 4091, (CWnd*) ((IntPtr) self + 208));
    DDX_Control(pDX, 4070, (CWnd*) ((IntPtr) self + 324));
    DDX_Control(pDX, 4207, (CWnd*) ((IntPtr) self + 440));
  }

  internal static unsafe AFX_MSGMAP* DiagsPageGetMessageMap(CDiagsPage* self) => DiagsPageGetThisMessageMap();

  /// <summary>
  /// Works in two steps against the control embedded at offset 440. The first message gets the
  /// current selection index, and the second fetches the per-item value for that index.
  /// </summary>
  internal static unsafe DiagsProcDataBase* DiagsPageGetSelectedDiags(CDiagsPage* self)
  {
    int selection = SendMessageW(*(sbyte**) ((IntPtr) self + 472), 327U, 0U, (sbyte*) 0);
    // The per-item value is reinterpreted directly as a DiagsProcDataBase pointer, so only
    // pointers may be stored as item data in that control.
    return (DiagsProcDataBase*) SendMessageW(*(sbyte**) ((IntPtr) self + 472), 336U, (uint) selection, (sbyte*) 0);
  }

  internal static unsafe void txr(CDiagsPage* self)
  {
    // Calls tym only when the flag at offset 196 is nonzero; otherwise nothing happens.
    if (*(int*)((IntPtr)self + 196) == 0L)
      return;
    tym(self, 1);
  }

  internal static unsafe void DiagsPageUncheckAllTests(CDiagsPage* self)
  {
    // Queries the list whose handle sits at offset 356 (the list embedded at 324). A negative
    // result returns before the loop runs.
    int index = SendMessageW(*(sbyte**) ((IntPtr) self + 356), 4100U, 0U, (sbyte*) 0);
    if (index < 0)
      return;
    CListCtrl* list = (CListCtrl*) ((IntPtr) self + 324);
    // Walks indices downward to 0, setting each item's state value to 4096 under mask 61440.
    do
    {
      ListCtrlSetItemState(list, index, 4096U, 61440U);
      --index;
    }
    while (index >= 0);
  }

  internal static unsafe void DiagsPageCheckAllTests(CDiagsPage* self)
  {
    int index = SendMessageW(*(sbyte**) ((IntPtr) self + 356), 4100U, 0U, (sbyte*) 0);
    if (index < 0)
      return;
    CListCtrl* list = (CListCtrl*) ((IntPtr) self + 324);
    do
    {
      // Same loop as the uncheck routine, but with state value 8192 under the same mask 61440.
      ListCtrlSetItemState(list, index, 8192U, 61440U);
      --index;
    }
    while (index >= 0);
  }

  internal static unsafe void DiagsPageWinHelp(CDiagsPage* self, uint dwData, uint nCmd)
  {
  }

  internal static unsafe void DiagsPageOnHelp(CDiagsPage* self)
  {
    // Resolves the parent window's MFC wrapper, treats it as the property sheet, and asks it to
    // show help topic 1002.
    WlPropSheetShowHelp((WlPropSheet*) WndFromHandle(GetParent(*(sbyte**) ((IntPtr) self + 32))), 1002U);
  }

  internal static unsafe int DiagsPageOnKillActive(CDiagsPage* self)
  {
    // tym(self, 1) must run before the base class handler, so the page's state is updated before
    // it deactivates.
    tym(self, 1);
    return PropertyPageOnKillActive((CPropertyPage*) self);
  }

  internal static unsafe void RectDeflateRect(CRect* self, int x, int y)
  {
    // Negates both amounts so InflateRect shrinks the rectangle. For example, x=2, y=3 turns
    // (0,0,10,10) into (2,3,8,7).
    InflateRect((tagRECT*) self, -x, -y);
  }

  /// <summary>
  /// Registers tzx to run at process exit. ubn, ufb, uhr, ukp and umr do the same for their own
  /// routines.
  /// </summary>
  internal static unsafe void tzw() => _atexit_m((delegate*<void>) &tzx);

  internal static unsafe CRuntimeClass* uaa() => PropertySheetGetThisClass();

  internal static unsafe void ubn() => _atexit_m((delegate*<void>) &ubo);

  internal static unsafe void WndSetRedraw(CWnd* self, int bRedraw)
  {
    // bRedraw goes as the third argument with a null fourth argument.
    SendMessageW(*(sbyte**) ((IntPtr) self + 32), 11U, (uint) bRedraw, (sbyte*) 0);
  }

  internal static unsafe int ListCtrlSetColumn(CListCtrl* self, int nCol, tagLVCOLUMNW* pColumn)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4192U, (uint) nCol, (sbyte*) pColumn);
  }

  internal static unsafe int ListCtrlDeleteColumn(CListCtrl* self, int nCol)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4124U, (uint) nCol, (sbyte*) 0);
  }

  internal static unsafe int ListCtrlGetColumnWidth(CListCtrl* self, int nCol)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4125U, (uint) nCol, (sbyte*) 0);
  }

  internal static unsafe int HeaderCtrlGetItemCount(CHeaderCtrl* self)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4608U, 0U, (sbyte*) 0);
  }

  internal static unsafe AFX_MSGMAP* DptDisplayListCtrlGetMessageMap(DPTDisplayListCtrl* self) => DptDisplayListCtrlGetThisMessageMap();

  /// <summary>
  /// Delegates straight to the base CWnd default window procedure, with no list-specific handling.
  /// </summary>
  internal static unsafe int DptDisplayListCtrlDefWindowProc(DPTDisplayListCtrl* self, uint message, uint wParam, int lParam)
  {
    return WndDefWindowProc((CWnd*) self, message, wParam, lParam);
  }

  internal static unsafe void DptDisplayListCtrlOnDestroy(DPTDisplayListCtrl* self) => WndOnDestroy((CWnd*) self);

  internal static unsafe void DptDisplayListCtrlOnKeyUp(DPTDisplayListCtrl* self, uint nChar, uint nRepCnt, uint nFlags)
  {
    // If the parent has no wrapper, the key-up is dropped. Otherwise it is resent to the parent's
    // handle with the same nChar and nFlags, and nRepCnt is not forwarded.
    if (WndFromHandle(GetParent(*(sbyte**) ((IntPtr) self + 32))) == null)
      return;
    SendMessageW(*(sbyte**) ((IntPtr) WndFromHandle(GetParent(*(sbyte**) ((IntPtr) self + 32))) + 32), 257U, nChar, (sbyte*) nFlags);
  }

  /// <summary>
  /// ucf and ucg only write 0 through pResult and ignore the notification header.
  /// </summary>
  internal static unsafe void ucf(DPTDisplayListCtrl* self, tagNMHDR* pNMHDR, int* pResult) => *pResult = 0;

  internal static unsafe void ucg(DPTDisplayListCtrl* self, tagNMHDR* pNMHDR, int* pResult) => *pResult = 0;

  internal static unsafe int DptDisplayListCtrlHandleMessage(DPTDisplayListCtrl* self, uint header, int result)
  {
    // The raw integers are reinterpreted as header and result pointers. result must hold a
    // writable address, because ucg stores 0 there. The method always reports 1.
    ucg(self, (tagNMHDR*) (UIntPtr) header, (int*) result);
    return 1;
  }

  internal static unsafe DPTDisplayListCtrl.ColumnSpec* ColumnSpecAssign(
    DPTDisplayListCtrl.ColumnSpec* self,
    DPTDisplayListCtrl.ColumnSpec* other)
  {
    *(int*) self = *(int*) other;
    // Copies the leading int field, then assigns the string stored at offset 4. This matches the
    // 8-byte ColumnSpec layout used by the array helpers.
    StringAssign((CString*) ((IntPtr) self + 4), (CString*) ((IntPtr) other + 4));
    return self;
  }

  /// <summary>
  /// Merges alist into the pruner's array at offset 4, keyed by node address. Each incoming node
  /// overwrites the first existing node with the same address, or is appended if none matches. The
  /// scan is linear, so the cost is about size(alist) × size(existing).
  /// </summary>
  internal static unsafe void PrunerMerge(DPTListPruner* self, DptNodeArray* alist)
  {
    DptNodeArray* nodes = (DptNodeArray*) ((IntPtr) self + 4);
    for (int index = 0; index < *(int*) ((IntPtr) alist + 8); ++index)
    {
      DPTNode* node = DptNodeArrayGetAt(alist, index);
      int match = 0;
      // The inner search re-reads the count each pass, so nodes appended earlier in this call are
      // matched too. A later duplicate in alist therefore overwrites the copy appended for the
      // first one.
      while (match < *(int*) ((IntPtr) nodes + 8) && IsSameNodeAddress(DptNodeArrayGetAt(nodes, match), node) == 0)
        ++match;
      if (match < *(int*) ((IntPtr) nodes + 8))
        DptNodeAssign(DptNodeArrayGetAt(nodes, match), node);
      else
        DptNodeArraySetAtGrow(nodes, *(int*) ((IntPtr) nodes + 8), node);
    }
  }

  /// <summary>
  /// Shrinks the array to zero elements; -1 leaves the grow-by setting unchanged.
  /// </summary>
  internal static unsafe void PrunerClear(DPTListPruner* self) => DptNodeArraySetSize((DptNodeArray*) ((IntPtr) self + 4), 0, -1);

  internal static unsafe int DptNodeArrayGetSize(DptNodeArray* self) => *(int*) ((IntPtr) self + 8);

  internal static unsafe DPTNode* ucw(DptNodeArray* self, int nIndex)
  {
    // Same bounds check and 36-byte stride as DptNodeArrayGetAt. Any index outside [0, count)
    // throws instead of returning.
    if (nIndex >= 0 && nIndex < *(int*) ((IntPtr) self + 8))
      return (DPTNode*) ((uint)nIndex * 36L + (uint)*(int*)((IntPtr)self + 4));
    AfxThrowInvalidArgException();
    return (DPTNode*) 0;
  }

  internal static unsafe void DptNodeArrayCopy(DptNodeArray* self, DptNodeArray* src)
  {
    // Copying an array onto itself returns early, before resizing or assigning.
    if ((IntPtr) self == (IntPtr) src)
      return;
    // Resizes first so both buffers hold count elements, then reads both buffer pointers, since
    // resizing may move self's buffer.
    DptNodeArraySetSize(self, *(int*) ((IntPtr) src + 8), -1);
    int count = *(int*) ((IntPtr) src + 8);
    DPTNode* source = ((DPTNode*)*(int*)((IntPtr) src + 4));
    DPTNode* target = ((DPTNode*)*(int*)((IntPtr) self + 4));
    if (count == 0)
      return;
    // A nonzero count with either buffer null throws before any element is touched.
    if (target == null || source == null)
      AfxThrowInvalidArgException();
    do
    {
      --count;
      DPTNode* dst = target;
      target = (DPTNode*) ((IntPtr) target + 36);
      // Assigns one 36-byte node at a time, front to back, rather than copying raw bytes.
      DptNodeAssign(dst, source);
      source = (DPTNode*) ((IntPtr) source + 36);
    }
    while (count != 0);
  }

  internal static unsafe DPTNode* DptNodeArrayGetAt(DptNodeArray* self, int nIndex)
  {
    if (nIndex >= 0 && nIndex < *(int*) ((IntPtr) self + 8))
      return (DPTNode*) ((uint)nIndex * 36L + *(int*)((IntPtr)self + 4));
    AfxThrowInvalidArgException();
    return (DPTNode*) 0;
  }

  internal static unsafe void DptNodeArraySerialize(DptNodeArray* self, CArchive* ar)
  {
    // When bit 0 of the archive's mode word at offset 24 is clear, the count is written. When it
    // is set, the count is read and the array resized to it before the elements are streamed into
    // the new buffer.
    if ((*(uint*)((IntPtr)ar + 24) & 1L) == 0L)
    {
      ArchiveWriteCount(ar, (uint) *(int*) ((IntPtr) self + 8));
    }
    else
    {
      uint nOldCount = ArchiveReadCount(ar);
      DptNodeArraySetSize(self, (int) nOldCount, -1);
    }
    // Reads the buffer pointer and count after the branch, so on the reading side they reflect the
    // resize just done.
    SerializeDptNodeElements(ar, ((DPTNode*)*(int*)((IntPtr) self + 4)), *(int*) ((IntPtr) self + 8));
  }

  internal static unsafe int ColumnSpecArrayGetSize(ColumnSpecArray* self) => *(int*) ((IntPtr) self + 8);

  internal static unsafe void ColumnSpecArrayRemoveAll(ColumnSpecArray* self) => ColumnSpecArraySetSize(self, 0, -1);

  internal static unsafe DPTDisplayListCtrl.ColumnSpec* ColumnSpecArrayGetAt(ColumnSpecArray* self, int nIndex)
  {
    if (nIndex >= 0 && nIndex < *(int*) ((IntPtr) self + 8))
      return (DPTDisplayListCtrl.ColumnSpec*) ((uint)nIndex * 8L + (uint)*(int*)((IntPtr)self + 4));
    AfxThrowInvalidArgException();
    return (DPTDisplayListCtrl.ColumnSpec*) 0;
  }

  internal static unsafe void ColumnSpecArrayRemoveAt(ColumnSpecArray* self, int nIndex, int nCount)
  {
    // Besides the sign checks, end >= nIndex and end >= nCount reject an nIndex + nCount that
    // wrapped past int range. Any failed check throws.
    int end = nIndex + nCount;
    if (nIndex >= 0 && nCount >= 0)
    {
      int size = *(int*) ((IntPtr) self + 8);
      if (end <= size && end >= nIndex && end >= nCount)
      {
        // Example: size 5, nIndex 1, nCount 2 gives end 3 and moveCount 2. Elements 1 and 2 are
        // destroyed, 16 bytes move from byte offset 24 to offset 8, and the size becomes 3.
        int moveCount = size - end;
        // Removed elements are destroyed before the tail moves over them, so their strings are
        // released rather than overwritten.
        if (0 < nCount)
        {
          ColumnSpecArray* data = (ColumnSpecArray*) ((IntPtr) self + 4);
          int offset = nIndex << 3;
          int remaining = nCount;
          do
          {
            ColumnSpecDestroy((DPTDisplayListCtrl.ColumnSpec*) ((nint) (uint) *(int*) (void*) data + offset));
            offset += 8;
            --remaining;
          }
          while (remaining > 0);
        }
        if (moveCount != 0)
        {
          uint bytes = (uint) (moveCount * 8);
          int elements = *(int*) ((IntPtr) self + 4);
          // The tail is moved as raw bytes, without being destroyed or reconstructed. The moved
          // elements keep their string pointers and are no longer referenced from their old slots.
          CheckedMemmove(nIndex * 8 + elements, bytes, end * 8 + elements, bytes);
        }
        *(int*) ((IntPtr) self + 8) -= nCount;
        return;
      }
    }
    AfxThrowInvalidArgException();
  }

  internal static unsafe void ColumnSpecArraySerialize(ColumnSpecArray* self, CArchive* ar)
  {
    // Same write-count or read-count-and-resize scheme as DptNodeArraySerialize, applied to 8-byte
    // ColumnSpec elements.
    if ((*(uint*)((IntPtr)ar + 24) & 1L) == 0L)
    {
      ArchiveWriteCount(ar, (uint) *(int*) ((IntPtr) self + 8));
    }
    else
    {
      uint nOldCount = ArchiveReadCount(ar);
      ColumnSpecArraySetSize(self, (int) nOldCount, -1);
    }
    SerializeColumnSpecElements(ar, ((DPTDisplayListCtrl.ColumnSpec*)*(int*)((IntPtr) self + 4)), *(int*) ((IntPtr) self + 8));
  }

  /// <summary>
  /// Always runs the destructor. Storage is freed only when bit 0 of flags is set, and self is
  /// returned in both cases.
  /// </summary>
  internal static unsafe void* ColumnSpecDelete(DPTDisplayListCtrl.ColumnSpec* self, uint flags)
  {
    ColumnSpecDestroy(self);
    if (((int) flags & 1) != 0)
      delete(self);
    return self;
  }

  /// <summary>
  /// Copies element by element with DptNodeAssign, keeping the constant byte distance between the
  /// two buffers. A zero count returns before the null checks.
  /// </summary>
  internal static unsafe void CopyDptNodeElements(DPTNode* pDest, DPTNode* pSrc, int nCount)
  {
    if (nCount == 0)
      return;
    if (pDest == null || pSrc == null)
      AfxThrowInvalidArgException();
    // The distance is computed once, so each destination is source + distance as the source
    // pointer walks forward in 36-byte steps.
    int distance = (int) ((nint) pDest - (nint) pSrc);
    do
    {
      --nCount;
      DptNodeAssign((DPTNode*) (distance + (long) pSrc), pSrc);
      pSrc = (DPTNode*) ((IntPtr) pSrc + 36);
    }
    while (nCount != 0);
  }

  /// <summary>
  /// A nonzero count with a null buffer throws. Bit 0 of the mode word at offset 24 chooses between
  /// writing and reading.
  /// </summary>
  internal static unsafe void SerializeDptNodeElements(CArchive* ar, DPTNode* pElements, int nCount)
  {
    if (nCount != 0 && pElements == null)
      AfxThrowInvalidArgException();
    uint remaining = (uint) nCount;
    DPTNode* current = pElements;
    if ((*(uint*)((IntPtr)ar + 24) & 1L) == 0L)
    {
      while (remaining > 0U)
      {
        // 59652323 × 36 = 2147483628, so each chunk's byte count stays below 2^31 and the (int)
        // casts below stay positive.
        uint chunk = remaining < 59652323U ? remaining : 59652323U;
        uint bytes = chunk * 36U;
        ArchiveWrite(ar, current, bytes);
        remaining -= chunk;
        current = (DPTNode*) ((IntPtr) current + (int) bytes);
      }
    }
    else
    {
      while (remaining > 0U)
      {
        uint chunk = remaining < 59652323U ? remaining : 59652323U;
        uint bytes = chunk * 36U;
        // A short read throws an archive exception with code 3. Elements read before the failure
        // stay in the buffer.
        if ((int) ArchiveRead(ar, current, bytes) != (int) bytes)
        {
          AfxThrowArchiveException(3, (CArchive*) 0);
          return;
        }
        remaining -= chunk;
        current = (DPTNode*) ((IntPtr) current + (int) bytes);
      }
    }
  }

  /// <summary>
  /// Duplicate of ColumnSpecArrayGetAt: bounds-checked, 8-byte stride, throws on a bad index.
  /// </summary>
  internal static unsafe DPTDisplayListCtrl.ColumnSpec* udq(ColumnSpecArray* self, int nIndex)
  {
    if (nIndex >= 0 && nIndex < *(int*) ((IntPtr) self + 8))
      return (DPTDisplayListCtrl.ColumnSpec*) ((uint)nIndex * 8L + (uint)*(int*)((IntPtr)self + 4));
    AfxThrowInvalidArgException();
    return (DPTDisplayListCtrl.ColumnSpec*) 0;
  }

  internal static unsafe void SerializeColumnSpecElements(
    CArchive* ar,
    DPTDisplayListCtrl.ColumnSpec* pElements,
    int nCount)
  {
    if (nCount != 0 && pElements == null)
      AfxThrowInvalidArgException();
    uint remaining = (uint) nCount;
    DPTDisplayListCtrl.ColumnSpec* current = pElements;
    if ((*(uint*)((IntPtr)ar + 24) & 1L) == 0L)
    {
      while (remaining > 0U)
      {
        // 268435455 × 8 = 2147483640, keeping each chunk under 2^31 bytes, as the 36-byte version
        // does.
        uint chunk = remaining < 268435455U ? remaining : 268435455U;
        ArchiveWrite(ar, current, chunk * 8U);
        remaining -= chunk;
        current = (DPTDisplayListCtrl.ColumnSpec*) (chunk * 8U + (long) current);
      }
    }
    else
    {
      while (remaining > 0U)
      {
        uint chunk = remaining < 268435455U ? remaining : 268435455U;
        uint bytes = chunk * 8U;
        // Any read returning fewer bytes than requested throws with code 3, as in the DPTNode
        // version.
        if ((int) ArchiveRead(ar, current, bytes) != (int) bytes)
        {
          AfxThrowArchiveException(3, (CArchive*) 0);
          return;
        }
        remaining -= chunk;
        current = (DPTDisplayListCtrl.ColumnSpec*) (chunk * 8U + (long) current);
      }
    }
  }

  internal static unsafe void ufb() => _atexit_m((delegate*<void>) &ufc);

  /// <summary>
  /// Stores the stock handle at offset 4 and returns 1 only if it is nonzero.
  /// </summary>
  internal static unsafe int GdiObjectCreateStockObject(CGdiObject* self, int nIndex)
  {
    *(int*) ((IntPtr) self + 4) = (int) GetStockObject(nIndex);
    return *(int*) ((IntPtr) self + 4) == 0 ? 0 : 1;
  }

  internal static unsafe void WndSetFont(CWnd* self, CFont* pFont, int bRedraw)
  {
    // A null pFont sends a null handle. Otherwise the handle at offset 4 of the font wrapper is
    // sent, with bRedraw as the last argument.
    sbyte* hFont = pFont != null ? *(sbyte**) ((IntPtr) pFont + 4) : (sbyte*) null;
    SendMessageW(*(sbyte**) ((IntPtr) self + 32), 48U, (uint) hFont, (sbyte*) bRedraw);
  }

  internal static unsafe void IEDlgDoDataExchange(IEDlg* self, CDataExchange* pDX)
  {
    // Binds two controls by dialog ID to wrappers at offsets 148 and 264 of the dialog.
    DDX_Control(pDX, 4040, (CWnd*) ((IntPtr) self + 148));
    DDX_Control(pDX, 4090, (CWnd*) ((IntPtr) self + 264));
  }

  internal static unsafe AFX_MSGMAP* IEDlgGetMessageMap(IEDlg* self) => IEDlgGetThisMessageMap();

  /// <summary>
  /// Tears the enumerator down as the byte array at its start.
  /// </summary>
  internal static unsafe void IEEnumeratorDestroy(IEEnumerator* self) => ByteArrayDestroy((CByteArray*) self);

  internal static unsafe AFX_MSGMAP* IEDlgModelessGetMessageMap(IEDlgModeless* self) => IEDlgModelessGetThisMessageMap();

  internal static unsafe int IEDlgModelessCreate(IEDlgModeless* self)
  {
    // The parent pointer comes from a field at offset 380, so it must be set before Create; the
    // dialog is created from template 4140.
    sbyte* newParent = *(sbyte**) ((IntPtr) self + 380);
    return DialogCreate((CDialog*) self, 4140, (CWnd*) newParent);
  }

  internal static unsafe int GetTextMetrics(HDC__* hdc, tagTEXTMETRICW* lptm)
  {
    return GetTextMetricsW(hdc, lptm);
  }

  internal static unsafe CSize* SizeConstruct(CSize* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    return self;
  }

  internal static unsafe void uhr() => _atexit_m((delegate*<void>) &uhs);

  internal static unsafe CFont* FontFromHandle(HFONT__* hFont) => (CFont*) GdiObjectFromHandle(hFont);

  internal static unsafe int DcGetTextMetrics(CDC* self, tagTEXTMETRICW* lpMetrics)
  {
    // Reads the DC handle at offset 8. DcStretchBlt and WndReleaseDC read the one at offset 4. uhw
    // below is identical to this method.
    return GetTextMetricsW(*(sbyte**) ((IntPtr) self + 8), lpMetrics);
  }

  internal static unsafe int uhw(CDC* self, tagTEXTMETRICW* lpMetrics)
  {
    return GetTextMetricsW(*(sbyte**) ((IntPtr) self + 8), lpMetrics);
  }

  internal static unsafe CFont* WndGetFont(CWnd* self)
  {
    // The reply is a font handle, which is mapped to its MFC wrapper through GdiObjectFromHandle.
    return (CFont*) GdiObjectFromHandle((void*) SendMessageW(*(sbyte**) ((IntPtr) self + 32), 49U, 0U, (sbyte*) 0));
  }

  internal static unsafe CDC* WndGetDC(CWnd* self) => DcFromHandle(GetDC(*(sbyte**) ((IntPtr) self + 32)));

  internal static unsafe int WndReleaseDC(CWnd* self, CDC* pDC)
  {
    // Releases the handle at offset 4 of the DC wrapper against this window's handle.
    return ReleaseDC(*(sbyte**) ((IntPtr) self + 32), *(sbyte**) ((IntPtr) pDC + 4));
  }

  internal static unsafe void ComboBoxResetContent(CComboBox* self)
  {
    SendMessageW(*(sbyte**) ((IntPtr) self + 32), 331U, 0U, (sbyte*) 0);
  }

  /// <summary>
  /// The width is sent as the third argument, and the control's result is returned as is.
  /// </summary>
  internal static unsafe int ComboBoxSetDroppedWidth(CComboBox* self, uint nWidth)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 352U, nWidth, (sbyte*) 0);
  }

  internal static unsafe int ComboBoxGetDroppedWidth(CComboBox* self)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 351U, 0U, (sbyte*) 0);
  }

  /// <summary>
  /// Stores the flag in the field at offset 128.
  /// </summary>
  internal static unsafe void LogoCtrlSetUseTransparentBk(CLogoCtrl* self, int bUseTransparentBk)
  {
    *(int*) ((IntPtr) self + 128) = bUseTransparentBk;
  }

  /// <summary>
  /// Returns the address of the vector embedded at offset 96, so callers share it with the object
  /// rather than receiving a copy.
  /// </summary>
  internal static unsafe std.SupplicantVector* InfoDataGetSupplicants(InfoDataBase* self) => (std.SupplicantVector*) ((IntPtr) self + 96);

  /// <summary>
  /// uih and uii read and write the same int flag at offset 360.
  /// </summary>
  internal static unsafe int uih(CInfoPage* self) => *(int*) ((IntPtr) self + 360);

  internal static unsafe void uii(CInfoPage* self, int bFlag)
  {
    *(int*) ((IntPtr) self + 360) = bFlag;
  }

  internal static unsafe void InfoPageDoDataExchange(CInfoPage* self, CDataExchange* pDX)
  {
  }

  internal static unsafe AFX_MSGMAP* InfoPageGetMessageMap(CInfoPage* self) => InfoPageGetThisMessageMap();

  internal static unsafe void InfoPageOnHelp(CInfoPage* self)
  {
    // Same route as the diagnostics page help, but with topic 1000.
    WlPropSheetShowHelp((WlPropSheet*) WndFromHandle(GetParent(*(sbyte**) ((IntPtr) self + 32))), 1000U);
  }

  /// <summary>
  /// The vector is three pointers: first element at offset 0, end of elements at 4 and end of
  /// storage at 8. All start at zero.
  /// </summary>
  internal static unsafe std.SupplicantVector* SupplicantVectorConstruct(std.SupplicantVector* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  internal static unsafe void SupplicantVectorDestroy(std.SupplicantVector* self) => SupplicantVectorTidy(self);

  internal static unsafe SUPPLICANT_INFO_t* SupplicantVectorAt(std.SupplicantVector* self, uint _Pos)
  {
    // Computes first + _Pos × 16 directly from the pointer at offset 0. For example, _Pos 3 gives
    // first + 48.
    return (SUPPLICANT_INFO_t*) (_Pos * 16U + (nuint) (uint) *(int*) self);
  }

  internal static unsafe void SupplicantVectorTidy(std.SupplicantVector* self)
  {
    // Only a non-null first pointer triggers cleanup. The three pointers are zeroed afterwards in
    // every case.
    if (*(int*) self != 0)
    {
      ContainerBase0OrphanAll((std._Container_base0*) self);
      SUPPLICANT_INFO_t* last = ((SUPPLICANT_INFO_t*)*(int*)((IntPtr) self + 4));
      SUPPLICANT_INFO_t* pointer = ((SUPPLICANT_INFO_t*)*(int*)(void*) self);
      if (pointer != last)
      {
        std.SupplicantVector* alloc = (std.SupplicantVector*) ((IntPtr) self + 12);
        do
        {
          // Destroys each 16-byte element from first up to the end pointer, then frees the block
          // starting at first.
          StdDestValSupplicant((std.SupplicantAllocator*) alloc, pointer);
          pointer = (SUPPLICANT_INFO_t*) ((IntPtr) pointer + 16);
        }
        while (pointer != last);
      }
      delete(((SUPPLICANT_INFO_t*)*(int*)(self)));
    }
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  /// <summary>
  /// Zeros the three pointer fields and does not use _Al.
  /// </summary>
  internal static unsafe std.SupplicantVectorVal* SupplicantVectorValConstruct(std.SupplicantVectorVal* self, std.SupplicantAllocator* _Al)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  internal static unsafe void SupplicantVectorValDestroy(std.SupplicantVectorVal* self)
  {
  }

  /// <summary>
  /// Both allocator constructors return self unchanged, so the allocator carries no state.
  /// </summary>
  internal static unsafe std.SupplicantAllocator* SupplicantAllocatorConstruct(std.SupplicantAllocator* self) => self;

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.SupplicantAllocator* SupplicantAllocatorConstruct(std.SupplicantAllocator* self, std.SupplicantAllocator* other) => self;

  internal static unsafe int GetObject(void* h, int c, void* pv) => GetObjectW(h, c, pv);

  internal static unsafe void ukp() => _atexit_m((delegate*<void>) &ukq);

  internal static unsafe uint BitmapGetBitmapBits(CBitmap* self, uint dwCount, void* lpBits)
  {
    // Reads the bitmap handle at offset 4 and passes dwCount as a signed byte count.
    return (uint) GetBitmapBits(*(int*) ((IntPtr) self + 4), (int) dwCount, lpBits);
  }

  internal static unsafe int BitmapGetBitmap(CBitmap* self, tagBITMAP* pBitMap)
  {
    // Asks for 24 bytes of object data, which is the size the caller's tagBITMAP must accept.
    return GetObjectW(*(int*) ((IntPtr) self + 4), 24, pBitMap);
  }

  internal static unsafe int PaletteCreatePalette(CPalette* self, tagLOGPALETTE* lpLogPalette)
  {
    // Attaches the newly created palette handle to the wrapper and returns the attach result.
    return GdiObjectAttach((CGdiObject*) self, CreatePalette(lpLogPalette));
  }

  internal static unsafe int DcGetDeviceCaps(CDC* self, int nIndex)
  {
    return GetDeviceCaps(*(int*) ((IntPtr) self + 8), nIndex);
  }

  internal static unsafe uint DcRealizePalette(CDC* self) => RealizePalette(*(int*) ((IntPtr) self + 4));

  internal static unsafe int DcStretchBlt(
    CDC* self,
    int x,
    int y,
    int nWidth,
    int nHeight,
    CDC* pSrcDC,
    int xSrc,
    int ySrc,
    int nSrcWidth,
    int nSrcHeight,
    uint dwRop)
  {
    CDC* cdc = pSrcDC;
    // A null source DC is passed as a null handle. Otherwise the source handle at offset 4 is
    // used, as is the destination's.
    HDC__* pSrcDc = cdc != null ? *(HDC__**) ((IntPtr) cdc + 4) : (HDC__*) 0;
    return StretchBlt(*(HDC__**) ((IntPtr) self + 4), x, y, nWidth, nHeight, pSrcDc, xSrc, ySrc, nSrcWidth, nSrcHeight, dwRop);
  }

  internal static unsafe int DcTransparentBlt(
    CDC* self,
    int xDest,
    int yDest,
    int nDestWidth,
    int nDestHeight,
    CDC* pSrcDC,
    int xSrc,
    int ySrc,
    int nSrcWidth,
    int nSrcHeight,
    uint clrTransparent)
  {
    CDC* cdc = pSrcDC;
    // Same source-handle rule as DcStretchBlt, with a transparent colour in place of the raster
    // operation.
    HDC__* pSrcDc = cdc != null ? *(HDC__**) ((IntPtr) cdc + 4) : (HDC__*) 0;
    return TransparentBlt(*(HDC__**) ((IntPtr) self + 4), xDest, yDest, nDestWidth, nDestHeight, pSrcDc, xSrc, ySrc, nSrcWidth, nSrcHeight, clrTransparent);
  }

  internal static unsafe AFX_MSGMAP* LogoCtrlGetMessageMap(CLogoCtrl* self) => LogoCtrlGetThisMessageMap();

  /// <summary>
  /// Both coordinates start at zero.
  /// </summary>
  internal static unsafe CPoint* PointConstruct(CPoint* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    return self;
  }

  internal static unsafe void umr() => _atexit_m((delegate*<void>) &ums);

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool umv(CComCtlWrapper.ImageList_ReplaceIcon_Type* self)
  {
    // umv and una return true when the first int of the wrapper is zero.
    return *(int*) self == 0;
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool una(CComCtlWrapper.ImageList_AddMasked_Type* self)
  {
    return *(int*) self == 0;
  }

  internal static unsafe int BitmapLoadBitmap(CBitmap* self, uint nIDResource)
  {
    // The ID is truncated to 16 bits and used both to locate the resource module, with type 2, and
    // as the resource name.
    ushort resourceId = (ushort) nIDResource;
    return GdiObjectAttach((CGdiObject*) self, LoadBitmapW(AfxFindResourceHandle((IntPtr)resourceId, (IntPtr)2), (IntPtr)resourceId));
  }

  internal static unsafe _IMAGELIST* ImageListGetSafeHandle(CImageList* self)
  {
    // A null wrapper yields a null handle instead of a fault. Otherwise the handle at offset 4 is
    // returned.
    return self == null ? (_IMAGELIST*) 0 : ((_IMAGELIST*)*(int*)((IntPtr) self + 4));
  }

  internal static unsafe int MenuCreatePopupMenu(CMenu* self)
  {
    // Creates a popup menu and attaches its handle to the wrapper.
    return MenuAttach(self, CreatePopupMenu());
  }

  internal static unsafe CDC* WndGetDCEx(CWnd* self, CRgn* prgnClip, uint flags)
  {
    // A null region is passed as a null handle. Otherwise the region handle at offset 4 is used.
    return DcFromHandle(GetDCEx(*(sbyte**) ((IntPtr) self + 32), prgnClip == null ? (HRGN__*) null : *(HRGN__**) ((IntPtr) prgnClip + 4), flags));
  }

  /// <summary>
  /// Returns the wrapper of the window that held the capture before, as given by SetCapture.
  /// </summary>
  internal static unsafe CWnd* WndSetCapture(CWnd* self) => WndFromHandle(SetCapture(*(sbyte**) ((IntPtr) self + 32)));

  /// <summary>
  /// unj through unm and WndOnCaptureChanged only hand the current message to default processing.
  /// </summary>
  internal static unsafe void unj(CWnd* self, uint nFlags, CPoint point) => WndDefault(self);

  internal static unsafe void unk(CWnd* self, uint nFlags, CPoint point) => WndDefault(self);

  internal static unsafe void unl(CWnd* self, uint nFlags, CPoint point) => WndDefault(self);

  internal static unsafe void unm(CWnd* self, uint nFlags, CPoint point) => WndDefault(self);

  internal static unsafe void WndOnCaptureChanged(CWnd* self, CWnd* pWnd) => WndDefault(self);

  internal static unsafe HICON__* WinAppLoadCursor(CWinApp* self, uint nIDResource)
  {
    // As in BitmapLoadBitmap, the ID is truncated to 16 bits; the resource module is located with
    // type 12.
    ushort resourceId = (ushort) nIDResource;
    return LoadCursorW(AfxFindResourceHandle((IntPtr)resourceId, (IntPtr)12), (IntPtr) resourceId);
  }

  internal static unsafe CImageList* ListCtrlSetImageList(CListCtrl* self, CImageList* pImageList, int nImageList)
  {
    // A null image list sends a null handle. The previous list's handle comes back and is mapped
    // to its wrapper.
    return ImageListFromHandle(SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4099U, (uint) nImageList, pImageList == null ? (sbyte*) 0 : *(sbyte**) ((IntPtr) pImageList + 4)));
  }

  internal static unsafe __POSITION* ListCtrlGetFirstSelectedItemPosition(CListCtrl* self)
  {
    // The position is the found index plus 1, starting from -1 (uint.MaxValue) with flag 2. "Not
    // found" (-1) becomes a null position, and item 0 becomes position 1.
    return (__POSITION*) (SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4108U, uint.MaxValue, (sbyte*) 2) + 1);
  }

  internal static unsafe int ListCtrlGetNextSelectedItem(CListCtrl* self, __POSITION** pos)
  {
    // Decodes the current index from position - 1, searches for the next match after it, and
    // stores that result + 1. Example: a pos of 4 returns index 3, and pos becomes 0 when nothing
    // follows.
    int index = *(int*) pos - 1;
    sbyte* hwnd = *(sbyte**) ((IntPtr) self + 32);
    *(UIntPtr*) pos = (UIntPtr) (SendMessageW(hwnd, 4108U, (uint) index, (sbyte*) 2) + 1);
    return index;
  }

  internal static unsafe uint ListCtrlGetSelectedCount(CListCtrl* self)
  {
    return (uint) SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4146U, 0U, (sbyte*) 0);
  }

  internal static unsafe int HeaderCtrlGetItem(CHeaderCtrl* self, int nPos, _HD_ITEMW* pHeaderItem)
  {
    // The caller's struct is passed by address. HeaderCtrlSetItem uses the same scheme.
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4619U, (uint) nPos, (sbyte*) pHeaderItem);
  }

  internal static unsafe int HeaderCtrlSetItem(CHeaderCtrl* self, int nPos, _HD_ITEMW* pHeaderItem)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4620U, (uint) nPos, (sbyte*) pHeaderItem);
  }

  internal static unsafe int ListCtrlSetSelectionMark(CListCtrl* self, int iIndex)
  {
    // The index goes as the last argument with 0 as the third, unlike the column messages, which
    // pass the index third.
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4163U, 0U, (sbyte*) iIndex);
  }

  internal static unsafe int ListCtrlGetSelectionMark(CListCtrl* self)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4162U, 0U, (sbyte*) 0);
  }

  internal static unsafe int HeaderCtrlGetItemRect(CHeaderCtrl* self, int nIndex, tagRECT* lpRect)
  {
    return SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4615U, (uint) nIndex, (sbyte*) lpRect);
  }

  internal static unsafe CImageList* HeaderCtrlSetImageList(CHeaderCtrl* self, CImageList* pImageList, int nImageList)
  {
    return ImageListFromHandle(SendMessageW(*(sbyte**) ((IntPtr) self + 32), 4616U, (uint) nImageList, pImageList == null ? (sbyte*) 0 : *(sbyte**) ((IntPtr) pImageList + 4)));
  }

  /// <summary>
  /// Field layout: the visible flag at offset 0, the width at 4 and the allow-hiding flag at 8.
  /// </summary>
  internal static unsafe HeaderCtrlEx.ItemData* HeaderCtrlExItemDataConstruct(
    HeaderCtrlEx.ItemData* self,
    int nWidth,
    int bAllowHiding,
    int bVisible)
  {
    *(int*) ((IntPtr) self + 4) = nWidth;
    *(int*) ((IntPtr) self + 8) = bAllowHiding;
    *(int*) self = bVisible;
    return self;
  }

  /// <summary>
  /// uoe and uof read and write the int at offset 500, and uog and uoh the one at 516. uoi reads
  /// offset 512, which no shown setter writes.
  /// </summary>
  internal static unsafe void uoe(CNetDisplayList* self, int bShow)
  {
    *(int*) ((IntPtr) self + 500) = bShow;
  }

  internal static unsafe int uof(CNetDisplayList* self) => *(int*) ((IntPtr) self + 500);

  internal static unsafe void uog(CNetDisplayList* self, int bEnable)
  {
    *(int*) ((IntPtr) self + 516) = bEnable;
  }

  internal static unsafe int uoh(CNetDisplayList* self) => *(int*) ((IntPtr) self + 516);

  internal static unsafe int uoi(CNetDisplayList* self) => *(int*) ((IntPtr) self + 512);
}
