// Stands in for MFC's collection classes (afxcoll): the lists CPtrList/CObList/CStringList with
// their CPlex node blocks, the arrays CPtrArray/CByteArray/CWordArray/CDWordArray (and the core
// of the CArray template instances), and CMapStringToPtr.
// 32-bit layouts as the code reads them, every pointer a 4-byte slot on the low heap:
//   list:  vptr 0, m_pNodeHead 4, m_pNodeTail 8, m_nCount 12, m_pNodeFree 16, m_pBlocks 20, m_nBlockSize 24
//          CNode: pNext 0, pPrev 4, data 8 (m_pNodeTail and pPrev are kept 0: see the list section)
//   array: vptr 0, m_pData 4, m_nSize 8, m_nMaxSize 12, m_nGrowBy 16
//   map:   vptr 0, m_pHashTable 4, m_nHashTableSize 8, m_nCount 12, m_pFreeList 16, m_pBlocks 20, m_nBlockSize 24
//          CAssoc: pNext 0, nHashValue 4, key (CString) 8, value 12
//   CPlex: pNext 0, then the elements
// Nothing in the code calls through the vtable slot at 0, so it stays 0.
using System.Runtime.InteropServices;

// The fields that are read by name; the rest of the layout is in the header.
internal unsafe partial struct CPtrList { [FieldOffset(4)] internal int m_pNodeHead; }

internal unsafe partial struct CStringList
{
	[FieldOffset(4)] internal int m_pNodeHead;
	[FieldOffset(12)] internal int m_nCount;
	[StructLayout(LayoutKind.Explicit)]
	internal unsafe partial struct CNode { [FieldOffset(0)] internal int pNext; }
}

internal unsafe partial struct CPtrArray
{
	[FieldOffset(4)] internal int m_pData;
	[FieldOffset(8)] internal int m_nSize;
	[FieldOffset(12)] internal int m_nMaxSize;
}

internal unsafe partial struct CByteArray
{
	[FieldOffset(4)] internal int m_pData;
	[FieldOffset(8)] internal int m_nSize;
}

internal unsafe partial struct CWordArray
{
	[FieldOffset(4)] internal int m_pData;
	[FieldOffset(8)] internal int m_nSize;
}

internal unsafe partial struct CMapStringToPtr
{
	[FieldOffset(4)] internal int m_pHashTable;
	[FieldOffset(8)] internal int m_nHashTableSize;
	[FieldOffset(12)] internal int m_nCount;
	[FieldOffset(16)] internal int m_pFreeList;
	[FieldOffset(20)] internal int m_pBlocks;
	[FieldOffset(24)] internal int m_nBlockSize;
}

internal unsafe partial class Module1
{
	internal static unsafe void CollZero(void* p, long cb)
	{
		var b = (byte*)p;
		for (long i = 0; i < cb; i++) b[i] = 0;
	}

	// ---- CPlex: blocks of list nodes / map associations, chained through their first slot ----

	// CPlex::Create: a block for nMax elements of cbElement bytes, pushed on the chain at *ppHead.
	internal static unsafe byte* PlexCreate(int* ppHead, int nMax, int cbElement)
	{
		if (nMax <= 0 || cbElement <= 0) AfxThrowInvalidArgException();
		var p = (byte*)malloc((uint)(4 + nMax * cbElement));
		if (p == null) AfxThrowMemoryException();
		*(int*)p = *ppHead;
		*ppHead = (int)p;
		return p + 4;
	}

	// CPlex::FreeDataChain
	internal static unsafe void PlexFreeDataChain(int p)
	{
		while (p != 0)
		{
			int next = *(int*)p;
			free((void*)p);
			p = next;
		}
	}

	// ---- lists (offsets as in the layout comment) ----
	// The decompiled code reads several of these 4-byte slots as 8-byte pointers: the head at +4
	// (`*(__POSITION**)(list + 4)`), a node's pNext at +0 (`*(__POSITION**)node`) and a pointer
	// element at +8 (`*(void**)(node + 8)`). So the 4 bytes after each of them are kept zero:
	// m_pNodeTail stays 0 and pPrev stays 0 (the tail and a node's predecessor are found by walking
	// from the head), and nodes are 16 bytes apart in their CPlex blocks (4 zero bytes after the data).
	// The node layout the code sees (pNext 0, pPrev 4, data 8) is unchanged.

