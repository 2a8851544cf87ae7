/*
 * Supports a set of property pages and a key-entry dialog by reaching raw object layouts through
 * fixed byte offsets, with 32-bit pointers stored as ints. Small helpers size temporary string
 * buffers, index bounded arrays, split a seconds count into day, hour, minute and second parts,
 * and walk an int-keyed tree map whose values are rectangle pointers. The statistics page stores
 * its heap data pointer during init, and both the statistics and status pages read their data
 * pointer back on destroy to clear the pruner embedded in it. The statistics page starts two
 * timers on activation and kills them on deactivation. The key dialog keeps its key text in an
 * edit group whose buffer is the same memory the key edit is filled from.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Returns a buffer for nElements wide chars. The byte count is computed in 64 bits so the
    /// doubling cannot wrap, and AtlThrow is raised when it needs more than 32 bits. Up to 128
    /// bytes, the buffer's own storage after its first 4 bytes is used; larger requests go to the
    /// heap. Either way the first 4 bytes hold the data pointer, which is returned. Example: 64
    /// elements give 128 bytes and stay inline, while 65 give 130 and are heap-allocated.
    /// </summary>
    internal static unsafe char* AllocateCharBuffer(ATL.CTempBufferW* buffer, uint nElements) {
        uint byteCount = 0;
        ulong totalBytes = nElements * 2UL;
        if (totalBytes <= 4294967295UL) {
            byteCount = (uint)totalBytes;
        } else {
            AtlThrow(-2147024362);
        }
        if (byteCount > 128) {
            AllocateCharBufferHeap(buffer, byteCount);
        } else {
            *(int*)buffer = (int)((nint)buffer + 4);
        }
        return (char*)*(int*)buffer;
    }
    /// <summary>
    /// Pairs with the heap branch of the allocators by freeing the pointer kept in the buffer's
    /// first 4 bytes.
    /// </summary>
    internal static unsafe void FreeCharBufferHeap(ATL.CTempBufferW* buffer) { free((void*)*(int*)buffer); }
    /// <summary>
    /// Makes the same inline-or-heap choice as AllocateCharBuffer, but nBytes is already a byte
    /// count, so no multiplication or range check is done. Requests of 128 bytes or less reuse the
    /// buffer's inline storage.
    /// </summary>
    internal static unsafe sbyte* AllocateAnsiBufferBytes(ATL.CTempBufferA* buffer, uint nBytes) {
        if (nBytes > 128) {
            AllocateAnsiBufferHeap(buffer, nBytes);
        } else {
            *(int*)buffer = (int)((nint)buffer + 4);
        }
        return (sbyte*)*(int*)buffer;
    }
    /// <summary>
    /// Wide-char twin of AllocateAnsiBufferBytes, with the same 128-byte threshold. The returned
    /// pointer is whatever ends up in the buffer's first 4 bytes.
    /// </summary>
    internal static unsafe char* AllocateCharBufferBytes(ATL.CTempBufferW* buffer, uint nBytes) {
        if (nBytes > 128) {
            AllocateCharBufferHeap(buffer, nBytes);
        } else {
            *(int*)buffer = (int)((nint)buffer + 4);
        }
        return (char*)*(int*)buffer;
    }
    /// <summary>
    /// Heap branch for the ANSI buffer: it mallocs nBytes, raises AtlThrow on a null result, and
    /// stores the pointer in the buffer's first 4 bytes, where the callers read it back.
    /// </summary>
    internal static unsafe void AllocateAnsiBufferHeap(ATL.CTempBufferA* buffer, uint nBytes) {
        sbyte* memory = (sbyte*)malloc(nBytes);
        if (memory == null) AtlThrow(-2147024882);
        *(int*)buffer = (int)memory;
    }
    /// <summary>
    /// Heap branch for the wide buffer, identical to AllocateAnsiBufferHeap except for the element
    /// type.
    /// </summary>
    internal static unsafe void AllocateCharBufferHeap(ATL.CTempBufferW* buffer, uint nBytes) {
        char* memory = (char*)malloc(nBytes);
        if (memory == null) AtlThrow(-2147024882);
        *(int*)buffer = (int)memory;
    }
    /// <summary>
    /// Bounds-checked element access: the count lives at offset 8, the data pointer at offset 4,
    /// and elements are 12 bytes apart, so index 2 yields data + 24. A negative index, or one at or
    /// beyond the count, goes to AfxThrowInvalidArgException.
    /// </summary>
    internal static unsafe CWlNet* GetNetworkAt(WlNetArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (CWlNet*)(nIndex * 12 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Uses the same array layout with 4-byte int elements, so index 3 yields data + 12.
    /// </summary>
    internal static unsafe int* GetIntAt(ayq* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (int*)(nIndex * 4 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// The span is a single 64-bit count of seconds. This zeroes the count and returns the same
    /// pointer.
    /// </summary>
    internal static unsafe ATL.CTimeSpan* TimeSpanInit(ATL.CTimeSpan* span) {
        *(long*)span = 0L; return span;
    }
    /// <summary>
    /// Whole days, truncated by integer division. Because C# division truncates toward zero, a
    /// negative span gives zero or negative values here and in every component below.
    /// </summary>
    internal static unsafe long TimeSpanGetDays(ATL.CTimeSpan* span) {
        return *(long*)span / 86400;
    }
    internal static unsafe long TimeSpanGetTotalHours(ATL.CTimeSpan* span) {
        return *(long*)span / 3600;
    }
    /// <summary>
    /// Hours within the current day: total hours minus whole days times 24. For 90061 seconds,
    /// 90061/3600 is 25 and 90061/86400 is 1, giving 25 - 24 = 1.
    /// </summary>
    internal static unsafe int TimeSpanGetHours(ATL.CTimeSpan* span) {
        long seconds = *(long*)span;
        return (int)(seconds / 3600 - seconds / 86400 * 24);
    }
    internal static unsafe long TimeSpanGetTotalMinutes(ATL.CTimeSpan* span) {
        return *(long*)span / 60;
    }
    /// <summary>
    /// Minutes within the current hour, using the same pattern. For 90061 seconds, 90061/60 is 1501
    /// and 90061/3600*60 is 1500, giving 1.
    /// </summary>
    internal static unsafe int TimeSpanGetMinutes(ATL.CTimeSpan* span) {
        long seconds = *(long*)span;
        return (int)(seconds / 60 - seconds / 3600 * 60);
    }
    internal static unsafe long TimeSpanGetTotalSeconds(ATL.CTimeSpan* span) {
        return *(long*)span;
    }
    /// <summary>
    /// Seconds within the current minute: 90061 - 1501*60 = 1. With the getters above, 90061
    /// seconds therefore reads as 1 day, 1 hour, 1 minute and 1 second.
    /// </summary>
    internal static unsafe int TimeSpanGetSeconds(ATL.CTimeSpan* span) {
        long seconds = *(long*)span;
        return (int)(seconds - seconds / 60 * 60);
    }
    /// <summary>
    /// Registers wbm with _atexit_m so it runs at process exit.
    /// </summary>
    internal static unsafe void RegisterStatisticsCleanup() { _atexit_m((delegate*<void>)(&wbm)); }
    /// <summary>
    /// The pruner's node list starts 4 bytes into the pruner. StatisticsGetDisplayList and
    /// NetworkStatusGetDisplayList return exactly that address for their embedded pruners.
    /// </summary>
    internal static unsafe DptNodeArray* PrunerGetList(DPTListPruner* pruner) {
        return (DptNodeArray*)((nint)pruner + 4);
    }
    /// <summary>
    /// Copies the string at offset 168 of the data object into the string at offset 240 via
    /// StringAssign.
    /// </summary>
    internal static unsafe void StatisticsCopyText(StatisticsDataBase* data) {
        StringAssign((CString*)((nint)data + 240), (CString*)((nint)data + 168));
    }
    internal static unsafe void StatisticsSetRequireDPTQuery(StatisticsDataBase* data, int bRequireDPTQuery) {
        *(int*)((nint)data + 192) = bRequireDPTQuery;
    }
    /// <summary>
    /// Offset 200 is 4 past the pruner at 196, so this is the same list PrunerGetList returns for
    /// that pruner.
    /// </summary>
    internal static unsafe DptNodeArray* StatisticsGetDisplayList(StatisticsDataBase* data) {
        return (DptNodeArray*)((nint)data + 200);
    }
    /// <summary>
    /// Clears the pruner embedded at offset 196. StatisticsPageOnDestroy does the same through the
    /// page's stored data pointer.
    /// </summary>
    internal static unsafe void StatisticsPrune(StatisticsDataBase* data) {
        PrunerClear((DPTListPruner*)((nint)data + 196));
    }
    /// <summary>
    /// Empties the node array at offset 220, which is the array StatisticsAttachPruner merges into
    /// the pruner.
    /// </summary>
    internal static unsafe void StatisticsClearEntries(StatisticsDataBase* data) {
        DptNodeArraySetSize((DptNodeArray*)((nint)data + 220), 0, -1);
    }
    /// <summary>
    /// The flag at page offset 568 is set by the constructor from the template id. OnInitDialog
    /// passes it to the data constructor, and StatisticsPageUpdateControls uses it to decide
    /// whether to call wcr.
    /// </summary>
    internal static unsafe void StatisticsPageSetVisible(StatisticsPage* page, int bVisib) {
        *(int*)((nint)page + 568) = bVisib;
    }
    internal static unsafe int StatisticsPageIsVisible(StatisticsPage* page) {
        return *(int*)((nint)page + 568);
    }
    /// <summary>
    /// Merges the entries array at offset 220 into the pruner at 196, then calls ucr on that same
    /// pruner with 3, in that order.
    /// </summary>
    internal static unsafe void StatisticsAttachPruner(StatisticsDataBase* data) {
        StatisticsDataBase* pruner = (StatisticsDataBase*)((nint)data + 196);
        PrunerMerge((DPTListPruner*)pruner, (DptNodeArray*)((nint)data + 220));
        ucr((DPTListPruner*)pruner, 3);
    }
    /// <summary>
    /// Destroys a rect map by destroying its underlying tree.
    /// </summary>
    internal static unsafe void DestroyRectMap(std.RectMap* map) { RectMapTreeDestroy((std.RectMapTree*)map); }
    /// <summary>
    /// Zeroes the data pointer and both timer slots, so OnDestroy and OnKillActive find nothing to
    /// release before init and activation have run. The page starts visible for every template
    /// except 4373. The constructor keeps the default flag at 792 and the template id at 796 for
    /// OnInitDialog, and builds the two rect maps at 760 and 776.
    /// </summary>
    internal static unsafe void StatisticsPageConstruct(StatisticsPage* page, int idTemplate, int bDefaultUseDPT) {
        *(int*)((nint)page + 556) = 0;
        *(int*)((nint)page + 560) = 0;
        *(int*)((nint)page + 564) = 0;
        int visible = idTemplate != 4373 ? 1 : 0;
        *(int*)((nint)page + 568) = visible;
        *(int*)((nint)page + 792) = bDefaultUseDPT;
        RectMapTreeConstruct((std.RectMapTree*)((nint)page + 760));
        RectMapTreeConstruct((std.RectMapTree*)((nint)page + 776));
        *(int*)((nint)page + 796) = idTemplate;
    }
    /// <summary>
    /// Binds dialog items 4375 to 4377 to the three control objects embedded 116 bytes apart at
    /// offsets 208, 324 and 440. StatisticsPageUpdateControls writes to these same objects.
    /// </summary>
    internal static unsafe void StatisticsPageDoDataExchange(StatisticsPage* page, CDataExchange* pDX) {
        DDX_Control(pDX, 4375, (CWnd*)((nint)page + 208));
        DDX_Control(pDX, 4376, (CWnd*)((nint)page + 324));
        DDX_Control(pDX, 4377, (CWnd*)((nint)page + 440));
    }
    internal static unsafe AFX_MSGMAP* StatisticsPageGetMessageMap(StatisticsPage* page) { return StatisticsPageGetThisMessageMap(); }
    /// <summary>
    /// Runs the base init and localization first, then finds the owning applet through the parent
    /// window's object. The data object gets 256 bytes and is constructed with the applet's session
    /// and the page's visibility flag. The resulting pointer is kept at offset 556 for
    /// StatisticsPageOnDestroy.
    /// </summary>
    internal static unsafe int StatisticsPageOnInitDialog(StatisticsPage* page) {
        WlPropPageOnInitDialog((WlPropPage*)page);
        LocalizeDialog((CWnd*)page, 1);
        int visible = *(int*)((nint)page + 568);
        WlApplet* applet = (WlApplet*)*(int*)((nint)WndFromHandle(GetParent((HWND__*)*(int*)((nint)page + 32))) + 212);
        StatisticsData* memory = (StatisticsData*)@new(256u);
        StatisticsData* data;
        bool constructed = false;
        try {
            // A null allocation yields a null data pointer rather than a throw, and OnDestroy
            // skips the pruner when that pointer is zero. If the constructor throws, the finally
            // block deletes the raw memory.
            data = memory != null ? StatisticsDataConstruct(memory, WlAppletGetSession(applet), visible) : null;
            constructed = true;
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        *(int*)((nint)page + 556) = (int)data;
        int templateId = *(int*)((nint)page + 796);
        // Only templates 4417 and 4386 subclass the window of dialog item 4388 into the list
        // control embedded at offset 572, which StatisticsPageOnListMessage forwards to. A missing
        // item is skipped.
        if (templateId == 4417 || templateId == 4386) {
            CWnd* listFrame = WndGetDlgItem((CWnd*)page, 4388);
            if (listFrame != null) {
                HWND__* listFrameWindow = (HWND__*)*(int*)((nint)listFrame + 32);
                WndSubclassWindow((CWnd*)((nint)page + 572), listFrameWindow);
            }
        }
        // Template 4417 additionally calls wcw, then wda with the default flag the constructor
        // stored at 792.
        if (*(int*)((nint)page + 796) == 4417) {
            wcw(page);
            wda(page, *(int*)((nint)page + 792));
        }
        return 1;
    }
    /// <summary>
    /// Starts timer 1 at 500 ms and timer 2 at 10 ms on the page window. The returned ids are kept
    /// at 560 and 564 so StatisticsPageOnKillActive can stop them.
    /// </summary>
    internal static unsafe int StatisticsPageOnSetActive(StatisticsPage* page) {
        *(int*)((nint)page + 560) = (int)SetTimer((HWND__*)*(int*)((nint)page + 32), 1u, 500u, null);
        *(int*)((nint)page + 564) = (int)SetTimer((HWND__*)*(int*)((nint)page + 32), 2u, 10u, null);
        return PropertyPageOnSetActive((CPropertyPage*)page);
    }
    /// <summary>
    /// Kills each timer whose stored id is nonzero and zeroes its slot, so a second deactivation
    /// does not kill it again. When the window no longer exists, the ids are left as they are. The
    /// base handler runs in every case.
    /// </summary>
    internal static unsafe int StatisticsPageOnKillActive(StatisticsPage* page) {
        if (IsWindow((HWND__*)*(int*)((nint)page + 32)) != 0) {
            uint refreshTimer = (uint)(*(int*)((nint)page + 560));
            if (refreshTimer != 0u) {
                KillTimer((HWND__*)*(int*)((nint)page + 32), refreshTimer);
                *(int*)((nint)page + 560) = 0;
            }
            uint updateTimer = (uint)(*(int*)((nint)page + 564));
            if (updateTimer != 0u) {
                KillTimer((HWND__*)*(int*)((nint)page + 32), updateTimer);
                *(int*)((nint)page + 564) = 0;
            }
        }
        return PropertyPageOnKillActive((CPropertyPage*)page);
    }
    internal static unsafe void StatisticsPageUpdateControls(StatisticsPage* page) {
        // Runs only when the int at offset 196 is nonzero. It then passes 0 as the text to eleven
        // controls: seven looked up by id, item 4374, and the three bound objects.
        if (*(int*)((nint)page + 196) != 0) {
            WndSetWindowText(WndGetDlgItem((CWnd*)page, 4374), 0);
            WndSetWindowText((CWnd*)((nint)page + 208), 0);
            WndSetWindowText((CWnd*)((nint)page + 324), 0);
            WndSetWindowText((CWnd*)((nint)page + 440), 0);
            WndSetWindowText(WndGetDlgItem((CWnd*)page, 4378), 0);
            WndSetWindowText(WndGetDlgItem((CWnd*)page, 4379), 0);
            WndSetWindowText(WndGetDlgItem((CWnd*)page, 4380), 0);
            WndSetWindowText(WndGetDlgItem((CWnd*)page, 4382), 0);
            WndSetWindowText(WndGetDlgItem((CWnd*)page, 4383), 0);
            WndSetWindowText(WndGetDlgItem((CWnd*)page, 4384), 0);
            WndSetWindowText(WndGetDlgItem((CWnd*)page, 4385), 0);
            // Only a page whose visibility flag is set goes on to call wcr.
            if (*(int*)((nint)page + 568) != 0) {
                wcr(page);
            }
        }
    }
    /// <summary>
    /// Shows help topic 1014 through the parent property sheet.
    /// </summary>
    internal static unsafe void StatisticsPageOnHelp(StatisticsPage* page) {
        WlPropSheetShowHelp((WlPropSheet*)WndFromHandle(GetParent((HWND__*)*(int*)((nint)page + 32))), 1014u);
    }
    /// <summary>
    /// Forwards list messages to the control subclassed at offset 572 in OnInitDialog and returns
    /// its result.
    /// </summary>
    internal static unsafe int StatisticsPageOnListMessage(StatisticsPage* page, uint wParam, int lParam) {
        return DptDisplayListCtrlHandleMessage((DPTDisplayListCtrl*)((nint)page + 572), wParam, lParam);
    }
    /// <summary>
    /// Converts the control's screen rectangle into page client coordinates. The rectangle is
    /// allocated with new and returned; nothing here frees it, so the caller takes ownership.
    /// </summary>
    internal static unsafe tagRECT* StatisticsPageGetControlRect(StatisticsPage* page, int idDataCtrl) {
        tagRECT* rect = (tagRECT*)@new(16u);
        GetWindowRect((HWND__*)*(int*)((nint)WndGetDlgItem((CWnd*)page, idDataCtrl) + 32), rect);
        WndScreenToClientRect((CWnd*)page, rect);
        return rect;
    }
    /// <summary>
    /// Clears the pruner at offset 196 of the data object stored by OnInitDialog, before the base
    /// destroy handler runs. A zero pointer skips the clear.
    /// </summary>
    internal static unsafe void StatisticsPageOnDestroy(StatisticsPage* page) {
        uint data = (uint)(*(int*)((nint)page + 556));
        if (data != 0u) {
            PrunerClear((DPTListPruner*)(data + 196u));
        }
        WlPropPageOnDestroy((WlPropPage*)page);
    }
    /// <summary>
    /// The end iterator is the head node stored at map offset 4, the same node whose slots the
    /// leftmost, root and rightmost accessors return.
    /// </summary>
    internal static unsafe std.RectMapIterator* RectMapEnd(std.RectMapTree* map, std.RectMapIterator* result) {
        *(int*)result = *(int*)((nint)map + 4);
        return result;
    }
    /// <summary>
    /// A default iterator holds a null node pointer.
    /// </summary>
    internal static unsafe std.RectMapIterator* MapIteratorConstruct(std.RectMapIterator* iterator) {
        *(int*)iterator = 0;
        return iterator;
    }
    /// <summary>
    /// Only the node pointer is kept; _Plist is not stored.
    /// </summary>
    internal static unsafe std.RectMapIterator* MapIteratorConstruct(std.RectMapIterator* iterator, std.RectMapTreeNod._Node* _Pnode, std.RectMapTreeVal* _Plist) {
        *(int*)iterator = (int)_Pnode;
        return iterator;
    }
    /// <summary>
    /// The key/value pair sits 12 bytes into a node, after the left, parent and right links.
    /// </summary>
    internal static unsafe std.RectMapPair* MapIteratorDeref(std.RectMapIterator* iterator) {
        return (std.RectMapPair*)(*(int*)iterator + 12);
    }
    internal static unsafe std.RectMapPair* MapIteratorArrow(std.RectMapIterator* iterator) {
        return (std.RectMapPair*)(*(int*)iterator + 12);
    }
    /// <summary>
    /// Stepping is delegated to the unchecked iterator, which has the same single-pointer layout,
    /// so the pointer cast reads the same node field.
    /// </summary>
    internal static unsafe std.RectMapIterator* MapIteratorIncrement(std.RectMapIterator* iterator) {
        RectMapUncheckedIteratorIncrement((std.RectMapUncheckedIterator*)iterator);
        return iterator;
    }
    internal static unsafe std.RectMapIterator* MapIteratorDecrement(std.RectMapIterator* iterator) {
        RectMapUncheckedIteratorDecrement((std.RectMapUncheckedIterator*)iterator);
        return iterator;
    }
    /// <summary>
    /// Two iterators compare equal exactly when they hold the same node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorNotEqual(std.RectMapConstIterator* iterator, std.RectMapConstIterator* _Right) {
        return *(int*)iterator != *(int*)_Right;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorEqual(std.RectMapConstIterator* iterator, std.RectMapConstIterator* _Right) {
        return *(int*)iterator == *(int*)_Right;
    }
    internal static unsafe std.RectMapConstIterator* ConstIteratorConstruct(std.RectMapConstIterator* iterator) {
        *(int*)iterator = 0;
        return iterator;
    }
    internal static unsafe std.RectMapConstIterator* ConstIteratorConstruct(std.RectMapConstIterator* iterator, std.RectMapTreeNod._Node* _Pnode, std.RectMapTreeVal* _Plist) {
        *(int*)iterator = (int)_Pnode;
        return iterator;
    }
    internal static unsafe std.RectMapPair* ConstIteratorArrow(std.RectMapConstIterator* iterator) {
        return (std.RectMapPair*)(*(int*)iterator + 12);
    }
    internal static unsafe std.RectMapConstIterator* ConstIteratorIncrement(std.RectMapConstIterator* iterator) {
        RectMapUncheckedIteratorIncrement((std.RectMapUncheckedIterator*)iterator);
        return iterator;
    }
    internal static unsafe std.RectMapConstIterator* ConstIteratorDecrement(std.RectMapConstIterator* iterator) {
        RectMapUncheckedIteratorDecrement((std.RectMapUncheckedIterator*)iterator);
        return iterator;
    }
    /// <summary>
    /// Unchecked iterators share the one-field layout of the checked ones: a default one holds
    /// null, and the other form stores _Pnode.
    /// </summary>
    internal static unsafe std.RectMapUncheckedIterator* UncheckedIteratorConstruct(std.RectMapUncheckedIterator* iterator) {
        *(int*)iterator = 0;
        return iterator;
    }
    internal static unsafe std.RectMapUncheckedIterator* UncheckedIteratorConstruct(std.RectMapUncheckedIterator* iterator, std.RectMapTreeNod._Node* _Pnode, std.RectMapTreeVal* _Plist) {
        *(int*)iterator = (int)_Pnode;
        return iterator;
    }
    /// <summary>
    /// Exposes the raw node pointer held in the iterator.
    /// </summary>
    internal static unsafe std.RectMapTreeNod._Node* UncheckedIteratorNode(std.RectMapUncheckedIterator* iterator) {
        return (std.RectMapTreeNod._Node*)*(int*)iterator;
    }
    /// <summary>
    /// Wraps the node returned by RectMapLbound for *_Keyval in the result iterator.
    /// </summary>
    internal static unsafe std.RectMapIterator* RectMapLowerBound(std.RectMapTree* map, std.RectMapIterator* result, int* _Keyval) {
        *(int*)result = (int)RectMapLbound(map, _Keyval);
        return result;
    }
    /// <summary>
    /// Frees a subtree without recursing down both sides. Each pass recurses into the right child
    /// at offset 8, moves to the left child at offset 0, then deletes the node just left behind;
    /// the loop ends at a node whose nil byte at offset 21 is set, so nil-flagged nodes are never
    /// deleted by this walk. Example: for root R with left child L and nil children elsewhere, R's
    /// nil right returns at once, R is deleted, L's nil right returns, L is deleted, and the walk
    /// stops at the nil left of L.
    /// </summary>
    internal static unsafe void RectMapEraseSubtree(std.RectMapTree* map, std.RectMapTreeNod._Node* _Rootnode) {
        std.RectMapTreeNod._Node* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 21) == 0) {
            do {
                RectMapEraseSubtree(map, (std.RectMapTreeNod._Node*)*(int*)((nint)node + 8));
                node = (std.RectMapTreeNod._Node*)*(int*)node;
                delete(_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((nint)node + 21) == 0);
        }
    }
    /// <summary>
    /// These three accessors return the addresses of the head node's left slot (offset 0), right
    /// slot (offset 8) and parent slot (offset 4), read as leftmost, rightmost and root
    /// respectively.
    /// </summary>
    internal static unsafe std.RectMapTreeNod._Node** RectMapLeftmost(std.RectMapTree* map) {
        return (std.RectMapTreeNod._Node**)*(int*)((nint)map + 4);
    }
    internal static unsafe std.RectMapTreeNod._Node** RectMapRightmost(std.RectMapTree* map) {
        return (std.RectMapTreeNod._Node**)(*(int*)((nint)map + 4) + 8);
    }
    internal static unsafe std.RectMapTreeNod._Node** RectMapRoot(std.RectMapTree* map) {
        return (std.RectMapTreeNod._Node**)(*(int*)((nint)map + 4) + 4);
    }
    /// <summary>
    /// Deletes the head node pointed to at offset 4 of the tree.
    /// </summary>
    internal static unsafe void RectMapFreeHead(std.RectMapTreeVal* tree) {
        delete((void*)*(int*)((nint)tree + 4));
    }
    /// <summary>
    /// The key is the first int of the pair at node offset 12.
    /// </summary>
    internal static unsafe int* NodeKey(std.RectMapTreeNod._Node* _Pnode) {
        return (int*)((nint)_Pnode + 12);
    }
    internal static unsafe std.RectMapPairAllocator* RectAllocatorConstruct(std.RectMapPairAllocator* allocator) {
        return allocator;
    }
    [SpecialName]
    internal static unsafe std.RectMapPairAllocator* RectAllocatorConstruct(std.RectMapPairAllocator* allocator, std.RectMapPairAllocator* other) {
        return allocator;
    }
    /// <summary>
    /// Keys are ordered by plain int comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KeyLess(std.IntLess* comparator, int* _Left, int* _Right) {
        return *_Left < *_Right;
    }
    /// <summary>
    /// A pair is the int key followed by the rect pointer, 4 bytes each. The pointer is copied, not
    /// the rectangle it points to.
    /// </summary>
    internal static unsafe std.RectMapPair* RectPairConstruct(std.RectMapPair* pair, int* _Val1, tagRECT** _Val2) {
        *(int*)pair = *_Val1;
        *(int*)((nint)pair + 4) = *(int*)_Val2;
        return pair;
    }
    internal static unsafe std.IntRectPair* RectPairConstruct(std.IntRectPair* pair, int* _Val1, tagRECT** _Val2) {
        *(int*)pair = *_Val1;
        *(int*)((nint)pair + 4) = *(int*)_Val2;
        return pair;
    }
    /// <summary>
    /// Node layout: left at 0, parent at 4, right at 8, pair at 12 (key at 12, rect pointer at 16),
    /// color byte at 20, nil byte at 21.
    /// </summary>
    internal static unsafe sbyte* NodeIsNil(std.RectMapTreeNod._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 21);
    }
    internal static unsafe std.RectMapTreeNod._Node** NodeLeft(std.RectMapTreeNod._Node* _Pnode) {
        return (std.RectMapTreeNod._Node**)_Pnode;
    }
    internal static unsafe std.RectMapTreeNod._Node** NodeParent(std.RectMapTreeNod._Node* _Pnode) {
        return (std.RectMapTreeNod._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.RectMapTreeNod._Node** NodeRight(std.RectMapTreeNod._Node* _Pnode) {
        return (std.RectMapTreeNod._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.RectMapPair* NodeValue(std.RectMapTreeNod._Node* _Pnode) {
        return (std.RectMapPair*)((nint)_Pnode + 12);
    }
    internal static unsafe sbyte* NodeColor(std.RectMapTreeNod._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 20);
    }
    /// <summary>
    /// The count is not used; the single node is deleted.
    /// </summary>
    internal static unsafe void NodeAllocatorDeallocate(std.RectMapNodeAllocator* allocator, std.RectMapTreeNod._Node* _Ptr, uint count) {
        delete(_Ptr);
    }
    /// <summary>
    /// Node allocation is delegated to StdAllocateRectMapNodes with _Count.
    /// </summary>
    internal static unsafe std.RectMapTreeNod._Node* NodeAllocatorAllocate(std.RectMapNodeAllocator* allocator, uint _Count) {
        return StdAllocateRectMapNodes(_Count, 0);
    }
    internal static unsafe std.RectMapNodeAllocator* NodeAllocatorConstruct(std.RectMapNodeAllocator* allocator, std.RectMapPairAllocator* other) {
        return allocator;
    }
    /// <summary>
    /// These pair constructors copy the key and the rect pointer by value. The copy and move forms
    /// behave identically because both members are plain 4-byte values.
    /// </summary>
    internal static unsafe std.clx* ConstructInsertPair(std.clx* pair, int* _Val1, tagRECT** _Val2) {
        *(int*)pair = *_Val1;
        *(int*)((nint)pair + 4) = *(int*)_Val2;
        return pair;
    }
    internal static unsafe std.cly* ConstructInsertPair(std.cly* pair, int* _Val1, tagRECT** _Val2) {
        *(int*)pair = *_Val1;
        *(int*)((nint)pair + 4) = *(int*)_Val2;
        return pair;
    }
    internal static unsafe std.clx* ConstructInsertPairCopy(std.clx* pair, int* _Val1, tagRECT** _Val2) {
        *(int*)pair = *_Val1;
        *(int*)((nint)pair + 4) = *(int*)_Val2;
        return pair;
    }
    internal static unsafe std.clx* ConstructInsertPairMove(std.clx* pair, int* _Val1, tagRECT** _Val2) {
        *(int*)pair = *_Val1;
        *(int*)((nint)pair + 4) = *(int*)_Val2;
        return pair;
    }
    /// <summary>
    /// The comparator is copied into a local and then discarded; the tree is returned without being
    /// written.
    /// </summary>
    internal static unsafe std.RectMapTreeNod* RectTreeConstruct(std.RectMapTreeNod* tree, std.IntLess* _Parg, std.RectMapPairAllocator* _Al) {
        std.IntLess comparator = *_Parg;
        return tree;
    }
    internal static unsafe std.RectMapTraits* TreeValueConstruct(std.RectMapTraits* value, std.IntLess _Parg) {
        return value;
    }
    internal static unsafe int* ForwardKeyArg(int* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Builds a node holding a copy of _Val with RectMapBuyNode, then links it through
    /// RectMapInsertNode at _Where. That call fills result, which is returned.
    /// </summary>
    internal static unsafe std.RectMapIterator* RectMapInsertAt(std.RectMapTree* map, std.RectMapIterator* result, std.RectMapConstIterator _Where, std.IntRectPair* _Val) {
        RectMapInsertNode(map, result, _Where, RectMapBuyNode((std.RectMapTreeVal*)map, _Val));
        return result;
    }
    internal static unsafe std.RectMapIterator* RectMapInsertAt(std.RectMapTree* map, std.RectMapIterator* result, std.RectMapConstIterator _Where, std.RectMapPair* _Val) {
        RectMapInsertNode(map, result, _Where, RectMapBuyNode((std.RectMapTreeVal*)map, _Val));
        return result;
    }
    internal static unsafe std.RectMapPair* ForwardPair(std.RectMapPair* _Val) {
        return _Val;
    }
    internal static unsafe void DestroyPairValue(std.RectMapPairAllocator* _Alval, std.RectMapPair* _Pdest) {
    }
    internal static unsafe int* PairKey(std.RectMapPair* _Val) {
        return (int*)_Val;
    }
    internal static unsafe tagRECT** ForwardRectArg(tagRECT** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Swaps two single bytes through a temporary.
    /// </summary>
    internal static unsafe void SwapBytes(sbyte* _Left, sbyte* _Right) {
        sbyte temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }
    internal static unsafe void AllocatorDestroy(std.RectMapPairAllocator* allocator, std.RectMapPair* _Ptr) {
    }
    /// <summary>
    /// The element count is the int at offset 8 of the map.
    /// </summary>
    internal static unsafe uint RectMapSize(std.RectMapTree* map) {
        return (uint)(*(int*)((nint)map + 8));
    }
    /// <summary>
    /// Reports 536870911 as the maximum element count, the same value AllocatorMaxSize returns.
    /// </summary>
    internal static unsafe uint RectMapMaxSize(std.RectMapTree* map) {
        return 536870911u;
    }
    internal static unsafe uint AllocatorMaxSize(std.RectMapPairAllocator* allocator) {
        return 536870911u;
    }
    internal static unsafe std.IntRectPair* ForwardInsertPair(std.IntRectPair* _Arg) {
        return _Arg;
    }
    internal static unsafe std.RectMapPair* ForwardValuePair(std.RectMapPair* _Arg) {
        return _Arg;
    }
    internal static unsafe sbyte* ForwardFlag(sbyte* _Arg) {
        return _Arg;
    }
    internal static unsafe void DestroyPair(std.RectMapPair* _Ptr) {
    }
    internal static unsafe std.RectMapIterator* ForwardIteratorFirst(std.RectMapIterator* _Arg) {
        return _Arg;
    }
    internal static unsafe bool* ForwardBoolFirst(bool* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Copies the key and rect pointer into the node's value slot, skipping a null destination. If
    /// the copy throws, the finally block releases the destination with the placement delete before
    /// the exception leaves.
    /// </summary>
    internal static unsafe void ConstructNodeValue(std.RectMapPairAllocator* _Alval, std.RectMapPair* _Pdest, std.IntRectPair* _Src) {
        std.RectMapPair* target = _Pdest;
        bool constructed = false;
        try {
            if (_Pdest != null) {
                *(int*)_Pdest = *(int*)_Src;
                *(int*)((nint)_Pdest + 4) = *(int*)((nint)_Src + 4);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(target, _Pdest);
            }
        }
    }
    internal static unsafe void ConstructNodeValue(std.RectMapPairAllocator* _Alval, std.RectMapPair* _Pdest, std.RectMapPair* _Src) {
        std.RectMapPair* target = _Pdest;
        bool constructed = false;
        try {
            if (_Pdest != null) {
                *(int*)_Pdest = *(int*)_Src;
                *(int*)((nint)_Pdest + 4) = *(int*)((nint)_Src + 4);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(target, _Pdest);
            }
        }
    }
    internal static unsafe std.RectMapIterator* ForwardIteratorSecond(std.RectMapIterator* _Arg) {
        return _Arg;
    }
    internal static unsafe bool* ForwardBoolSecond(bool* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Performs the same guarded two-field copy as ConstructNodeValue, reached through the pair
    /// allocator.
    /// </summary>
    internal static unsafe void AllocatorConstructValue(std.RectMapPairAllocator* allocator, std.RectMapPair* _Ptr, std.RectMapPair* _Val) {
        std.RectMapPair* target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *(int*)_Ptr = *(int*)_Val;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_Val + 4);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(target, _Ptr);
            }
        }
    }
    internal static unsafe void AllocatorConstructValue(std.RectMapPairAllocator* allocator, std.RectMapPair* _Ptr, std.IntRectPair* _Val) {
        std.RectMapPair* target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                *(int*)_Ptr = *(int*)_Val;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_Val + 4);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete(target, _Ptr);
            }
        }
    }
    /// <summary>
    /// Member-wise assignment of the key and rect pointer, returning the target so assignments can
    /// be chained.
    /// </summary>
    internal static unsafe std.RectMapPair* PairAssign(std.RectMapPair* pair, std.RectMapPair* _Right) {
        *(int*)pair = *(int*)_Right;
        *(int*)((nint)pair + 4) = *(int*)((nint)_Right + 4);
        return pair;
    }
    internal static unsafe std.RectMapPair* PairAssign(std.RectMapPair* pair, std.IntRectPair* _Right) {
        *(int*)pair = *(int*)_Right;
        *(int*)((nint)pair + 4) = *(int*)((nint)_Right + 4);
        return pair;
    }
    internal static unsafe int* ForwardKeyFirst(int* _Arg) {
        return _Arg;
    }
    internal static unsafe tagRECT** ForwardRectSecond(tagRECT** _Arg) {
        return _Arg;
    }
    internal static unsafe int* ForwardKeyValue(int* _Arg) {
        return _Arg;
    }
    internal static unsafe int* ForwardKeyInsert(int* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Registers wic with _atexit_m, in the same way RegisterStatisticsCleanup registers wbm.
    /// </summary>
    internal static unsafe void RegisterNetworkStatusCleanup() {
        _atexit_m((delegate*<void>)(&wic));
    }
    /// <summary>
    /// Offset 116 is 4 past the pruner at 112, matching the list address PrunerGetList returns.
    /// </summary>
    internal static unsafe DptNodeArray* NetworkStatusGetDisplayList(NetworkStatusDataBase* status) {
        return (DptNodeArray*)((nint)status + 116);
    }
    internal static unsafe void NetworkStatusPrune(NetworkStatusDataBase* status) {
        PrunerClear((DPTListPruner*)((nint)status + 112));
    }
    /// <summary>
    /// Empties the entries array at offset 136, the array NetworkStatusAttachPruner merges.
    /// </summary>
    internal static unsafe void NetworkStatusClearEntries(NetworkStatusDataBase* status) {
        DptNodeArraySetSize((DptNodeArray*)((nint)status + 136), 0, -1);
    }
    /// <summary>
    /// Empties the string fields and zeroes the numeric fields, except the flag at 108, which is
    /// set to 1. It finishes by emptying the entries array at offset 136, as
    /// NetworkStatusClearEntries does. The pruner at 112 and its list at 116 are not touched.
    /// </summary>
    internal static unsafe void NetworkStatusReset(NetworkStatusDataBase* status) {
        StringEmpty((ATL.CSimpleString*)((nint)status + 8));
        StringEmpty((ATL.CSimpleString*)((nint)status + 12));
        StringEmpty((ATL.CSimpleString*)((nint)status + 16));
        *(int*)((nint)status + 20) = 0;
        *(int*)((nint)status + 24) = 0;
        *(int*)((nint)status + 28) = 0;
        *(int*)((nint)status + 32) = 0;
        StringEmpty((ATL.CSimpleString*)((nint)status + 36));
        StringEmpty((ATL.CSimpleString*)((nint)status + 48));
        StringEmpty((ATL.CSimpleString*)((nint)status + 40));
        StringEmpty((ATL.CSimpleString*)((nint)status + 44));
        StringEmpty((ATL.CSimpleString*)((nint)status + 52));
        *(int*)((nint)status + 56) = 0;
        *(int*)((nint)status + 60) = 0;
        *(int*)((nint)status + 64) = 0;
        *(int*)((nint)status + 68) = 0;
        StringEmpty((ATL.CSimpleString*)((nint)status + 80));
        StringEmpty((ATL.CSimpleString*)((nint)status + 72));
        *(int*)((nint)status + 76) = 0;
        *(sbyte*)((nint)status + 84) = 0;
        *(int*)((nint)status + 88) = 0;
        *(int*)((nint)status + 100) = 0;
        *(int*)((nint)status + 92) = 0;
        *(int*)((nint)status + 104) = 0;
        *(int*)((nint)status + 96) = 0;
        *(int*)((nint)status + 108) = 1;
        DptNodeArraySetSize((DptNodeArray*)((nint)status + 136), 0, -1);
    }
    /// <summary>
    /// Uses the same merge-then-ucr order as StatisticsAttachPruner, here on the pruner at 112 and
    /// the array at 136.
    /// </summary>
    internal static unsafe void NetworkStatusAttachPruner(NetworkStatusDataBase* status) {
        NetworkStatusDataBase* pruner = (NetworkStatusDataBase*)((nint)status + 112);
        PrunerMerge((DPTListPruner*)pruner, (DptNodeArray*)((nint)status + 136));
        ucr((DPTListPruner*)pruner, 3);
    }
    /// <summary>
    /// Binds twelve dialog items to control objects spaced 116 bytes apart, from offset 208 to
    /// 1484, the same spacing the statistics page uses.
    /// </summary>
    internal static unsafe void StatusPageDoDataExchange(CStatusPage* page, CDataExchange* pDX) {
        DDX_Control(pDX, 4016, (CWnd*)((nint)page + 208));
        DDX_Control(pDX, 4050, (CWnd*)((nint)page + 324));
        DDX_Control(pDX, 4109, (CWnd*)((nint)page + 440));
        DDX_Control(pDX, 4039, (CWnd*)((nint)page + 556));
        DDX_Control(pDX, 4107, (CWnd*)((nint)page + 672));
        DDX_Control(pDX, 4030, (CWnd*)((nint)page + 788));
        DDX_Control(pDX, 4021, (CWnd*)((nint)page + 904));
        DDX_Control(pDX, 4053, (CWnd*)((nint)page + 1020));
        DDX_Control(pDX, 4112, (CWnd*)((nint)page + 1136));
        DDX_Control(pDX, 4110, (CWnd*)((nint)page + 1252));
        DDX_Control(pDX, 4111, (CWnd*)((nint)page + 1368));
        DDX_Control(pDX, 4072, (CWnd*)((nint)page + 1484));
    }
    internal static unsafe AFX_MSGMAP* StatusPageGetMessageMap(CStatusPage* page) {
        return StatusPageGetThisMessageMap();
    }
    /// <summary>
    /// Stops the page timers before the base kill-active handler runs.
    /// </summary>
    internal static unsafe int StatusPageOnKillActive(CStatusPage* page) {
        StatusPageKillTimers(page);
        return PropertyPageOnKillActive((CPropertyPage*)page);
    }
    /// <summary>
    /// Shows help topic 1011 through the parent property sheet.
    /// </summary>
    internal static unsafe void StatusPageOnHelp(CStatusPage* page) {
        WlPropSheetShowHelp((WlPropSheet*)WndFromHandle(GetParent((HWND__*)*(int*)((nint)page + 32))), 1011u);
    }
    /// <summary>
    /// Stops the timers, then runs the base destroy handler. Unlike StatusPageOnDestroy, it does
    /// not clear the pruner.
    /// </summary>
    internal static unsafe void StatusPageOnReset(CStatusPage* page) {
        StatusPageKillTimers(page);
        WlPropPageOnDestroy((WlPropPage*)page);
    }
    /// <summary>
    /// The data pointer sits at page offset 1600 and its pruner at data offset 112. A zero pointer
    /// skips the clear.
    /// </summary>
    internal static unsafe void StatusPageOnDestroy(CStatusPage* page) {
        uint status = (uint)(*(int*)((nint)page + 1600));
        if (status != 0u) {
            PrunerClear((DPTListPruner*)(status + 112u));
        }
        WlPropPageOnDestroy((WlPropPage*)page);
    }
    /// <summary>
    /// The element count is the int at offset 8, the same field GetNetworkAt and GetIntAt
    /// bound-check against.
    /// </summary>
    internal static unsafe int ArrayGetSize(DptNodeArray* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// The key text starts at dialog offset 56. That is also the edit group's buffer at group
    /// offset 32, since the group starts at dialog offset 24.
    /// </summary>
    internal static unsafe char* KeyInputGetKey(KeyInputDlg* dialog) {
        return (char*)((nint)dialog + 56);
    }
    internal static unsafe void KeyInputSetValid(KeyInputDlg* dialog, int bValid) {
    }
    /// <summary>
    /// Stores the flag at dialog offset 192.
    /// </summary>
    internal static unsafe void KeyInputSetOkCancel(KeyInputDlg* dialog, int bOKOrCancel) {
        *(int*)((nint)dialog + 192) = bOKOrCancel;
    }
    /// <summary>
    /// Caches the window handles of items 4067, 4036, 4068 and 4035 at offsets 28, 32, 36 and 40.
    /// Offsets 28 and 32 double as the edit group's key and confirm handles at group offsets 4 and
    /// 8. The flag at 52 (group offset 28) is cleared and the value at 200 is copied to 44. Both
    /// edits receive message 197 with 64, one less than the 65-element buffer filled next. Finally,
    /// the stored key at 204 and its encrypted flag at 196 are copied into the group.
    /// </summary>
    internal static unsafe void KeyInputInitControls(KeyInputDlg* dialog) {
        *(int*)((nint)dialog + 28) = (int)GetDlgItem((HWND__*)*(int*)((nint)dialog + 8), 4067);
        *(int*)((nint)dialog + 36) = (int)GetDlgItem((HWND__*)*(int*)((nint)dialog + 8), 4068);
        *(int*)((nint)dialog + 32) = (int)GetDlgItem((HWND__*)*(int*)((nint)dialog + 8), 4036);
        *(int*)((nint)dialog + 40) = (int)GetDlgItem((HWND__*)*(int*)((nint)dialog + 8), 4035);
        *(int*)((nint)dialog + 44) = *(int*)((nint)dialog + 200);
        *(int*)((nint)dialog + 52) = 0;
        SendMessageW((HWND__*)*(int*)((nint)dialog + 28), 197u, 64u, 0);
        SendMessageW((HWND__*)*(int*)((nint)dialog + 32), 197u, 64u, 0);
        KeyInputSetEditGroupKey(dialog, (KeyInputDlg._tKeyInEditGroup*)((nint)dialog + 24), (char*)((nint)dialog + 204), *(int*)((nint)dialog + 196));
    }
    /// <summary>
    /// Measures pKey by stepping 2 bytes per char until a zero char; the byte distance shifted
    /// right by 1 gives the length. For "abc" the end is 6 bytes on, the length is 3, and 4 chars
    /// including the terminator are copied into the 65-element buffer at group offset 32. An empty
    /// key copies only the terminator. The char at group offset 160 is then zeroed, and the
    /// encrypted flag is stored at 24, where KeyInputResetEditGroup reads it.
    /// </summary>
    internal static unsafe void KeyInputSetEditGroupKey(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup, char* pKey, int bKeyEncrypted) {
        char* end = pKey;
        if (*(short*)pKey != 0) {
            do {
                end = (char*)((nint)end + 2);
            } while (*(short*)end != 0);
        }
        uint length = (uint)(int)((nint)end - (nint)pKey >> 1);
        wcsncpy_s((char*)((nint)pEditGroup + 32), 65u, pKey, length + 1u);
        *(short*)((nint)pEditGroup + 160) = 0;
        *(int*)((nint)pEditGroup + 24) = bKeyEncrypted;
    }
    /// <summary>
    /// Puts the key from offset 56 into the key edit, obscures both edits, sends message 185 with 0
    /// to the key edit, and checks box 4056 when the show flag at 16 is set. Both edits are then
    /// reset from the group. When the flag at 20 is zero, items 1 and 2 are hidden.
    /// </summary>
    internal static unsafe void KeyInputOnInitDialog(KeyInputDlg* dialog) {
        SetWindowTextW((HWND__*)*(int*)((nint)dialog + 28), (char*)((nint)dialog + 56));
        KeyInputSetObscure(dialog, (HWND__*)*(int*)((nint)dialog + 28), 1);
        KeyInputSetObscure(dialog, (HWND__*)*(int*)((nint)dialog + 32), 1);
        SendMessageW((HWND__*)*(int*)((nint)dialog + 28), 185u, 0u, 0);
        int showKey = *(int*)((nint)dialog + 16) != 0 ? 1 : 0;
        CheckDlgButton((HWND__*)*(int*)((nint)dialog + 8), 4056, (uint)showKey);
        KeyInputDlg._tKeyInEditGroup* editGroup = (KeyInputDlg._tKeyInEditGroup*)((nint)dialog + 24);
        KeyInputEditGroupOnInitDialog(dialog, editGroup);
        KeyInputResetEditGroup(dialog, editGroup, 1, 1);
        if (*(int*)((nint)dialog + 20) == 0) {
            ShowWindow(GetDlgItem((HWND__*)*(int*)((nint)dialog + 8), 1), 0);
            ShowWindow(GetDlgItem((HWND__*)*(int*)((nint)dialog + 8), 2), 0);
        }
    }
    /// <summary>
    /// Sends message 204 to the edit with wParam 0 when bObscure is zero, and 42 for any other
    /// value.
    /// </summary>
    internal static unsafe void KeyInputSetObscure(KeyInputDlg* dialog, HWND__* hWndEditCtrl, int bObscure) {
        int passwordChar = bObscure == 0 ? 0 : 42;
        SendMessageW(hWndEditCtrl, 204u, (uint)passwordChar, 0);
    }
    /// <summary>
    /// Id 4036 is the confirm edit and 4067 the key edit, matching the handles cached at group
    /// offsets 8 and 4. Any other id is ignored.
    /// </summary>
    internal static unsafe void KeyInputOnEditChange(KeyInputDlg* dialog, int idCtrl) {
        if (idCtrl != 4036) {
            if (idCtrl == 4067) {
                KeyInputOnKeyEditChange(dialog, (KeyInputDlg._tKeyInEditGroup*)((nint)dialog + 24));
            }
        } else {
            KeyInputOnConfirmEditChange(dialog, (KeyInputDlg._tKeyInEditGroup*)((nint)dialog + 24));
        }
    }
    /// <summary>
    /// When the group's encrypted flag is set, both edits show the placeholder, the flag at group
    /// offset 28 is set, and check box 4056 is disabled. Otherwise, each edit whose reset argument
    /// is nonzero gets the buffer text, the flag is cleared, and the box is re-enabled. Either way,
    /// both edits then receive message 185 with 0. A null group does nothing.
    /// </summary>
    internal static unsafe void KeyInputResetEditGroup(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup, int bResetKey, int bResetConfirmKey) {
        if (pEditGroup != null) {
            if (*(int*)((nint)pEditGroup + 24) != 0) {
                KeyInputShowPlaceholder(dialog, (HWND__*)*(int*)((nint)pEditGroup + 4));
                KeyInputShowPlaceholder(dialog, (HWND__*)*(int*)((nint)pEditGroup + 8));
                *(int*)((nint)pEditGroup + 28) = 1;
                EnableWindow(GetDlgItem((HWND__*)*(int*)((nint)dialog + 8), 4056), 0);
            } else {
                if (bResetKey != 0) {
                    SetWindowTextW((HWND__*)*(int*)((nint)pEditGroup + 4), (char*)((nint)pEditGroup + 32));
                }
                if (bResetConfirmKey != 0) {
                    SetWindowTextW((HWND__*)*(int*)((nint)pEditGroup + 8), (char*)((nint)pEditGroup + 32));
                }
                *(int*)((nint)pEditGroup + 28) = 0;
                EnableWindow(GetDlgItem((HWND__*)*(int*)((nint)dialog + 8), 4056), 1);
            }
            SendMessageW((HWND__*)*(int*)((nint)pEditGroup + 4), 185u, 0u, 0);
            SendMessageW((HWND__*)*(int*)((nint)pEditGroup + 8), 185u, 0u, 0);
        }
    }
    /// <summary>
    /// Only the key and confirm edits trigger the select-all.
    /// </summary>
    internal static unsafe void KeyInputOnEditFocus(KeyInputDlg* dialog, int idCtrl) {
        HWND__* editWindow = GetDlgItem((HWND__*)*(int*)((nint)dialog + 8), idCtrl);
        if (idCtrl == 4036 || idCtrl == 4067) {
            KeyInputSelectAll(dialog, editWindow);
        }
    }
    /// <summary>
    /// The message is posted rather than sent, so the edit handles it after the message currently
    /// being processed has returned.
    /// </summary>
    internal static unsafe void KeyInputSelectAll(KeyInputDlg* dialog, HWND__* hWndEdit) {
        PostMessageW(hWndEdit, 177u, 0u, -1);
    }
    /// <summary>
    /// Stores the check state at offset 16, the same flag OnInitDialog reads to set the box. It
    /// then applies that state to the group through KeyInputShowKey and calls
    /// KeyInputEditGroupOnShowKey.
    /// </summary>
    internal static unsafe void KeyInputOnShowKeyClicked(KeyInputDlg* dialog) {
        uint showKey = IsDlgButtonChecked((HWND__*)*(int*)((nint)dialog + 8), 4056);
        *(int*)((nint)dialog + 16) = (int)showKey;
        KeyInputDlg._tKeyInEditGroup* editGroup = (KeyInputDlg._tKeyInEditGroup*)((nint)dialog + 24);
        KeyInputShowKey(dialog, (int)showKey, editGroup, 1);
        KeyInputEditGroupOnShowKey(dialog, editGroup);
    }
}