	private const int ListHead = 4, ListTail = 8, ListCount = 12, ListFree = 16, ListBlocks = 20, ListBlockSize = 24;
	private const int ListNodeStride = 16;

	/// <summary>
	/// A block size of 0 or less becomes 10 in this stub, unlike MFC's list constructors, which
	/// only assert that it is positive.
	/// </summary>
	internal static unsafe void ListInit(void* list, int nBlockSize)
	{
		var b = (byte*)list;
		*(int*)(b + ListHead) = 0;
		*(int*)(b + ListTail) = 0;
		*(int*)(b + ListCount) = 0;
		*(int*)(b + ListFree) = 0;
		*(int*)(b + ListBlocks) = 0;
		*(int*)(b + ListBlockSize) = nBlockSize > 0 ? nBlockSize : 10;
	}

	// CList::NewNode: a zeroed node (pNext = next) from the free list, a new CPlex block when it is empty.
	internal static unsafe int ListNewNode(void* list, int pNext)
	{
		var b = (byte*)list;
		if (*(int*)(b + ListFree) == 0)
		{
			int nBlock = *(int*)(b + ListBlockSize);
			if (nBlock <= 0) nBlock = *(int*)(b + ListBlockSize) = 10;
			byte* node = PlexCreate((int*)(b + ListBlocks), nBlock, ListNodeStride) + (nBlock - 1) * ListNodeStride;
			for (int i = nBlock - 1; i >= 0; i--, node -= ListNodeStride)
			{
				*(int*)node = *(int*)(b + ListFree);
				*(int*)(b + ListFree) = (int)node;
			}
		}
		int pNode = *(int*)(b + ListFree);
		*(int*)(b + ListFree) = *(int*)pNode;
		CollZero((void*)pNode, ListNodeStride);
		*(int*)pNode = pNext;
		*(int*)(b + ListCount) += 1;
		return pNode;
	}

	// CList::FreeNode (the caller has unlinked the node and destroyed its element).
	internal static unsafe void ListFreeNode(void* list, int pNode)
	{
		var b = (byte*)list;
		CollZero((void*)pNode, ListNodeStride);
		*(int*)pNode = *(int*)(b + ListFree);
		*(int*)(b + ListFree) = pNode;
		*(int*)(b + ListCount) -= 1;
		if (*(int*)(b + ListCount) <= 0)
			ListRemoveAllNodes(list, false);
	}

	// RemoveAll: optionally destroys the CString data of each node, then frees the blocks.
	internal static unsafe void ListRemoveAllNodes(void* list, bool stringData)
	{
		var b = (byte*)list;
		if (stringData)
		{
			for (int n = *(int*)(b + ListHead); n != 0; n = *(int*)n)
				StringDestroy((CString*)(n + 8));
		}
		*(int*)(b + ListCount) = 0;
		*(int*)(b + ListHead) = 0;
		*(int*)(b + ListTail) = 0;
		*(int*)(b + ListFree) = 0;
		PlexFreeDataChain(*(int*)(b + ListBlocks));
		*(int*)(b + ListBlocks) = 0;
	}

	// GetTailPosition
	internal static unsafe int ListTailNode(void* list)
	{
		int n = *(int*)((byte*)list + ListHead);
		if (n != 0)
			while (*(int*)n != 0) n = *(int*)n;
		return n;
	}

	// The node before pNode (0 for the head).
	internal static unsafe int ListPrevNode(void* list, int pNode)
	{
		int n = *(int*)((byte*)list + ListHead), prev = 0;
		while (n != 0 && n != pNode) { prev = n; n = *(int*)n; }
		return prev;
	}

	// AddTail: a new node at the tail, its data zeroed.
	internal static unsafe int ListAddTailNode(void* list)
	{
		// Finding the tail walks every node, unlike MFC's AddTail, which reads m_pNodeTail, so
		// each add here takes time in proportion to the list's length.
		int tail = ListTailNode(list);
		int pNode = ListNewNode(list, 0);
		if (tail != 0)
			*(int*)tail = pNode;
		else
			*(int*)((byte*)list + ListHead) = pNode;
		return pNode;
	}

	// Unlink a node (RemoveAt without freeing).
	internal static unsafe void ListUnlinkNode(void* list, int pNode)
	{
		int prev = ListPrevNode(list, pNode);
		if (prev == 0)
			*(int*)((byte*)list + ListHead) = *(int*)pNode;
		else
			*(int*)prev = *(int*)pNode;
	}

	// FindIndex
	internal static unsafe __POSITION* ListFindIndexNode(void* list, int nIndex)
	{
		var b = (byte*)list;
		if (nIndex < 0 || nIndex >= *(int*)(b + ListCount))
			return null;
		int pNode = *(int*)(b + ListHead);
		while (nIndex-- > 0 && pNode != 0)
			pNode = *(int*)pNode;
		return (__POSITION*)pNode;
	}

	// CStringList::AddTail(LPCTSTR) / AddTail(const CString&) body: the new string is a copy.
	internal static unsafe __POSITION* StringListAddTailString(CStringList* list, char* psz)
	{
		int pNode = ListAddTailNode(list);
		StringConstruct((CString*)(pNode + 8), psz);
		return (__POSITION*)pNode;
	}

	// CPtrList::CPtrList(INT_PTR nBlockSize)
	internal static unsafe CPtrList* PtrListConstruct(CPtrList* list, int nBlockSize)
	{
		*(int*)list = 0;
		ListInit(list, nBlockSize);
		return list;
	}

	// CPtrList::AddTail(void*)
	internal static unsafe __POSITION* PtrListAddTail(CPtrList* list, void* newElement)
	{
		int pNode = ListAddTailNode(list);
		*(int*)(pNode + 8) = (int)newElement;
		return (__POSITION*)pNode;
	}

	// CPtrList::RemoveAll()
	internal static unsafe void PtrListRemoveAll(CPtrList* list) => ListRemoveAllNodes(list, false);

	// CPtrList::~CPtrList()
	internal static unsafe void PtrListDestroy(CPtrList* list) => ListRemoveAllNodes(list, false);

	// CPtrList::RemoveHead()
	internal static unsafe void* PtrListRemoveHead(CPtrList* list)
	{
		int pNode = list->m_pNodeHead;
		if (pNode == 0) AfxThrowInvalidArgException();
		void* ret = (void*)*(int*)(pNode + 8);
		ListUnlinkNode(list, pNode);
		ListFreeNode(list, pNode);
		return ret;
	}

	// CPtrList::FindIndex(INT_PTR)
	internal static unsafe __POSITION* PtrListFindIndex(CPtrList* list, int nIndex) => ListFindIndexNode(list, nIndex);

	// CObList::FindIndex(INT_PTR)
	internal static unsafe __POSITION* ListFindIndex(CObList* list, int nIndex) => ListFindIndexNode(list, nIndex);

	// CStringList::FindIndex(INT_PTR)
	internal static unsafe __POSITION* StringListFindIndex(CStringList* list, int nIndex) => ListFindIndexNode(list, nIndex);

	// CStringList::RemoveAt(POSITION)
	internal static unsafe void StringListRemoveAt(CStringList* list, __POSITION* position)
	{
		int pNode = (int)position;
		if (pNode == 0) AfxThrowInvalidArgException();
		ListUnlinkNode(list, pNode);
		StringDestroy((CString*)(pNode + 8));
		ListFreeNode(list, pNode);
	}

	// ---- arrays: the generic core of CArray::SetSize ----

	private const int ArrData = 4, ArrSize = 8, ArrMaxSize = 12, ArrGrowBy = 16;

	// CArray::SetSize for elements of cbElement bytes: elements cut off are destroyed by destroy; new elements
	// are zeroed, then constructed by construct (both null for plain data). The allocation grows by m_nGrowBy,
	// or by size / 8 (4 to 1024) when that is 0.
	internal static unsafe void ArraySetSize(void* array, int nNewSize, int nGrowBy, int cbElement,
		delegate*<void*, void> construct = null, delegate*<void*, void> destroy = null)
	{
		var b = (byte*)array;
		if (nNewSize < 0) AfxThrowInvalidArgException();
		if (nGrowBy >= 0) *(int*)(b + ArrGrowBy) = nGrowBy;
		var data = (byte*)*(int*)(b + ArrData);
		int size = data == null ? 0 : *(int*)(b + ArrSize), max = *(int*)(b + ArrMaxSize);
		if (destroy != null)
			for (int i = nNewSize; i < size; i++) destroy(data + i * cbElement);
		if (nNewSize == 0)
		{
			if (data != null) free(data);
			*(int*)(b + ArrData) = 0;
			*(int*)(b + ArrSize) = 0;
			*(int*)(b + ArrMaxSize) = 0;
			return;
		}
		if (data == null || nNewSize > max)
		{
			int grow = *(int*)(b + ArrGrowBy), nNewMax = nNewSize;
			if (data == null)
			{
				if (nNewMax < grow) nNewMax = grow;
			}
			else
			{
				if (grow == 0)
				{
					grow = size / 8;
					grow = grow < 4 ? 4 : (grow > 1024 ? 1024 : grow);
				}
				if (nNewMax < max + grow) nNewMax = max + grow;
			}
			var p = (byte*)malloc((uint)((long)nNewMax * cbElement));
			if (p == null) AfxThrowMemoryException();
			if (data != null)
			{
				System.Buffer.MemoryCopy(data, p, (long)nNewMax * cbElement, (long)size * cbElement);
				free(data);
			}
			*(int*)(b + ArrData) = (int)p;
			*(int*)(b + ArrMaxSize) = nNewMax;
			data = p;
		}
		if (nNewSize > size)
		{
			CollZero(data + size * cbElement, (long)(nNewSize - size) * cbElement);
			if (construct != null)
				for (int i = size; i < nNewSize; i++) construct(data + i * cbElement);
		}
		*(int*)(b + ArrSize) = nNewSize;
	}

	// CArray::FreeExtra: shrink the allocation to the size.
	internal static unsafe void ArrayFreeExtra(void* array, int cbElement)
	{
		var b = (byte*)array;
		int data = *(int*)(b + ArrData), size = *(int*)(b + ArrSize);
		if (size == *(int*)(b + ArrMaxSize))
			return;
		void* p = null;
		if (size != 0)
		{
			p = malloc((uint)((long)size * cbElement));
			if (p == null) AfxThrowMemoryException();
			System.Buffer.MemoryCopy((void*)data, p, (long)size * cbElement, (long)size * cbElement);
		}
		if (data != 0) free((void*)data);
		*(int*)(b + ArrData) = (int)p;
		*(int*)(b + ArrMaxSize) = size;
	}

	// The destructor of an array of plain elements.
	internal static unsafe void ArrayFree(void* array)
	{
		var b = (byte*)array;
		int data = *(int*)(b + ArrData);
		if (data != 0) free((void*)data);
		*(int*)(b + ArrData) = 0;
		*(int*)(b + ArrSize) = 0;
		*(int*)(b + ArrMaxSize) = 0;
	}

	// CPtrArray::SetSize(INT_PTR nNewSize, INT_PTR nGrowBy = -1)
	internal static unsafe void PtrArraySetSize(CPtrArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 4);

	// CPtrArray::SetAtGrow(INT_PTR nIndex, void* newElement)
	internal static unsafe void PtrArraySetAtGrow(CPtrArray* array, int nIndex, void* newElement)
	{
		if (nIndex < 0) AfxThrowInvalidArgException();
		if (nIndex >= array->m_nSize)
			ArraySetSize(array, nIndex + 1, -1, 4);
		((int*)array->m_pData)[nIndex] = (int)newElement;
	}

	// CByteArray::SetSize(INT_PTR nNewSize, INT_PTR nGrowBy = -1)
	internal static unsafe void ByteArraySetSize(CByteArray* array, int nNewSize, int nGrowBy) => ArraySetSize(array, nNewSize, nGrowBy, 1);

	// CByteArray::FreeExtra()
	internal static unsafe void ByteArrayFreeExtra(CByteArray* array) => ArrayFreeExtra(array, 1);

	// CByteArray::~CByteArray()
	internal static unsafe void ByteArrayDestroy(CByteArray* array) => ArrayFree(array);

	// ---- CMapStringToPtr ----

	// Associations are 24 bytes apart in their blocks: the 4 bytes after the value (+12) stay zero,
	// so a value slot read as an 8-byte pointer still reads right.
	private const int MapAssocStride = 24;

	// MFC's HashKey(LPCWSTR)
	internal static unsafe uint MapHashKey(char* key)
	{
		uint nHash = 0;
		if (key != null)
			while (*key != '\0')
				nHash = (nHash << 5) + nHash + *key++;
		return nHash;
	}

	// The association for key, or 0.
	internal static unsafe int MapStringToPtrFind(CMapStringToPtr* map, char* key)
	{
		if (map->m_pHashTable == 0 || map->m_nHashTableSize <= 0)
			return 0;
		uint nHash = MapHashKey(key);
		for (int a = ((int*)map->m_pHashTable)[nHash % (uint)map->m_nHashTableSize]; a != 0; a = *(int*)a)
			if (*(uint*)(a + 4) == nHash && AtlStrCompare(AtlStrChars((void*)(a + 8)), key, false) == 0)
				return a;
		return 0;
	}

	// CMapStringToPtr::operator[](LPCTSTR key): the value slot for key, added when missing.
	internal static unsafe void** MapStringToPtrAt(CMapStringToPtr* map, char* key)
	{
		int a = MapStringToPtrFind(map, key);
		if (a != 0)
			return (void**)(a + 12);
		if (map->m_nHashTableSize <= 0) map->m_nHashTableSize = 17;
		if (map->m_pHashTable == 0)
		{
			var table = malloc((uint)(map->m_nHashTableSize * 4));
			if (table == null) AfxThrowMemoryException();
			CollZero(table, map->m_nHashTableSize * 4);
			map->m_pHashTable = (int)table;
		}
		if (map->m_pFreeList == 0)
		{
			int nBlock = map->m_nBlockSize > 0 ? map->m_nBlockSize : (map->m_nBlockSize = 10);
			byte* assoc = PlexCreate(&map->m_pBlocks, nBlock, MapAssocStride) + (nBlock - 1) * MapAssocStride;
			for (int i = nBlock - 1; i >= 0; i--, assoc -= MapAssocStride)
			{
				*(int*)assoc = map->m_pFreeList;
				map->m_pFreeList = (int)assoc;
			}
		}
		a = map->m_pFreeList;
		map->m_pFreeList = *(int*)a;
		CollZero((void*)a, MapAssocStride);
		map->m_nCount++;
		uint nHash = MapHashKey(key);
		*(uint*)(a + 4) = nHash;
		StringConstruct((CString*)(a + 8), key);
		int* bucket = (int*)map->m_pHashTable + nHash % (uint)map->m_nHashTableSize;
		*(int*)a = *bucket;
		*bucket = a;
		return (void**)(a + 12);
	}

	// CMapStringToPtr::RemoveAll() (also the body of the destructor)
	internal static unsafe void MapStringToPtrRemoveAll(CMapStringToPtr* map)
	{
		if (map->m_pHashTable != 0)
		{
			for (int i = 0; i < map->m_nHashTableSize; i++)
				for (int a = ((int*)map->m_pHashTable)[i]; a != 0; a = *(int*)a)
					StringDestroy((CString*)(a + 8));
			free((void*)map->m_pHashTable);
		}
		map->m_pHashTable = 0;
		map->m_nCount = 0;
		map->m_pFreeList = 0;
		PlexFreeDataChain(map->m_pBlocks);
		map->m_pBlocks = 0;
	}

	// CMapStringToPtr::GetNextAssoc(POSITION& rNextPosition, CString& rKey, void*& rValue)
	internal static unsafe void MapStringToPtrGetNextAssoc(CMapStringToPtr* map, __POSITION** rNextPosition, CString* rKey, void** rValue)
	{
		int a = (int)*rNextPosition;
		if (a == -1)
		{
			a = 0;
			if (map->m_pHashTable != 0)
				for (int i = 0; i < map->m_nHashTableSize && a == 0; i++)
					a = ((int*)map->m_pHashTable)[i];
		}
		if (a == 0) AfxThrowInvalidArgException();
		int next = *(int*)a;
		if (next == 0)
			for (uint i = *(uint*)(a + 4) % (uint)map->m_nHashTableSize + 1; i < (uint)map->m_nHashTableSize && next == 0; i++)
				next = ((int*)map->m_pHashTable)[i];
		*rNextPosition = (__POSITION*)next;
		StringAssign(rKey, (CString*)(a + 8));
		*rValue = (void*)*(int*)(a + 12);
	}
}
